/*
 * Thin wrappers over the db context for restricting accessory types by device type: a name lookup
 * by ID, plus stored procedures that list associations, replace them from an ID list string and
 * list restricted accessories per location.
 */
using LANVOLIO.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class AccessoryTypeRestrictionEntity : BaseEntity
    {

        /// <summary>
        /// To Get Accessory Name To Restrict By ID
        /// </summary>
        public string GetAccessoryNameToRestrictByID(int restrictedFor)
        {
            // Deleted types are not filtered out, so a name is still found for a flagged type.
            return Convert.ToString(db.AccessoryTypes.Where(x => x.ID == restrictedFor).Select(x => x.AccessoryTypeName).FirstOrDefault());
        }

        public List<GetAssociatedDeviceTypeOnAccessory> GetAssociatedDeviceTypeOnAccessory(int AccessoryTypeID)
        {
            return db.GetAssociatedDeviceTypeOnAccessory(AccessoryTypeID).ToList();
        }

        public void AssociatedAccessoryDeviceTypeRestrictionInsertNDelete(int AccessoryTypeID, string DeviceTypeIDList)
        {
            db.AssociatedAccessoryDeviceTypeRestrictionInsertNDelete(AccessoryTypeID, DeviceTypeIDList);
        }

        public List<RestrictedAccessoryByDeviceType> GetRestrictedAccessoryByDeviceType(int? deviceTypeID, int locationID)
        {
            return db.GetRestrictedAccessoryByDeviceType(deviceTypeID, locationID).ToList();
        }

    }
}
