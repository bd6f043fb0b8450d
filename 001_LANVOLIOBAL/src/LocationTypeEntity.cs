/*
 * Lists every location type sorted by name, with no deleted-row filter.
 */
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class LocationTypeEntity : BaseEntity
    {
        public List<LocationType> GetAllLocationType()
        {
            return db.LocationTypes.OrderBy(x => x.LocationTypeName).ToList<LocationType>();
        }
    }
}
