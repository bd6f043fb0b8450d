/*
 * Reads and writes equipment order line items through the shared db context inherited from
 * BaseEntity, and most queries skip rows whose IsDeleted flag is set. Lookups return the first
 * match or a list. Rider point totals sum RiderRewardPoint over filtered lines. Paged history,
 * dashboard and availability checks are passed to database routines. SaveEquipmentOrderItem
 * reconciles a submitted item list against stored rows, removing what is missing and then writing
 * each item through Save, which stamps dates and commits the context.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using LANVOLIO.DAL;
using System.Data;
using System.Data.Entity.Core.Objects;


namespace LANVOLIO.BAL
{
    public class EquipmentOrderDetailEntity : BaseEntity
    {
        /// <summary>
        /// Unlike the other lookups, this check does not filter on IsDeleted, so soft-deleted lines
        /// still count.
        /// </summary>
        public bool IsEquipmentOrderDetailExistWithOccupantID(long OccupantId)
        {
            return db.EquipmentOrderDetails.Where(x => x.OccupantID == OccupantId).Any();
        }   
        public bool IsEquipmentOrderDetailExistWithDeviceTypeID(int deviceTypeId)
        {
            return db.EquipmentOrderDetails.Where(x => x.DeviceTypeID == deviceTypeId && x.IsDeleted == false).Any();
        }
        public bool IsEquipmentOrderDetailExistWithAccessoryTypeID(int accessoryTypeId)
        {
            return db.EquipmentOrderDetails.Where(x => x.AccessoryTypeID == accessoryTypeId && x.IsDeleted == false).Any();
        }
        /// <summary>
        /// Returns the whole line item, matched on its own ID; the query is the same as in
        /// GetEquipmentOrderDetailByID.
        /// </summary>
        public EquipmentOrderDetail GetOperatorByEquipmentOrderDetailID(long equipmentOrderDetailID)
        {
            return db.EquipmentOrderDetails.Where(x => x.ID == equipmentOrderDetailID && x.IsDeleted == false).FirstOrDefault();
        }
        /// <summary>
        /// An order may have several lines, but FirstOrDefault returns only one, with no ordering
        /// applied, or null when no live line exists.
        /// </summary>
        public EquipmentOrderDetail GetEquipmentOrderDetailByOrderID(long equipmentOrderID)
        {
            return db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrderID && x.IsDeleted == false).FirstOrDefault();
        }
        public EquipmentOrderDetail GetEquipmentOrderDetailByID(long equipmentOrderDetailID)
        {
            return db.EquipmentOrderDetails.Where(x => x.ID == equipmentOrderDetailID && x.IsDeleted == false).FirstOrDefault();
        }
        /// <summary>
        /// The filter runs in the database; ToList brings the lines into memory and the sum is
        /// taken there, giving 0 when no line matches. Math.Abs is applied to the total, not to
        /// each line: lines of -5 and -3 give 8, while 5 and -3 give 2.
        /// </summary>
        public decimal GetUsedRiderPointInEquipmentOrderByEquipmentOrdeID(long equipmentOrderID)
        {
            decimal RiderPoint = Math.Abs(db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrderID &&
                                                                                x.IsBonusBillingProfile == true &&
                                                                                x.EquipmentOrder.IsCompanyOrder == false &&
                                                                                x.IsDeleted == false).ToList().Sum(x => x.RiderRewardPoint));
            return RiderPoint;
        }
        public decimal GetCurrentUsedRiderPointInEquipmentOrderByEquipmentOrdeID(long equipmentOrderID)
        {
            // NoTracking makes the query read stored values instead of reusing lines the context
            // already tracks, so unsaved in-memory edits do not affect the total. The option is
            // set back to AppendOnly afterwards so later queries on this set track entities again.
            // Unlike the method above, the sign of the total is kept.
            db.EquipmentOrderDetails.MergeOption = MergeOption.NoTracking;
            decimal RiderPoint = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrderID &&
                                                                                x.IsBonusBillingProfile == true &&
                                                                                x.EquipmentOrder.IsCompanyOrder == false &&
                                                                                x.IsDeleted == false).ToList().Sum(x => x.RiderRewardPoint);
            db.EquipmentOrderDetails.MergeOption = MergeOption.AppendOnly;
            return RiderPoint;
        }
        /// <summary>
        /// Same shape as the used-point total, but over lines where IsBonusBillingProfile is false
        /// and PaymentMethodID is 3. The next method differs only in matching PaymentMethodID 1.
        /// </summary>
        public decimal GetCODRefundRevertRiderPointInEquipmentOrderByEquipmentOrdeID(long equipmentOrderID)
        {
            decimal RiderPoint = Math.Abs(db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrderID &&
                                                                                x.IsBonusBillingProfile == false &&
                                                                                x.EquipmentOrder.IsCompanyOrder == false &&
                                                                                x.PaymentMethodID == 3 &&
                                                                                x.IsDeleted == false).ToList().Sum(x => x.RiderRewardPoint));
            return RiderPoint;
        }
        public decimal GetCCRefundRevertRiderPointInEquipmentOrderByEquipmentOrdeID(long equipmentOrderID)
        {
            decimal RiderPoint = Math.Abs(db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrderID &&
                                                                                x.IsBonusBillingProfile == false &&
                                                                                x.EquipmentOrder.IsCompanyOrder == false &&
                                                                                x.PaymentMethodID == 1 &&
                                                                                x.IsDeleted == false).ToList().Sum(x => x.RiderRewardPoint));
            return RiderPoint;
        }
        /// <summary>
        /// Sums every live line of a non-company order regardless of bonus flag or payment method,
        /// and keeps the sign of the total.
        /// </summary>
        public decimal GetCCRefundRevertRiderPointInEquipmentOrderByEquipmentOrdeIDVoid(long equipmentOrderID)
        {
            decimal RiderPoint = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrderID &&                                                                              
                                                                                x.EquipmentOrder.IsCompanyOrder == false &&
                                                                                x.IsDeleted == false).ToList().Sum(x => x.RiderRewardPoint);
            return RiderPoint;
        }
        public EquipmentOrderDetail GetEquipmentOrderDetailByCustomerID(long customerID)
        {
            return db.EquipmentOrderDetails.Where(x => x.CustomerID == customerID && x.IsDeleted == false).FirstOrDefault();
        }
        public EquipmentOrderDetail GetEquipmentOrderDetailByInventoryID(long inventoryID)
        {
            // One inventory ID is compared against both the device and the accessory inventory
            // columns, so a match on either returns the line.
            return db.EquipmentOrderDetails.Where(x => (x.DeviceInventoryID == inventoryID || x.AccessoryInventoryID == inventoryID) && x.IsDeleted == false).FirstOrDefault();
        }
        public EquipmentOrderDetail GetEquipmentOrderDetailByPromotionID(long promotionID)
        {
            return db.EquipmentOrderDetails.Where(x => x.PromotionID == promotionID && x.IsDeleted == false).FirstOrDefault();
        }
        public EquipmentOrderDetail GetEquipmentOrderDetailByBillingProfileID(long billingID)
        {
            return db.EquipmentOrderDetails.Where(x => x.BillingProfileID == billingID && x.IsDeleted == false).FirstOrDefault();
        }
        public EquipmentOrderDetail GetEquipmentOrderDetailByOperatorID(long operatorID)
        {
            return db.EquipmentOrderDetails.Where(x => x.OperatorID == operatorID && x.IsDeleted == false).FirstOrDefault();
        }
        public List<EquipmentOrderDetail> GetEquipmentOrderDetailByEquipmentOrderID(long equipmentOrderID)
        {
            return db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrderID && x.IsDeleted == false).ToList();
        }
        /// <summary>
        /// Includes lines of orders whose PrimaryOrderId points at the given order, as well as the
        /// order's own lines.
        /// </summary>
        public List<EquipmentOrderDetail> GetEquipmentOrderListDetailByEquipmentOrderID(long equipmentOrderID)
        {
            return db.EquipmentOrderDetails.Where(x => (x.EquipmentOrderID == equipmentOrderID || x.EquipmentOrder.PrimaryOrderId == equipmentOrderID) && x.IsDeleted == false).ToList();   
        }
        /// <summary>
        /// Contains is turned into a database IN list, so an empty array returns no rows. Lines
        /// without a device inventory, either null or 0, are left out.
        /// </summary>
        public List<EquipmentOrderDetail> GetAllEquipmentOrderDetailForMaintenance(long[] intOrderIDs)
        {
            return db.EquipmentOrderDetails.Where(x => x.IsDeleted == false && 
                intOrderIDs.Contains(x.EquipmentOrderID) &&
                x.DeviceInventoryID != null && x.DeviceInventoryID != 0).ToList();
        }
        /// <summary>
        /// The stored routine is called in "Data" mode with page index and size. The
        /// TotalRecordCount output parameter is passed because the routine signature takes it, but
        /// its value is not read here. Convert.ToInt32 on a customer ID above int.MaxValue throws
        /// OverflowException.
        /// </summary>
        public List<GetCustomerOrderItemHistory_Result> GetCustomerOrderItemHistoryByCustomerID(long customerID,string locationIds, int pageSize, int pageIndex)
        {
            var pageMsg = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));
            List<GetCustomerOrderItemHistory_Result> list = db.GetCustomerOrderItemHistory("Data", Convert.ToInt32(pageIndex), Convert.ToInt32(pageSize), Convert.ToInt32(customerID), locationIds, pageMsg).ToList();
            return list;
        }

        /// <summary>
        /// Same call as above but in "DataComp" mode; its rows come back as the same result type.
        /// </summary>
        public List<GetCustomerOrderItemHistory_Result> GetComporOrderItemHistoryByCustomerID(long customerID, string locationIds, int pageSize, int pageIndex)
        {
            var pageMsg = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));
            List<GetCustomerOrderItemHistory_Result> list = db.GetCustomerOrderItemHistory("DataComp", Convert.ToInt32(pageIndex), Convert.ToInt32(pageSize), Convert.ToInt32(customerID), locationIds, pageMsg).ToList();
            return list;
        }
        /// <summary>
        /// The result must be read in full before the output parameter is filled in, which is why
        /// ToList runs even though the rows are discarded. Page arguments are null in count mode,
        /// and the count is read from TotalRecordCount.
        /// </summary>
        public int GetOrderItemHistoryTotalRowCountByCustomerID(long customerID, string locationIds)
        {
            var pageMsg = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));
            List<GetCustomerOrderItemHistory_Result> list = db.GetCustomerOrderItemHistory("Count", null, null, Convert.ToInt32(customerID), locationIds, pageMsg).ToList();
            return Convert.ToInt32(pageMsg.Value);
        }
        public int GetOrderItemHistoryTotalRowCountByComporID(long customerID, string locationIds)
        {
            var pageMsg = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));
            List<GetCustomerOrderItemHistory_Result> list = db.GetCustomerOrderItemHistory("DataCompCount", null, null, Convert.ToInt32(customerID), locationIds, pageMsg).ToList();
            return Convert.ToInt32(pageMsg.Value);
        }
        /// <summary>
        /// fromDate.Date drops the time, so 14:30 on a day becomes midnight of that day, while
        /// toDate passes through unchanged. Distinct then removes duplicate result objects before
        /// the list is built.
        /// </summary>
        public List<DashboardOrderItem_Result> GetDashbordEquipmentOrderDetail(DateTime fromDate, DateTime? toDate, bool includeCompleted,string locationIDs, int? locationID,bool returnOnly,bool pickupOnly,string sortBy, string sortOrder, bool isOpenOrder)
        {
            return db.DashboardOrderItem(fromDate.Date, toDate, includeCompleted,locationIDs, locationID, returnOnly, pickupOnly, sortBy, sortOrder, false, isOpenOrder,null).Distinct().ToList();
        }
        /// <summary>
        /// An equipment ID of 0 is sent as null, the same as giving none. The start date is
        /// DateTime.Now with its time kept, and the return and pickup filters are sent as null.
        /// </summary>
        public List<DashboardOrderItem_Result> GetDashbordActiveEquipmentOrderDetail(int? equipmentID, string locationIDs, string sortBy, string sortOrder, int? locationID, bool isOpenOrder)
        {
            if (equipmentID == 0)
            {
                equipmentID = null;
            }
            return db.DashboardOrderItem(DateTime.Now, null, false, locationIDs, locationID, null, null, sortBy, sortOrder, true,isOpenOrder,equipmentID).ToList();
        }

        /// <summary>
        /// Runs an Entity SQL query that calls the store function with the four parameters and
        /// takes the first row; First throws if the query yields no row. A null function result is
        /// read as not available.
        /// </summary>
        public bool IsInventoryDeviceAvailbaleForAllocation(DateTime arrivalDate, DateTime departureDate, int deviceInventoryID, long equipmentOrderDetailId)
        {

            var result = ((System.Data.Entity.Core.Objects.ObjectContext)db).CreateQuery<Nullable<Boolean>>(
                      "select value LANVOLIOModel.Store.IsInventoryDeviceAvailbale(@ArrivalDate, @DepartureDate, @DeviceInventoryID, @EquipmentOrderDetailId) from {4}",
                       new System.Data.Entity.Core.Objects.ObjectParameter("ArrivalDate", arrivalDate),
                      new System.Data.Entity.Core.Objects.ObjectParameter("DepartureDate", departureDate),
                      new System.Data.Entity.Core.Objects.ObjectParameter("DeviceInventoryID", deviceInventoryID),
                      new System.Data.Entity.Core.Objects.ObjectParameter("EquipmentOrderDetailId", equipmentOrderDetailId)).First();
            return result != null && result.Value;
        }
        /// <summary>
        /// The new object is not attached to the context. Save later adds it because it is detached
        /// with ID 0.
        /// </summary>
        public EquipmentOrderDetail Create()
        {
            return db.EquipmentOrderDetails.CreateObject();
        }
        public void SaveEquipmentOrderItem(List<EquipmentOrderDetail> equipmentOrderDetailList, long equipmentOrderID)
        {
            // Three ID sets are built: live lines of this order, live lines of orders linked to it
            // through PrimaryOrderId, and submitted items that already have an ID and carry this
            // order's ID. New items with ID 0 never count as kept.
            List<long> allExistingDetails = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrderID && x.IsDeleted == false).Select(x => x.ID).ToList();
            List<long> allLinkedDetails = db.EquipmentOrderDetails.Where(x =>x.EquipmentOrder.PrimaryOrderId == equipmentOrderID && x.IsDeleted == false).Select(x => x.ID).ToList();
            List<long> activeDetails = equipmentOrderDetailList.Where(x => x.EquipmentOrderID == equipmentOrderID && x.ID != 0).Select(x => x.ID).ToList();

            List<long> detailsToBeDeleted = allExistingDetails.Except(activeDetails).ToList();
            List<long> linkedToBeDeleted = allLinkedDetails.Except(activeDetails).ToList();
            // For each linked line not in the kept set, the whole linked order is deleted through
            // EquipmentOrderEntity.
            foreach (long i in linkedToBeDeleted)
            {
                EquipmentOrderDetail equipmentOrderDetail = GetEquipmentOrderDetailByID(i);
                new EquipmentOrderEntity().DeleteOrderByOrderID(equipmentOrderDetail.EquipmentOrderID);
            }
            // Lines of this order missing from the submitted list are soft-deleted, each one saved
            // separately.
            foreach (long i in detailsToBeDeleted)
            {
                EquipmentOrderDetail equipmentOrderDetail= GetEquipmentOrderDetailByID(i);
                equipmentOrderDetail.IsDeleted = true;
                Save(equipmentOrderDetail);
            }
            int cntLinkOrderDetail = 0;
            // Items are sorted by PaymentMethodID, so the first one saved, which becomes the
            // delivery line, has the lowest value: with values 3 and 1 the item with 1 wins.
            // OrderBy is stable, so ties keep the submitted order.
            equipmentOrderDetailList = equipmentOrderDetailList.OrderBy(x => x.PaymentMethodID).ToList();
   
            foreach (EquipmentOrderDetail EquipmentOrderDetail in equipmentOrderDetailList)
            {              
                var equipmentOrder = db.EquipmentOrders.Where(x => x.ID == equipmentOrderID).FirstOrDefault();
                // Every item is given this order's ID before saving, even one that came in under
                // another order.
                EquipmentOrderDetail.EquipmentOrderID = equipmentOrderID;
                Save(EquipmentOrderDetail);
                // Save runs first so a new item has its database ID before it is stored as the
                // order's DeliveryEquipmentOrderDetailID. Only the first item in the loop is used.
                if (cntLinkOrderDetail == 0)
                {
                    db.EquipmentOrders.Where(x => x.ID == equipmentOrderID).FirstOrDefault().DeliveryEquipmentOrderDetailID = EquipmentOrderDetail.ID;
                    db.SaveChanges();
                }
                // Each saved item also passes its operator, device type and accessory type to
                // OperatorEntity.UpdateOperator.
                OperatorEntity _opEntity = new OperatorEntity();
                _opEntity.UpdateOperator(EquipmentOrderDetail.OperatorID, EquipmentOrderDetail.DeviceTypeID, EquipmentOrderDetail.AccessoryTypeID);
                cntLinkOrderDetail++;

            }
        }
        public void Save(EquipmentOrderDetail equipmentOrderDetail)
        {
            // A detached object with ID 0 is treated as new, so both dates are set and it is added
            // to the set. Anything else gets only UpdatedDate refreshed.
            if (equipmentOrderDetail.EntityState == System.Data.Entity.EntityState.Detached && equipmentOrderDetail.ID == 0)
            {
                equipmentOrderDetail.CreatedDate = DateTime.Now;
                equipmentOrderDetail.UpdatedDate = DateTime.Now;
                db.AddToEquipmentOrderDetails(equipmentOrderDetail);

            }
            else
            {
                equipmentOrderDetail.UpdatedDate = DateTime.Now;
            }
            // SaveChanges commits every pending change in the shared context, not only this line,
            // so edits made elsewhere on the same context are written here too.
            db.SaveChanges();
        }
    }
}
