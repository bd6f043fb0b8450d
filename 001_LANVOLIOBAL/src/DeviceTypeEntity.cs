/*
 * Reads and maintains device types, hiding deleted ones by filtering on IsDeleted instead of
 * removing rows. Lists come either from all live types or from those linked to locations through
 * device-kind location restrictions. Paged listing and counting go through one database function
 * whose mode argument selects rows or a total. Writes go through Save, which stamps dates and
 * commits at once. Delete first checks inventory, order items and operators, then sets the deleted
 * flag through Save.
 */
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class DeviceTypeEntity : BaseEntity
    {
        public List<DeviceType> GetAllDeviceType()
        {
            // Only live types are returned, sorted by name.
            return db.DeviceTypes.Where(x => x.IsDeleted == false).OrderBy(x => x.DeviceTypeName).ToList<DeviceType>();
        }

        /// <summary>
        /// Device types allowed at the rental sites of a parent location; 0 (no location chosen)
        /// gives all device types.
        /// </summary>
        public List<DeviceType> GetAllDeviceType(int parentLocationID)
        {
            if (parentLocationID == 0)
            {
                return GetAllDeviceType();
            }
            // These are the rental sites configured under the parent. When there are none, the
            // Contains test fails for every row and the result is empty.
            List<int> rentalSiteIDs = db.LocationConfigurations.Where(x => x.ParentLocationID == parentLocationID).Select(x => x.RentalSiteLocationID).ToList();
            // A type restricted at several of those sites joins once per site, so Distinct keeps
            // one copy: sites 11 and 12 both listing type 3 give two joined rows and one result.
            // The restriction kind is lower-cased, so the case it was stored in does not matter.
            return (from dt in db.DeviceTypes
                    join lr in db.LocationRestrictions on dt.ID equals lr.RestrictedFor
                    where dt.IsDeleted == false && lr.RestrictedType.ToLower() == "device" && rentalSiteIDs.Contains(lr.LocationID)
                    select dt).Distinct().OrderBy(x => x.DeviceTypeName).ToList<DeviceType>();
        }

        public bool IsOperatorOccupantSame(long DeviceID)
        {
            // Ids of zero or less are not looked up and give false.
            if (DeviceID > 0)
            {
                // A deleted or missing id yields null here, and counts as false.
                DeviceType deviceType = db.DeviceTypes.Where(x => x.ID == DeviceID && x.IsDeleted == false).FirstOrDefault();
				if (deviceType == null || !deviceType.OperatorOccupantSame.HasValue)
				{
					return false;
				}
				else
				{
                    return Convert.ToBoolean(deviceType.OperatorOccupantSame);
                }
            }
            else
            {
                return false;
            }
        }
        
        
        /// <summary>
        /// This is the same join as the parent-location overload, narrowed to one location and
        /// without the all-types fallback for 0.
        /// </summary>
        public List<DeviceType> GetAllDeviceTypeByLocationID(int locationID)
        {
            return (from dt in db.DeviceTypes
                    join lr in db.LocationRestrictions on dt.ID equals lr.RestrictedFor
                    where dt.IsDeleted == false && lr.RestrictedType.ToLower() == "device" && lr.LocationID == locationID
                    select dt).Distinct().OrderBy(x => x.DeviceTypeName).ToList<DeviceType>();
        }

        public List<DeviceTypeDetail> GetAllDeviceTypeDetail(string sortField, string sortDirection, int pageSize, int pageIndex)
        {
            // The function's signature requires the count output parameter, but this paging call
            // does not read it.
            ObjectParameter totalRecordCountParameter = new ObjectParameter("TotalRecordCount", typeof(Int32));
            List<DeviceTypeDetail> deviceTypeDetails = db.GetDeviceTypeDetail("Data", pageIndex, pageSize, sortField, sortDirection, totalRecordCountParameter).ToList<DeviceTypeDetail>();
            return deviceTypeDetails;
        }

        public int GetNoOfDeviceTypeDetail()
        {
            ObjectParameter totalRecordCountParameter = new ObjectParameter("TotalRecordCount", typeof(Int32));
            // Count mode passes no paging or sorting values. ToList reads the whole result, which
            // Entity Framework needs before it fills the output parameter.
            List<DeviceTypeDetail> deviceTypeDetails = db.GetDeviceTypeDetail("Count", null, null, null, null, totalRecordCountParameter).ToList<DeviceTypeDetail>();

            return Convert.ToInt32(totalRecordCountParameter.Value);
        }

        public DeviceType GetDeviceTypeByID(long deviceTypeID)
        {
            return this.db.DeviceTypes.Where(x => x.ID == deviceTypeID && x.IsDeleted == false).FirstOrDefault<DeviceType>();
        }

        public Boolean IsDuplicateDeviceTypeName(string deviceTypeName, int deviceTypeID)
        {
            // The row with deviceTypeID is skipped, so an edited type is not flagged against its
            // own name. Deleted types do not block reuse of a name.
            return this.db.DeviceTypes.Where(x => x.DeviceTypeName.Equals(deviceTypeName, StringComparison.OrdinalIgnoreCase) && x.ID != deviceTypeID && x.IsDeleted == false).Any();
        }

        public Boolean IsDuplicateDeviceTypeShortName(string deviceTypeShortName, int deviceTypeID)
        {
            return this.db.DeviceTypes.Where(x => x.DeviceTypeShortName.Equals(deviceTypeShortName, StringComparison.OrdinalIgnoreCase) && x.ID != deviceTypeID && x.IsDeleted == false).Any();
        }

        public DeviceType Create()
        {
            return this.db.DeviceTypes.CreateObject();
        }
        
        public void Save(DeviceType deviceType)
        {            
            // A Detached object has not been added yet, so it is treated as new and gets both
            // dates; a tracked one only gets UpdatedDate.
            if (deviceType.EntityState == System.Data.Entity.EntityState.Detached)
            {
                deviceType.CreatedDate = System.DateTime.Now;
                deviceType.UpdatedDate = System.DateTime.Now;
                this.db.AddToDeviceTypes(deviceType);
            }
            else
            {
                deviceType.UpdatedDate = System.DateTime.Now;
            }

            this.db.SaveChanges();
        }

        public void Delete(DeviceType deviceType)
        {
            // The checks run in this order, and the first referenced kind found throws, leaving
            // the type unchanged.
            InventoryEntity inventoryEntity = new InventoryEntity();
            if (inventoryEntity.IsInventoryExistWithDeviceTypeID(deviceType.ID))
                throw new Exception("Record not deleted successfully due to it's reference in Inventory record.");

            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            if (equipmentOrderDetailEntity.IsEquipmentOrderDetailExistWithDeviceTypeID(deviceType.ID))
                throw new Exception("Record not deleted successfully due to it's reference in Equipment Order Item(s) record.");
            
            OperatorEntity operatorEntity = new OperatorEntity();
            if (operatorEntity.IsOperatorExistWithDeviceTypeID(deviceType.ID))
                throw new Exception("Record not deleted successfully due to it's reference in Operator(s) record.");

            // This is a soft delete: the row stays and the queries above skip it. Save adds a
            // Detached object as a new row, so deviceType must be a tracked one for this to update
            // the existing row.
            deviceType.IsDeleted = true;
            Save(deviceType);
        }

        public List<OperatorAccessibleDeviceList> OperatorAccessibleDeviceList(bool isDriver, bool isSuperAdmin, long userID)
        {
            return db.OperatorAccessibleDeviceList(isDriver, isSuperAdmin, userID).ToList<OperatorAccessibleDeviceList>();
        }
    }
}
