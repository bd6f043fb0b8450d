/*
 * Returns all device property rows from the inherited db context, ordered by DevicePropertyName,
 * as a list.
 */
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class DevicePropertyEntity : BaseEntity
    {
        public List<DeviceProperty> GetAllDeviceProperty()
        {
            return db.DeviceProperties.OrderBy(x => x.DevicePropertyName).ToList();
        }
    }
}
