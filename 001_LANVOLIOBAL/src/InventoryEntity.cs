/*
 * Reads and writes inventory rows through the shared `db` context, mostly as filtered LINQ queries
 * or `db` function calls materialised with `ToList`. Rows are soft-deleted: nearly every direct
 * query on `Inventories` keeps only `IsDeleted == false`, and `Delete` sets that flag through
 * `Save` instead of removing the row. `Create` produces an untracked object, and `Save` either
 * attaches it with both timestamps or only refreshes `UpdatedDate` on an already tracked row.
 * Several lookups call `LocationEntity` to widen one location or user into a list of related
 * location IDs before filtering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;


namespace LANVOLIO.BAL
{
    public class InventoryEntity : BaseEntity
    {
        #region Select Methods
        public List<GetInventoryDetailByInventoryID> GetInventoryDetailByInventoryID(int? inventoryID)
        {
            return db.GetInventoryDetailByInventoryID(inventoryID).ToList();
        }
        public Inventory GetInventoryByID(int inventoryID)
        {
            // Returns null when the ID is unknown or the row is soft-deleted, so callers must
            // check before using the result.
            return db.Inventories.Where(x => x.ID == inventoryID && x.IsDeleted == false).FirstOrDefault();
        }

        public string GetModelOfItemByID(int inventoryID)
        {
            // Projects only `ModelOfItem`, so a missing or deleted row yields null rather than
            // throwing.
            return db.Inventories
                .Where(x => x.ID == inventoryID && x.IsDeleted == false)
                .Select (x => x.ModelOfItem).FirstOrDefault();
        }
        

        public Boolean IsInventoryExistWithDeviceTypeID(int deviceTypeId)
        {
            // Used as an existence guard for a device type; `Any` stops at the first matching
            // non-deleted row.
            return db.Inventories.Where(x => x.DeviceTypeID == deviceTypeId && x.IsDeleted == false).Any();
        }
        public Boolean IsInventoryExistWithAccessoryTypeID(int accessoryTypeId)
        {
            return db.Inventories.Where(x => x.AccessoryTypeID == accessoryTypeId && x.IsDeleted == false).Any();
        }

        public List<Inventory> GetAllInventory()
        {
            return db.Inventories.Where(x => x.IsDeleted == false).OrderBy(x => x.ItemName).ToList();
        }
        public List<GetAllUniqDeviceInventoryList> GetAllUniqDeviceInventoryList()
        {
            return db.GetAllUniqDeviceInventoryList().ToList();
        }
       
        //Get specific Inventory by location id for warehouse
        public Inventory GetInventoryByLocationID(int locationID)
        {
            // Only the first matching row is returned even when several inventory rows share the
            // location.
            return db.Inventories.Where(x => x.IsDeleted == false && x.LocationID == locationID).FirstOrDefault();
        }

        //Get Inventory by Device Type ID
        public List<Inventory> GetInventoryByDeviceID(int deviceID)
        {
            // `EquipmentType == true` separates device rows from accessory rows, which the
            // accessory queries select with `false`.
            return db.Inventories.Where(x => x.IsDeleted == false && x.EquipmentType == true && x.DeviceTypeID == deviceID).ToList();
        }
        //Get Available Device by DeviceTypeID, LocationID
        public List<AvailDevice> GetAllDeviceByDeviceTypeAndLocation(int deviceTypeID, int locationID, long equipmentOrderDetailID, string styleName)
        {
            // Passes null for the inventory filter so the call lists every available device at the
            // location rather than checking one item.
            return db.GetAllAvailDeviceForLocation(deviceTypeID, locationID, equipmentOrderDetailID, null, styleName).ToList();
        }
        //Get Available device by device type id, location id, equipmentid and inventory id 
        public Boolean IsDeviceAvailByReturn(int deviceTypeID, int? locationID, long? equipmentOrderDetailID, int? inventoryID, string styleName)
        {
            // A null inventory ID counts as available without querying, so a return with no item
            // never blocks the caller.
            if (inventoryID == null)
                return true;

            // Uses the same availability call as the listing method, but narrowed to one inventory
            // ID; any returned row means the item is available.
            return db.GetAllAvailDeviceForLocation(deviceTypeID, locationID, equipmentOrderDetailID, inventoryID, styleName).ToList().Count > 0;
        }
        //get inventory by deviceTypeID
        public List<string> GetAllDeviceStyleByDeviceTypeID(int deviceTypeID)
        {
            // Distinct model names of non-deleted devices of this type across all locations,
            // unlike the overload below, which is limited to one location.
            return db.Inventories.Where(x => x.IsDeleted == false && x.EquipmentType == true && x.DeviceTypeID == deviceTypeID).Select(x => x.ModelOfItem).Distinct().ToList();
        }
        public List<string> GetAllDeviceStyleByDeviceTypeID(int deviceTypeID, int locationID)
        {
            return db.GetDeviceStyleByLocationNDeviceTypeID(locationID, deviceTypeID).ToList();
        }
        //Get Available Accessory by AccessoryID, LocationID
        public List<Inventory> GetAllAccessoryByAccessoryTypeAndLocation(int accessoryTypeID, int locationID)
        {
            LocationEntity locationEntity = new LocationEntity();
            // Widens the single location into a list of sibling rental locations plus the parent,
            // so accessories stocked at a sibling site are also offered.
            List<int> locationIdList = locationEntity.GetSiblingRentalLocationIDWithParentByLocationID(locationID);
            // `Contains` on the in-memory list is applied as a set filter on `LocationID`;
            // inactive and soft-deleted accessories are excluded.
            return db.Inventories.Where(x => x.IsDeleted == false && x.EquipmentType == false && x.IsActive == true && x.AccessoryTypeID == accessoryTypeID && locationIdList.Contains(x.LocationID)).ToList();
        }
        //get deffault Accessory device  
        public List<DefaultDeviceAccessory> DefaultDeviceAccessoryByLocationID(int locationID, int inventoryID)
        {
            return db.GetAccessibleDefaultDeviceAccessory(locationID, inventoryID).ToList();
        }
        //get rented equipment for default device accessory
        public List<Inventory> GetInventoryByDefaultDeviceAccessory(long inventoryID)
        {
            // Finds devices whose `DefaultDeviceAccessoryID` points at the given inventory row,
            // which lets `Delete` tell whether that row is still linked as a default accessory.
            return db.Inventories.Where(x => x.IsDeleted == false && x.EquipmentType == true && x.DefaultDeviceAccessoryID == inventoryID).ToList();
        }

        public bool IsDuplicateEMVAcrossAllLocation(string emvID, long inventoryID)
        {
            // Case-insensitive match that skips the row being edited. For example, saving row 7
            // with "ab12" returns true only if another non-deleted row holds "AB12"; row 7's own
            // value is ignored.
            var dbRecord = db.Inventories.Where(x => x.EMVID.Equals(emvID, StringComparison.OrdinalIgnoreCase) && x.ID != inventoryID && x.IsDeleted == false).FirstOrDefault();
            if (dbRecord != null)
                return true;

            return false;
        }

        public List<GetInventoryDetail> GetAllInventoryDetailBySearch(string sortField, string sortDirection, string searchText, bool isSuperAdmin, string locationIDs, int pageSize, int pageIndex)
        {
            // The output parameter is required by the call's signature, but this data-mode method
            // never reads it.
            var TotalRecordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));
            // "Data" mode returns one sorted, filtered page; `GetNoOfInventoryDetailBySearch`
            // makes the same call in "Count" mode to get the total for paging.
            var inventoryList = db.GetInventoryDetail("Data", pageIndex, pageSize, sortField, sortDirection, searchText, isSuperAdmin, locationIDs, TotalRecordCount).ToList();

            return inventoryList;
        }

        public int GetNoOfInventoryDetailBySearch(string searchText, bool isSuperAdmin, string locationIDs)
        {
            var TotalRecordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));
            // Paging and sort arguments are null because "Count" mode only fills the output
            // parameter; `ToList` forces the call to run so the parameter has a value.
            var inventoryList = db.GetInventoryDetail("Count", null, null, null, null, searchText, isSuperAdmin, locationIDs, TotalRecordCount).ToList();
            // Read only after the results have been consumed, because Entity Framework fills
            // output parameters at that point.
            int TotalRowCount = Convert.ToInt32(TotalRecordCount.Value);

            return TotalRowCount;
        }

        public List<InventoryWithEnventoryID> GetAllInventoryWithEnventoryID(long userId, bool IsSuperAdmin)
        {
            // Super admins see every row; other users are limited to the sibling rental locations
            // resolved from their user ID.
            if (IsSuperAdmin)
                return db.InventoryWithEnventoryIDs.OrderBy(x => x.EquipmentID).ToList();
            else
            {
                LocationEntity locationEntity = new LocationEntity();
                List<int> locationIDs = locationEntity.GetSiblingRentalLocationIDWithParentByUserID(userId);
                return db.InventoryWithEnventoryIDs.Where(x => locationIDs.Contains(x.LocationID)).OrderBy(x => x.EquipmentID).ToList();
            }
        }
        #endregion

        #region Create Methods
        public Inventory Create()
        {
            return db.Inventories.CreateObject();
        }

        #endregion
        #region Save Methods
        public void Save(Inventory inventory)
        {
            // A detached object has not yet been added to the context, so it is treated as new and
            // gets both timestamps; a tracked object only has `UpdatedDate` refreshed.
            if (inventory.EntityState == System.Data.Entity.EntityState.Detached)
            {
                inventory.CreatedDate = DateTime.Now;
                inventory.UpdatedDate = DateTime.Now;
                db.Inventories.AddObject(inventory);
            }
            else
            {
                inventory.UpdatedDate = DateTime.Now;
            }
            // Commits every pending change in the shared context, not only this inventory row.
            db.SaveChanges();
        }

        #endregion

        #region Other Methods

        public void Delete(Inventory inventory)
        {
            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            // Both reference checks run before the flag is set, so a failing check throws and
            // leaves the row untouched.
            if (equipmentOrderDetailEntity.GetEquipmentOrderDetailByInventoryID(inventory.ID) != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in Equipment Order Detail record.");
            }

            //rented equipment for default device accessory,check
            var _inventory = GetInventoryByDefaultDeviceAccessory(inventory.ID);
            // Blocks deletion while any non-deleted device still names this row as its default
            // accessory.
            if (_inventory != null && _inventory.Count > 0)
                throw new Exception("Record not deleted successfully due to it's reference in other table.");

            // Soft delete: the row stays in the table but disappears from the `IsDeleted == false`
            // queries in this class.
            inventory.IsDeleted = true;
            Save(inventory);
        }
        public List<RealTimeAvailableInventory_Result> RealTimeAvailableInventory(int deviceTypeID, string parentLocationID,string styleName, DateTime arrivalDate, DateTime departureDate) {
            return db.RealTimeAvailableInventory(deviceTypeID, parentLocationID, styleName, arrivalDate, departureDate).ToList();
        }
        public RealTimeAvailableInventory_Result RealTimeAvailableInventoryMapper(ServiceClass.RentalAvaibilityRequest rentalAvaibilityRequest) {
            var inventoryEntity = new InventoryEntity();
            var deviceTypeID = rentalAvaibilityRequest.DeviceTypeId;
            // Maps the rental site in the request to its parent location; the availability call
            // takes the parent ID as a string.
            var locationConfiguration = db.LocationConfigurations
                .Where(x => x.RentalSiteLocationID == rentalAvaibilityRequest.LocationId).FirstOrDefault();
            // With no configuration row, an empty string is sent as the parent location instead of
            // null.
            var parentLocationID = locationConfiguration != null ? Convert.ToString(locationConfiguration.ParentLocationID) : string.Empty;
            // A null or empty style becomes an empty string, so the call always receives a
            // non-null style.
            var styleName = !string.IsNullOrEmpty(rentalAvaibilityRequest.style) ? rentalAvaibilityRequest.style : string.Empty;
            var arrivalDate = Convert.ToDateTime(rentalAvaibilityRequest.ArrivalDateTime);
            var departureDate = Convert.ToDateTime(rentalAvaibilityRequest.DepatureDateTime);

            // Only the first result row is returned, or null when nothing is available.
            var availableInventory = RealTimeAvailableInventory(deviceTypeID, parentLocationID,styleName,arrivalDate, departureDate).FirstOrDefault();
            return availableInventory;
        }
        public List<RealTimeAvailableInventoryDetail_Result> RealTimeAvailableInventoryDetail(string sortField, string sortDirection,int deviceTypeID, int parentLocationID, string styleName, DateTime arrivalDate, DateTime departureDate, string filterType)
        {
            return db.RealTimeAvailableInventoryDetail(deviceTypeID, parentLocationID, styleName, arrivalDate, departureDate,filterType, sortField, sortDirection).ToList();
        }
        public List<GetDeviceByLocationID> GetDeviceByLocationID(int locationID)
        {
            return db.GetDeviceByLocationID(locationID).ToList();
        }

        public List<Inventory> GetInventoryByDeviceAndLocationId(long locationId, long deviceTypeId)
        {
            // The join through `LocationConfigurations` finds active inventory at every rental
            // site whose parent is `locationId`, ordered by `EMVID`.
            return (from inv in db.Inventories
                    join loc in db.LocationConfigurations on inv.LocationID equals loc.RentalSiteLocationID
                    where loc.ParentLocationID == locationId && inv.DeviceTypeID == deviceTypeId && inv.IsDeleted == false && inv.IsActive == true
                    select inv).OrderBy(x => x.EMVID)
                    .ToList();
        }
        public List<Inventory> GetInActiveInventoryByDeviceAndLocationId(long locationId, long deviceTypeId)
        {
            // Same parent-location join as above, but for inactive rows, newest serial number
            // first under descending string order.
            return (from inv in db.Inventories
                    join loc in db.LocationConfigurations on inv.LocationID equals loc.RentalSiteLocationID
                    where loc.ParentLocationID == locationId && inv.DeviceTypeID == deviceTypeId && inv.IsDeleted == false && inv.IsActive == false
                    select inv).OrderByDescending(x=>x.SerialNumber)
                    .ToList();
        }

        public Inventory GetInventoryBySerialNumber(string SerialNumber) {
            // Exact serial match; only the first non-deleted row is returned if duplicates exist.
            return db.Inventories.Where(x => x.SerialNumber == SerialNumber && x.IsDeleted == false).FirstOrDefault();
        }
               
        #endregion

    }
}
