/*
 * Returns all equipment color rows from the inherited db context, ordered by EquipmentColorName,
 * as a list.
 */
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class EquipmentColorEntity : BaseEntity
    {
        public List<EquipmentColor> GetAllEquipmentColor()
        {
            return db.EquipmentColors.OrderBy(x => x.EquipmentColorName).ToList();
        }
    }
}
