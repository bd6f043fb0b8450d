using System;
using System.Linq;
using LANVOLIO.DAL;
using System.Data;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Equipment return time entity class
    /// </summary>
    public class EquipmentReturnTimeEntity : BaseEntity
    {
        /// <summary>
        /// create ReturnTime object
        /// </summary>
        /// <returns></returns>
        public EquipmentReturnTime Create()
        {
            return db.EquipmentReturnTimes.CreateObject();
        }

        /// <summary>
        /// save ReturnTime
        /// </summary>
        /// <param name="equipmentreturntime"></param>
        public void Save(EquipmentReturnTime equipmentreturntime)
        {
            // A detached object is one the context does not track yet, so it is added with
            // CreatedDate; tracked ones only get ModifyDate.
            if (equipmentreturntime.EntityState == System.Data.Entity.EntityState.Detached)
            {
                equipmentreturntime.CreatedDate = System.DateTime.Now;
                db.AddToEquipmentReturnTimes(equipmentreturntime);
            }
            else
            {
                equipmentreturntime.ModifyDate = System.DateTime.Now;
            }

            db.SaveChanges();
        }

        /// <summary>
        /// Delete ReturnTimes
        /// </summary>
        /// <param name="equipmentreturntime"></param>
        public void Delete(EquipmentReturnTime equipmentreturntime)
        {
            if (equipmentreturntime != null)
            {
                db.EquipmentReturnTimes.DeleteObject(equipmentreturntime);
                db.SaveChanges();
            }
        }


        /// <summary>
        /// get EquipmentReturnTime by DeviceTypeId and locationId
        /// </summary>
        /// <param name="DeviceTypeId"></param>
        /// <param name="LocationId"></param>
        /// <returns></returns>
        public EquipmentReturnTime getAllReturnTimesByDeviceTypeID(long DeviceTypeId, long LocationId)
        {
            // Returns one return time per device type and location, or null when none is set.
            return db.EquipmentReturnTimes.Where(x => x.DeviceTypeId == DeviceTypeId && x.LocationId == LocationId).FirstOrDefault();
        }




    }
}
