using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    public class DevicePropertyOptionsEntity : BaseEntity
    {
        /// <summary>
        /// The options of one device property.
        /// </summary>
        public List<DevicePropertyOption> GetDevicePropertyOptionsBy(long devicePropertyID)
        {
            return db.DevicePropertyOptions.Where(x => x.DevicePropertyID == devicePropertyID).OrderBy(x => x.ID).ToList();
        }

        public List<DevicePropertyOption> GetDevicePropertyOptions()
        {
            return db.DevicePropertyOptions.OrderBy(x => x.DevicePropertyID).ThenBy(x => x.ID).ToList();
        }

        /// <summary>
        /// The option with its property name, for the option IDs stored on an order item
        /// (joystick, chairpad, wheelchair size, hand controller).
        /// </summary>
        public List<GetDevicePropertyOptionsDetail_Result> GetDevicePropertyOptionsDetail(int devicePropertyOptionID)
        {
            var query = from o in db.DevicePropertyOptions
                        join p in db.DeviceProperties on o.DevicePropertyID equals p.ID
                        where o.ID == devicePropertyOptionID
                        select new { o.ID, p.DevicePropertyName, o.DevicePropertyID, o.DevicePropertyOption1 };

            return query.ToList().Select(x => new GetDevicePropertyOptionsDetail_Result { ID = x.ID, DevicePropertyName = x.DevicePropertyName, DevicePropertyID = x.DevicePropertyID, DevicePropertyOption = x.DevicePropertyOption1, DevicePropertyOptionID = x.ID }).ToList();
        }
    }
}
