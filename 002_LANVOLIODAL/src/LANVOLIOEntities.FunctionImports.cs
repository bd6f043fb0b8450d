/*
 * Exposes the model's stored-procedure function imports as typed methods on the LANVOLIOEntities
 * ObjectContext. Each method turns every argument into an ObjectParameter named after the
 * procedure's parameter, using a type-only parameter when the argument is null, then calls
 * ExecuteFunction by function name. Methods with a result type return an ObjectResult that reads
 * rows from an open data reader and can be enumerated only once. The int-returning methods run a
 * command and give back its row-count figure. Methods that take totalRecordCount pass the caller's
 * ObjectParameter straight through so the procedure can fill it.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    
    public partial class LANVOLIOEntities : ObjectContext
    {
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int AssociatedAccessoryDeviceTypeRestrictionInsertNDelete(Nullable<int> accessoryTypeID, string deviceTypeIDList)
        {
            // ObjectParameter's value constructor does not accept null, so a null accessoryTypeID
            // uses the type-only constructor. That parameter has no value and is sent to the
            // database as NULL typed as Int32.
            var accessoryTypeIDParameter = accessoryTypeID.HasValue ?
                new ObjectParameter("AccessoryTypeID", accessoryTypeID) :
                new ObjectParameter("AccessoryTypeID", typeof(int));
    
            // The device type IDs travel as one string. This method neither splits nor checks it,
            // so the separator and format are whatever the procedure parses. An empty string is
            // not null, so it is sent as an empty value rather than NULL.
            var deviceTypeIDListParameter = deviceTypeIDList != null ?
                new ObjectParameter("DeviceTypeIDList", deviceTypeIDList) :
                new ObjectParameter("DeviceTypeIDList", typeof(string));
    
            // ExecuteFunction runs at once as its own command, not inside SaveChanges, so pending
            // tracked changes in this context are neither saved nor affected by it. The returned
            // int is the rows-affected figure, which can be -1 if the procedure suppresses row
            // counts.
            return base.ExecuteFunction("AssociatedAccessoryDeviceTypeRestrictionInsertNDelete", accessoryTypeIDParameter, deviceTypeIDListParameter);
        }
    
        /// <summary>
        /// Five optional filters: operator, super-admin flag, user, location and device type. Each
        /// null is sent as NULL, so whether a missing filter is ignored or compared against NULL is
        /// decided inside the procedure.
        /// </summary>
        public ObjectResult<AssociatedCompanyDataByOperator> AssociatedCompanyDataByOperatorID(Nullable<long> operatorID, Nullable<bool> isSuperAdmin, Nullable<long> userID, Nullable<int> locationID, Nullable<int> deviceTypeID)
        {
            var operatorIDParameter = operatorID.HasValue ?
                new ObjectParameter("OperatorID", operatorID) :
                new ObjectParameter("OperatorID", typeof(long));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            // The generic ExecuteFunction runs the procedure immediately and returns an
            // ObjectResult over an open reader. A second enumeration throws, and the connection
            // stays in use until the result is fully read or disposed, so copy the rows to a list
            // if they are needed twice.
            return base.ExecuteFunction<AssociatedCompanyDataByOperator>("AssociatedCompanyDataByOperatorID", operatorIDParameter, isSuperAdminParameter, userIDParameter, locationIDParameter, deviceTypeIDParameter);
        }
    
        /// <summary>
        /// Takes the same operator, super-admin and user inputs as
        /// AssociatedCompanyDataByOperatorID, but without the location and device type filters. EF
        /// binds each ObjectParameter to the function import by name, so the names must match the
        /// model exactly.
        /// </summary>
        public ObjectResult<AssociatedCompanySignOnFileData> AssociatedCompanySignOnFileData(Nullable<long> operatorID, Nullable<bool> isSuperAdmin, Nullable<long> userID)
        {
            var operatorIDParameter = operatorID.HasValue ?
                new ObjectParameter("OperatorID", operatorID) :
                new ObjectParameter("OperatorID", typeof(long));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            return base.ExecuteFunction<AssociatedCompanySignOnFileData>("AssociatedCompanySignOnFileData", operatorIDParameter, isSuperAdminParameter, userIDParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int BillingProfileDetailInsertNDelete(Nullable<int> deviceTypeID, Nullable<int> locationID, string billingProfileIDList)
        {
            // The device type and location are sent with the profile ID list. Nothing here
            // requires either to have a value, so a null reaches the procedure as NULL.
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            // The billing profile ID list passes through untouched. A null list and an empty list
            // reach the procedure differently, as NULL versus an empty string.
            var billingProfileIDListParameter = billingProfileIDList != null ?
                new ObjectParameter("BillingProfileIDList", billingProfileIDList) :
                new ObjectParameter("BillingProfileIDList", typeof(string));
    
            return base.ExecuteFunction("BillingProfileDetailInsertNDelete", deviceTypeIDParameter, locationIDParameter, billingProfileIDListParameter);
        }
    
        /// <summary>
        /// Both IDs are Int64, so a missing order or order item ID becomes a NULL typed as long.
        /// The method has the same shape as CompOrderItemRecieptDetail and differs only in function
        /// name and row type.
        /// </summary>
        public ObjectResult<CashOrderItemRecieptDetail_Result> CashOrderItemRecieptDetail(Nullable<long> orderID, Nullable<long> orderItemID)
        {
            var orderIDParameter = orderID.HasValue ?
                new ObjectParameter("OrderID", orderID) :
                new ObjectParameter("OrderID", typeof(long));
    
            var orderItemIDParameter = orderItemID.HasValue ?
                new ObjectParameter("OrderItemID", orderItemID) :
                new ObjectParameter("OrderItemID", typeof(long));
    
            return base.ExecuteFunction<CashOrderItemRecieptDetail_Result>("CashOrderItemRecieptDetail", orderIDParameter, orderItemIDParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int changeCustomerPasswordWherePasswordIsNull(Nullable<long> userID, string password)
        {
            // Only the user ID and the password string are sent. Which accounts the update
            // actually touches is decided by the procedure, not by this method.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            return base.ExecuteFunction("changeCustomerPasswordWherePasswordIsNull", userIDParameter, passwordParameter);
        }
    
        /// <summary>
        /// The result type is ObjectResult&lt;string&gt;, so each row's single column maps straight
        /// to a string. A caller wanting one answer reads the first element, and an empty sequence
        /// means no row came back.
        /// </summary>
        public ObjectResult<string> CheckBillingProfileAvailability(string itemName, Nullable<int> fromHour, Nullable<int> toHour, Nullable<int> billingProfileID)
        {
            var itemNameParameter = itemName != null ?
                new ObjectParameter("ItemName", itemName) :
                new ObjectParameter("ItemName", typeof(string));
    
            // No range or ordering check is made on the hours. For example, FromHour 20 with
            // ToHour 8 reaches the procedure exactly as given.
            var fromHourParameter = fromHour.HasValue ?
                new ObjectParameter("FromHour", fromHour) :
                new ObjectParameter("FromHour", typeof(int));
    
            var toHourParameter = toHour.HasValue ?
                new ObjectParameter("ToHour", toHour) :
                new ObjectParameter("ToHour", typeof(int));
    
            var billingProfileIDParameter = billingProfileID.HasValue ?
                new ObjectParameter("BillingProfileID", billingProfileID) :
                new ObjectParameter("BillingProfileID", typeof(int));
    
            return base.ExecuteFunction<string>("CheckBillingProfileAvailability", itemNameParameter, fromHourParameter, toHourParameter, billingProfileIDParameter);
        }
    
        /// <summary>
        /// Mirrors CashOrderItemRecieptDetail with the same two Int64 IDs and null fallbacks. A
        /// change to the shared parameters may need making in both methods.
        /// </summary>
        public ObjectResult<CompOrderItemRecieptDetail_Result> CompOrderItemRecieptDetail(Nullable<long> orderID, Nullable<long> orderItemID)
        {
            var orderIDParameter = orderID.HasValue ?
                new ObjectParameter("OrderID", orderID) :
                new ObjectParameter("OrderID", typeof(long));
    
            var orderItemIDParameter = orderItemID.HasValue ?
                new ObjectParameter("OrderItemID", orderItemID) :
                new ObjectParameter("OrderItemID", typeof(long));
    
            return base.ExecuteFunction<CompOrderItemRecieptDetail_Result>("CompOrderItemRecieptDetail", orderIDParameter, orderItemIDParameter);
        }
    
        /// <summary>
        /// The result is a sequence of nullable ints. The count is normally the first element, and
        /// callers must handle both an empty sequence and a null element. OperatorSignOnFileID is
        /// Int32 while UserID is Int64.
        /// </summary>
        public ObjectResult<Nullable<int>> CountNonRentalSingOnLocaionByUserID(Nullable<int> operatorSignOnFileID, Nullable<long> userID)
        {
            var operatorSignOnFileIDParameter = operatorSignOnFileID.HasValue ?
                new ObjectParameter("OperatorSignOnFileID", operatorSignOnFileID) :
                new ObjectParameter("OperatorSignOnFileID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            return base.ExecuteFunction<Nullable<int>>("CountNonRentalSingOnLocaionByUserID", operatorSignOnFileIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Twelve inputs are passed to ExecuteFunction in the same order as the signature. Adding
        /// one means extending both the signature and the argument list, and giving it exactly the
        /// function import's parameter name.
        /// </summary>
        public ObjectResult<DashboardOrderItem_Result> DashboardOrderItem(Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, Nullable<bool> includeCompleted, string locationIDs, Nullable<int> locationID, Nullable<bool> returnOnly, Nullable<bool> pickupOnly, string sortBy, string sortOrder, Nullable<bool> activeOnly, Nullable<bool> isOpenOrder, Nullable<int> equipmentID)
        {
            // Both dates are sent as DateTime values or as NULL. Nothing checks that FromDate is
            // not later than ToDate, so an inverted range reaches the procedure unchanged.
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            // IncludeCompleted, ReturnOnly, PickupOnly, ActiveOnly and IsOpenOrder are nullable
            // bools. An unset one is sent as NULL, which is a different input from false, so the
            // procedure sees three possible states for each.
            var includeCompletedParameter = includeCompleted.HasValue ?
                new ObjectParameter("IncludeCompleted", includeCompleted) :
                new ObjectParameter("IncludeCompleted", typeof(bool));
    
            // LocationIDs, a list string, and LocationID, a single int, are separate parameters
            // and both are always sent. What happens when both are set is decided by the
            // procedure.
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var returnOnlyParameter = returnOnly.HasValue ?
                new ObjectParameter("ReturnOnly", returnOnly) :
                new ObjectParameter("ReturnOnly", typeof(bool));
    
            var pickupOnlyParameter = pickupOnly.HasValue ?
                new ObjectParameter("PickupOnly", pickupOnly) :
                new ObjectParameter("PickupOnly", typeof(bool));
    
            // SortBy and SortOrder are free strings passed on verbatim. The accepted column names
            // and directions are defined by the procedure, not enforced here.
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            var activeOnlyParameter = activeOnly.HasValue ?
                new ObjectParameter("ActiveOnly", activeOnly) :
                new ObjectParameter("ActiveOnly", typeof(bool));
    
            var isOpenOrderParameter = isOpenOrder.HasValue ?
                new ObjectParameter("IsOpenOrder", isOpenOrder) :
                new ObjectParameter("IsOpenOrder", typeof(bool));
    
            // EquipmentID is the last filter and is Int32. A null sends NULL, like every other
            // optional argument here.
            var equipmentIDParameter = equipmentID.HasValue ?
                new ObjectParameter("EquipmentID", equipmentID) :
                new ObjectParameter("EquipmentID", typeof(int));
    
            return base.ExecuteFunction<DashboardOrderItem_Result>("DashboardOrderItem", fromDateParameter, toDateParameter, includeCompletedParameter, locationIDsParameter, locationIDParameter, returnOnlyParameter, pickupOnlyParameter, sortByParameter, sortOrderParameter, activeOnlyParameter, isOpenOrderParameter, equipmentIDParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int DeleteCompor(Nullable<int> comporID)
        {
            // ComporID is Int32 here but Int64 in GetComporAccountDetails, so the same identifier
            // is typed differently across the two imports. A value above Int32.MaxValue cannot be
            // passed to this method.
            var comporIDParameter = comporID.HasValue ?
                new ObjectParameter("ComporID", comporID) :
                new ObjectParameter("ComporID", typeof(int));
    
            return base.ExecuteFunction("DeleteCompor", comporIDParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int DeleteOperatorSignOnFile(Nullable<int> operatorSignOnFileID)
        {
            // A null ID does not stop the call. The procedure still runs and receives NULL for
            // OperatorSignOnFileID.
            var operatorSignOnFileIDParameter = operatorSignOnFileID.HasValue ?
                new ObjectParameter("OperatorSignOnFileID", operatorSignOnFileID) :
                new ObjectParameter("OperatorSignOnFileID", typeof(int));
    
            return base.ExecuteFunction("DeleteOperatorSignOnFile", operatorSignOnFileIDParameter);
        }
    
        /// <summary>
        /// The current date and time travel as a string, not a DateTime, so the caller chooses the
        /// format and it must be one the procedure can parse. Mode is passed verbatim and selects
        /// behaviour inside the procedure.
        /// </summary>
        public ObjectResult<GetActiveOrderForCustomer_Result> GetActiveOrderForCustomer(Nullable<long> customerID, string currentDateTime, string mode)
        {
            var customerIDParameter = customerID.HasValue ?
                new ObjectParameter("CustomerID", customerID) :
                new ObjectParameter("CustomerID", typeof(long));
    
            var currentDateTimeParameter = currentDateTime != null ?
                new ObjectParameter("CurrentDateTime", currentDateTime) :
                new ObjectParameter("CurrentDateTime", typeof(string));
    
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            return base.ExecuteFunction<GetActiveOrderForCustomer_Result>("GetActiveOrderForCustomer", customerIDParameter, currentDateTimeParameter, modeParameter);
        }
    
        /// <summary>
        /// Sort options plus an optional location. A null locationID is sent as NULL, not as zero.
        /// </summary>
        public ObjectResult<GetAllActiveReceipttemplateWithLocation> GetAllActiveReceipttemplateWithLocation(string sortBy, string sortOrder, Nullable<int> locationID)
        {
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<GetAllActiveReceipttemplateWithLocation>("GetAllActiveReceipttemplateWithLocation", sortByParameter, sortOrderParameter, locationIDParameter);
        }
    
        public ObjectResult<AllDestination> GetAllDestination()
        {
            // With no parameters, ExecuteFunction gets only the function name. The result is still
            // single-pass.
            return base.ExecuteFunction<AllDestination>("GetAllDestination");
        }
    
        public ObjectResult<GetAllUniqDeviceInventoryList> GetAllUniqDeviceInventoryList()
        {
            // This is also parameterless and single-pass, and its rows map to the
            // GetAllUniqDeviceInventoryList type.
            return base.ExecuteFunction<GetAllUniqDeviceInventoryList>("GetAllUniqDeviceInventoryList");
        }
    
        /// <summary>
        /// Filters by the same Int32 AccessoryTypeID that
        /// AssociatedAccessoryDeviceTypeRestrictionInsertNDelete takes, so both use one key type
        /// for accessory types.
        /// </summary>
        public ObjectResult<GetAssociatedDeviceTypeOnAccessory> GetAssociatedDeviceTypeOnAccessory(Nullable<int> accessoryTypeID)
        {
            var accessoryTypeIDParameter = accessoryTypeID.HasValue ?
                new ObjectParameter("AccessoryTypeID", accessoryTypeID) :
                new ObjectParameter("AccessoryTypeID", typeof(int));
    
            return base.ExecuteFunction<GetAssociatedDeviceTypeOnAccessory>("GetAssociatedDeviceTypeOnAccessory", accessoryTypeIDParameter);
        }
    
        /// <summary>
        /// totalRecordCount is not built here. It is the caller's own ObjectParameter and is passed
        /// through unchanged, so its name and type must match the function import's parameter for
        /// EF to bind it.
        /// </summary>
        public ObjectResult<BillingProfileDetail> GetBillingProfileDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, Nullable<bool> profileType, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            // PageIndex and PageSize go through without any check for zero or negative values.
            // Whether the index starts at 0 or 1 is set by the procedure.
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            // ProfileType is a bool here but an int in GetBillingProfileDetailByDeviceandLocation,
            // so the two imports take differently typed filters under the same name.
            var profileTypeParameter = profileType.HasValue ?
                new ObjectParameter("ProfileType", profileType) :
                new ObjectParameter("ProfileType", typeof(bool));
    
            // EF copies output values into the parameter only when the underlying reader closes.
            // totalRecordCount.Value is therefore still unset while rows remain unread, and
            // reading it first gives no count.
            return base.ExecuteFunction<BillingProfileDetail>("GetBillingProfileDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, profileTypeParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Extends the GetBillingProfileDetail inputs with device type and location and changes
        /// ProfileType to an int. totalRecordCount stays last in the call, although EF matches it
        /// by name rather than position.
        /// </summary>
        public ObjectResult<BillingProfileDetailByDeviceandLocation> GetBillingProfileDetailByDeviceandLocation(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, Nullable<int> profileType, Nullable<int> deviceTypeID, Nullable<int> locationID, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            var profileTypeParameter = profileType.HasValue ?
                new ObjectParameter("ProfileType", profileType) :
                new ObjectParameter("ProfileType", typeof(int));
    
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<BillingProfileDetailByDeviceandLocation>("GetBillingProfileDetailByDeviceandLocation", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, profileTypeParameter, deviceTypeIDParameter, locationIDParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Takes the same IsSuperAdmin and UserID pair as SetBillingProfileDetailDisplaySequence,
        /// plus device type and location filters that the setter does not take.
        /// </summary>
        public ObjectResult<GetBillingProfileDetailDisplaySequence> GetBillingProfileDetailDisplaySequence(Nullable<bool> isSuperAdmin, Nullable<long> userID, Nullable<int> deviceTypeID, Nullable<int> locationID)
        {
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<GetBillingProfileDetailDisplaySequence>("GetBillingProfileDetailDisplaySequence", isSuperAdminParameter, userIDParameter, deviceTypeIDParameter, locationIDParameter);
        }
    
        /// <summary>
        /// Same IsSuperAdmin and UserID inputs as SetBillingProfileDisplaySequence. Unlike the
        /// detail variant above, it has no device or location filter.
        /// </summary>
        public ObjectResult<GetBillingProfileDisplaySequence> GetBillingProfileDisplaySequence(Nullable<bool> isSuperAdmin, Nullable<long> userID)
        {
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            return base.ExecuteFunction<GetBillingProfileDisplaySequence>("GetBillingProfileDisplaySequence", isSuperAdminParameter, userIDParameter);
        }
    
        /// <summary>
        /// SearchText is sent as given, empty string included. Rules such as partial or
        /// case-insensitive matching are decided by the procedure.
        /// </summary>
        public ObjectResult<GetCompanySearchDetail_Result> GetCompanySearchDetail(string searchText, Nullable<bool> isSuperAdmin, string locationIDs)
        {
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            return base.ExecuteFunction<GetCompanySearchDetail_Result>("GetCompanySearchDetail", searchTextParameter, isSuperAdminParameter, locationIDsParameter);
        }
    
        /// <summary>
        /// Takes ComporID as Int64, unlike DeleteCompor's Int32. A null sends NULL typed as long.
        /// </summary>
        public ObjectResult<GetComporAccountDetails_Result> GetComporAccountDetails(Nullable<long> comporID)
        {
            var comporIDParameter = comporID.HasValue ?
                new ObjectParameter("ComporID", comporID) :
                new ObjectParameter("ComporID", typeof(long));
    
            return base.ExecuteFunction<GetComporAccountDetails_Result>("GetComporAccountDetails", comporIDParameter);
        }
    
        /// <summary>
        /// Paged like GetBillingProfileDetail, with SearchText added after the sort options. The
        /// caller's totalRecordCount is passed last.
        /// </summary>
        public ObjectResult<GetComporDetail_Result> GetComporDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, string searchText, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            return base.ExecuteFunction<GetComporDetail_Result>("GetComporDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, searchTextParameter, totalRecordCount);
        }
    
        /// <summary>
        /// SearchNumber is an int filter separate from SearchText. Both can be sent together, and
        /// whichever is null arrives as NULL.
        /// </summary>
        public ObjectResult<GetCustomerDetail_Result> GetCustomerDetail(string mode, Nullable<int> searchNumber, string searchText, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var searchNumberParameter = searchNumber.HasValue ?
                new ObjectParameter("SearchNumber", searchNumber) :
                new ObjectParameter("SearchNumber", typeof(int));
    
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            return base.ExecuteFunction<GetCustomerDetail_Result>("GetCustomerDetail", modeParameter, searchNumberParameter, searchTextParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, totalRecordCount);
        }
    
        /// <summary>
        /// CustomerID is Int32 here, while GetActiveOrderForCustomer and GetOccupantBySearch take
        /// it as Int64. Customer IDs above Int32.MaxValue cannot be passed to this method.
        /// </summary>
        public ObjectResult<GetCustomerOrderItemHistory_Result> GetCustomerOrderItemHistory(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, Nullable<int> customerID, string locationIDs, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var customerIDParameter = customerID.HasValue ?
                new ObjectParameter("CustomerID", customerID) :
                new ObjectParameter("CustomerID", typeof(int));
    
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            return base.ExecuteFunction<GetCustomerOrderItemHistory_Result>("GetCustomerOrderItemHistory", modeParameter, pageIndexParameter, pageSizeParameter, customerIDParameter, locationIDsParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Sends only SearchText. This method and GetCustomerSearchShortDetail differ only in
        /// function name and row type.
        /// </summary>
        public ObjectResult<GetCustomerSearchDetail_Result> GetCustomerSearchDetail(string searchText)
        {
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            return base.ExecuteFunction<GetCustomerSearchDetail_Result>("GetCustomerSearchDetail", searchTextParameter);
        }
    
        /// <summary>
        /// Same single SearchText input as GetCustomerSearchDetail, mapped to the short result
        /// type.
        /// </summary>
        public ObjectResult<GetCustomerSearchShortDetail_Result> GetCustomerSearchShortDetail(string searchText)
        {
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            return base.ExecuteFunction<GetCustomerSearchShortDetail_Result>("GetCustomerSearchShortDetail", searchTextParameter);
        }
    
        /// <summary>
        /// Single-filter lookup by Int32 location. A null location still runs the procedure, with
        /// NULL.
        /// </summary>
        public ObjectResult<GetDeviceByLocationID> GetDeviceByLocationID(Nullable<int> locationID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<GetDeviceByLocationID>("GetDeviceByLocationID", locationIDParameter);
        }
    
        /// <summary>
        /// Uses the same DestinationLocationID and CustomerPickupLocationID pair that
        /// SetPickupLocationConfiguration takes, so reading back after a set uses matching keys.
        /// </summary>
        public ObjectResult<GetDevicePickupLocationConfigurationData> GetDevicePickupLocationConfigurationData(Nullable<int> destinationLocationID, Nullable<int> customerPickupLocationID)
        {
            var destinationLocationIDParameter = destinationLocationID.HasValue ?
                new ObjectParameter("DestinationLocationID", destinationLocationID) :
                new ObjectParameter("DestinationLocationID", typeof(int));
    
            var customerPickupLocationIDParameter = customerPickupLocationID.HasValue ?
                new ObjectParameter("CustomerPickupLocationID", customerPickupLocationID) :
                new ObjectParameter("CustomerPickupLocationID", typeof(int));
    
            return base.ExecuteFunction<GetDevicePickupLocationConfigurationData>("GetDevicePickupLocationConfigurationData", destinationLocationIDParameter, customerPickupLocationIDParameter);
        }
    
        /// <summary>
        /// Returns rows of a single string column. There can be zero, one or several, so callers
        /// must not assume exactly one style.
        /// </summary>
        public ObjectResult<string> GetDeviceStyleByLocationNDeviceTypeID(Nullable<int> locationID, Nullable<int> deviceTypeID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            return base.ExecuteFunction<string>("GetDeviceStyleByLocationNDeviceTypeID", locationIDParameter, deviceTypeIDParameter);
        }
    
        /// <summary>
        /// Paged with the same five inputs plus totalRecordCount as GetLocationCategoryDetail and
        /// GetPickupInstructionDetail. Only the function name and row type differ.
        /// </summary>
        public ObjectResult<DeviceTypeDetail> GetDeviceTypeDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            return base.ExecuteFunction<DeviceTypeDetail>("GetDeviceTypeDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, totalRecordCount);
        }
    
        /// <summary>
        /// The three name parts are sent separately. A null middle name sends NULL while an empty
        /// one sends an empty string, and the procedure may match these two differently.
        /// </summary>
        public ObjectResult<EmailByCustomerName> GetEmailByCustomerName(string firstName, string middleName, string lastName)
        {
            var firstNameParameter = firstName != null ?
                new ObjectParameter("FirstName", firstName) :
                new ObjectParameter("FirstName", typeof(string));
    
            var middleNameParameter = middleName != null ?
                new ObjectParameter("MiddleName", middleName) :
                new ObjectParameter("MiddleName", typeof(string));
    
            var lastNameParameter = lastName != null ?
                new ObjectParameter("LastName", lastName) :
                new ObjectParameter("LastName", typeof(string));
    
            return base.ExecuteFunction<EmailByCustomerName>("GetEmailByCustomerName", firstNameParameter, middleNameParameter, lastNameParameter);
        }
    
        /// <summary>
        /// Rows are materialized into the GetInventoryDetail complex type, whose ItemName,
        /// MakeOfItem and ModelOfItem are non-nullable. A NULL in one of those columns makes
        /// materialization fail with an exception.
        /// </summary>
        public ObjectResult<GetInventoryDetail> GetInventoryDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, string searchText, Nullable<bool> isSuperAdmin, string locationIDs, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            // IsSuperAdmin and LocationIDs are sent together. How the flag and the location list
            // interact is decided by the procedure.
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            return base.ExecuteFunction<GetInventoryDetail>("GetInventoryDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, searchTextParameter, isSuperAdminParameter, locationIDsParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Returns a sequence even though it looks up one ID. A caller wanting one item reads the
        /// first element, and an empty sequence means no row matched.
        /// </summary>
        public ObjectResult<GetInventoryDetailByInventoryID> GetInventoryDetailByInventoryID(Nullable<int> inventoryID)
        {
            var inventoryIDParameter = inventoryID.HasValue ?
                new ObjectParameter("InventoryID", inventoryID) :
                new ObjectParameter("InventoryID", typeof(int));
    
            return base.ExecuteFunction<GetInventoryDetailByInventoryID>("GetInventoryDetailByInventoryID", inventoryIDParameter);
        }
    
        /// <summary>
        /// Paged lookup with mode, page, sort and the caller's count parameter. No filter beyond
        /// these is available.
        /// </summary>
        public ObjectResult<LocationCategoryDetail> GetLocationCategoryDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            return base.ExecuteFunction<LocationCategoryDetail>("GetLocationCategoryDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Rows map to GetLocationRestriction_Result. RestrictedType and RestrictedFor are the same
        /// pair that LocationRestrictionInsertNDelete and GetRestrictedAnonymousLocation take.
        /// </summary>
        public ObjectResult<GetLocationRestriction_Result> GetLocationRestriction(Nullable<int> parentLocationID, string restrictedType, Nullable<int> restrictedFor, Nullable<bool> isSuperAdmin, Nullable<long> userID)
        {
            var parentLocationIDParameter = parentLocationID.HasValue ?
                new ObjectParameter("ParentLocationID", parentLocationID) :
                new ObjectParameter("ParentLocationID", typeof(int));
    
            var restrictedTypeParameter = restrictedType != null ?
                new ObjectParameter("RestrictedType", restrictedType) :
                new ObjectParameter("RestrictedType", typeof(string));
    
            var restrictedForParameter = restrictedFor.HasValue ?
                new ObjectParameter("RestrictedFor", restrictedFor) :
                new ObjectParameter("RestrictedFor", typeof(int));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            return base.ExecuteFunction<GetLocationRestriction_Result>("GetLocationRestriction", parentLocationIDParameter, restrictedTypeParameter, restrictedForParameter, isSuperAdminParameter, userIDParameter);
        }
    
        /// <summary>
        /// This follows the same paging contract as GetPromotionDetail. Mode picks "Data" or
        /// "Count"; FormType picks "FORM" or "TEMPLATE".
        /// </summary>
        public ObjectResult<GetMaintenanceDetail_Result> GetMaintenanceDetail(string mode, string formType, string searchText, Nullable<int> pageIndex, Nullable<int> pageSize, Nullable<long> parentLocationID, Nullable<long> deviceTypeID, Nullable<long> loginUserID, string sortBy, string sortOrder, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var formTypeParameter = formType != null ?
                new ObjectParameter("FormType", formType) :
                new ObjectParameter("FormType", typeof(string));
    
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            // ParentLocationID and DeviceTypeID are Int64 in this import, while most others
            // declare DeviceTypeID as Int32, so the null fallbacks here are typed as long to
            // match.
            var parentLocationIDParameter = parentLocationID.HasValue ?
                new ObjectParameter("ParentLocationID", parentLocationID) :
                new ObjectParameter("ParentLocationID", typeof(long));
    
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(long));
    
            // LoginUserID sits between the filters and the sort options. The ExecuteFunction call
            // keeps the same order as the signature.
            var loginUserIDParameter = loginUserID.HasValue ?
                new ObjectParameter("LoginUserID", loginUserID) :
                new ObjectParameter("LoginUserID", typeof(long));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            return base.ExecuteFunction<GetMaintenanceDetail_Result>("GetMaintenanceDetail", modeParameter, formTypeParameter, searchTextParameter, pageIndexParameter, pageSizeParameter, parentLocationIDParameter, deviceTypeIDParameter, loginUserIDParameter, sortByParameter, sortOrderParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Searches with free text plus an optional Int64 CustomerID. A null CustomerID sends NULL.
        /// </summary>
        public ObjectResult<GetOccupantBySearch_Result> GetOccupantBySearch(string searchText, Nullable<long> customerID)
        {
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            var customerIDParameter = customerID.HasValue ?
                new ObjectParameter("CustomerID", customerID) :
                new ObjectParameter("CustomerID", typeof(long));
    
            return base.ExecuteFunction<GetOccupantBySearch_Result>("GetOccupantBySearch", searchTextParameter, customerIDParameter);
        }
    
        public ObjectResult<GetOperatorBySearch_Result> GetOperatorBySearch(string searchText)
        {
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            // Takes text only; rows map to GetOperatorBySearch_Result.
            return base.ExecuteFunction<GetOperatorBySearch_Result>("GetOperatorBySearch", searchTextParameter);
        }
    
        /// <summary>
        /// CustomerID is Int32 here, unlike the Int64 CustomerID in GetOccupantBySearch.
        /// </summary>
        public ObjectResult<GetOperatorOccupantList_Result> GetOperatorOccupantList(Nullable<int> customerID)
        {
            var customerIDParameter = customerID.HasValue ?
                new ObjectParameter("CustomerID", customerID) :
                new ObjectParameter("CustomerID", typeof(int));
    
            return base.ExecuteFunction<GetOperatorOccupantList_Result>("GetOperatorOccupantList", customerIDParameter);
        }
    
        public ObjectResult<GetOrderDetailsByOrderId_Result> GetOrderDetailsByOrderId(Nullable<long> orderID)
        {
            var orderIDParameter = orderID.HasValue ?
                new ObjectParameter("OrderID", orderID) :
                new ObjectParameter("OrderID", typeof(long));
    
            // Single Int64 OrderID in and a sequence of rows out. Callers must enumerate it once
            // only.
            return base.ExecuteFunction<GetOrderDetailsByOrderId_Result>("GetOrderDetailsByOrderId", orderIDParameter);
        }
    
        public ObjectResult<GetOrderIdInFormat_Result> GetOrderIdInFormat(Nullable<long> orderID)
        {
            var orderIDParameter = orderID.HasValue ?
                new ObjectParameter("OrderID", orderID) :
                new ObjectParameter("OrderID", typeof(long));
    
            // Also keyed by one Int64 OrderID. It returns rows rather than a scalar, so the
            // formatted value is read from the first row.
            return base.ExecuteFunction<GetOrderIdInFormat_Result>("GetOrderIdInFormat", orderIDParameter);
        }
    
        /// <summary>
        /// FromTime and ToTime are strings, not DateTime, so the caller chooses their format. A
        /// value the procedure cannot convert fails inside the database, not in this method.
        /// </summary>
        public ObjectResult<GetOrderNotificationData_Result> GetOrderNotificationData(string mode, string fromTime, string toTime)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var fromTimeParameter = fromTime != null ?
                new ObjectParameter("FromTime", fromTime) :
                new ObjectParameter("FromTime", typeof(string));
    
            var toTimeParameter = toTime != null ?
                new ObjectParameter("ToTime", toTime) :
                new ObjectParameter("ToTime", typeof(string));
    
            return base.ExecuteFunction<GetOrderNotificationData_Result>("GetOrderNotificationData", modeParameter, fromTimeParameter, toTimeParameter);
        }
    
        /// <summary>
        /// This pages by StartRowIndex instead of a page index and size. The total count arrives in
        /// totalRecordCount after the rows have been read.
        /// </summary>
        public ObjectResult<GetPayorBillingData_Result> GetPayorBillingData(string mode, Nullable<bool> isTopSearch, string searchText, Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, string locationIDs, Nullable<int> locationID, Nullable<int> startRowIndex, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            // IsTopSearch, SearchText, the date range and both location parameters are filters
            // sent together with Mode. Null values are sent as NULL.
            var isTopSearchParameter = isTopSearch.HasValue ?
                new ObjectParameter("IsTopSearch", isTopSearch) :
                new ObjectParameter("IsTopSearch", typeof(bool));
    
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            // StartRowIndex is sent as given. There is no page-size input, so the number of rows
            // per call is decided by the procedure.
            var startRowIndexParameter = startRowIndex.HasValue ?
                new ObjectParameter("StartRowIndex", startRowIndex) :
                new ObjectParameter("StartRowIndex", typeof(int));
    
            return base.ExecuteFunction<GetPayorBillingData_Result>("GetPayorBillingData", modeParameter, isTopSearchParameter, searchTextParameter, fromDateParameter, toDateParameter, locationIDsParameter, locationIDParameter, startRowIndexParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Three Int32 IDs: location, pickup location and device type. Any of them may be null.
        /// </summary>
        public ObjectResult<GetPickupInstructionData> GetPickupInstructionData(Nullable<int> locationID, Nullable<int> pickupLocationID, Nullable<int> deviceTypeID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var pickupLocationIDParameter = pickupLocationID.HasValue ?
                new ObjectParameter("PickupLocationID", pickupLocationID) :
                new ObjectParameter("PickupLocationID", typeof(int));
    
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            return base.ExecuteFunction<GetPickupInstructionData>("GetPickupInstructionData", locationIDParameter, pickupLocationIDParameter, deviceTypeIDParameter);
        }
    
        /// <summary>
        /// Paged lookup that relies on the caller's totalRecordCount like the other paged imports.
        /// </summary>
        public ObjectResult<PickupInstructionDetail> GetPickupInstructionDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            return base.ExecuteFunction<PickupInstructionDetail>("GetPickupInstructionDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Takes DeviceTypeID then LocationID, the same order as GetRentalRatesByDeviceID, which
        /// also takes IsCompPriceRequested.
        /// </summary>
        public ObjectResult<GetRateInformationByDeviceTypeandLocationID> GetRateInformationByDeviceTypeandLocationID(Nullable<int> deviceTypeID, Nullable<int> locationID)
        {
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<GetRateInformationByDeviceTypeandLocationID>("GetRateInformationByDeviceTypeandLocationID", deviceTypeIDParameter, locationIDParameter);
        }
    
        /// <summary>
        /// Shares the IsTopSearch, SearchText, date range and location filters of
        /// GetPayorBillingData, but takes sort options instead of Mode, StartRowIndex and a count
        /// parameter.
        /// </summary>
        public ObjectResult<GetReceiptPrintingData_Result> GetReceiptPrintingData(Nullable<bool> isTopSearch, string searchText, Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, string locationIDs, Nullable<int> locationID, string sortBy, string sortOrder)
        {
            var isTopSearchParameter = isTopSearch.HasValue ?
                new ObjectParameter("IsTopSearch", isTopSearch) :
                new ObjectParameter("IsTopSearch", typeof(bool));
    
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            return base.ExecuteFunction<GetReceiptPrintingData_Result>("GetReceiptPrintingData", isTopSearchParameter, searchTextParameter, fromDateParameter, toDateParameter, locationIDsParameter, locationIDParameter, sortByParameter, sortOrderParameter);
        }
    
        public ObjectResult<GetRentalRatesByDeviceID_Result> GetRentalRatesByDeviceID(Nullable<int> deviceTypeID, Nullable<int> locationID, Nullable<bool> isCompPriceRequested)
        {
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            // IsCompPriceRequested is a nullable bool. Null is sent as NULL, which the procedure
            // sees as a different input from false.
            var isCompPriceRequestedParameter = isCompPriceRequested.HasValue ?
                new ObjectParameter("IsCompPriceRequested", isCompPriceRequested) :
                new ObjectParameter("IsCompPriceRequested", typeof(bool));
    
            return base.ExecuteFunction<GetRentalRatesByDeviceID_Result>("GetRentalRatesByDeviceID", deviceTypeIDParameter, locationIDParameter, isCompPriceRequestedParameter);
        }
    
        /// <summary>
        /// Filters restricted accessories by device type and location. Both are Int32 and optional.
        /// </summary>
        public ObjectResult<RestrictedAccessoryByDeviceType> GetRestrictedAccessoryByDeviceType(Nullable<int> deviceTypeID, Nullable<int> locationID)
        {
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<RestrictedAccessoryByDeviceType>("GetRestrictedAccessoryByDeviceType", deviceTypeIDParameter, locationIDParameter);
        }
    
        /// <summary>
        /// Location-only variant of GetRestrictedAccessoryByDeviceType.
        /// </summary>
        public ObjectResult<RestrictedAccessoryByLocationID> GetRestrictedAccessoryByLocationID(Nullable<int> locationID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<RestrictedAccessoryByLocationID>("GetRestrictedAccessoryByLocationID", locationIDParameter);
        }
    
        /// <summary>
        /// Uses the same RestrictedType and RestrictedFor pair as GetLocationRestriction, but
        /// without the parent location, super-admin or user inputs.
        /// </summary>
        public ObjectResult<GetRestrictedAnonymousLocation_Result> GetRestrictedAnonymousLocation(string restrictedType, Nullable<int> restrictedFor)
        {
            var restrictedTypeParameter = restrictedType != null ?
                new ObjectParameter("RestrictedType", restrictedType) :
                new ObjectParameter("RestrictedType", typeof(string));
    
            var restrictedForParameter = restrictedFor.HasValue ?
                new ObjectParameter("RestrictedFor", restrictedFor) :
                new ObjectParameter("RestrictedFor", typeof(int));
    
            return base.ExecuteFunction<GetRestrictedAnonymousLocation_Result>("GetRestrictedAnonymousLocation", restrictedTypeParameter, restrictedForParameter);
        }
    
        /// <summary>
        /// IsBonusDayProfile is a nullable bool sent alongside location and device type. An unset
        /// flag reaches the procedure as NULL.
        /// </summary>
        public ObjectResult<RestrictedBillingProfileByLocationID> GetRestrictedBillingProfileByLocationID(Nullable<int> locationID, Nullable<bool> isBonusDayProfile, Nullable<int> deviceTypeID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var isBonusDayProfileParameter = isBonusDayProfile.HasValue ?
                new ObjectParameter("IsBonusDayProfile", isBonusDayProfile) :
                new ObjectParameter("IsBonusDayProfile", typeof(bool));
    
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            return base.ExecuteFunction<RestrictedBillingProfileByLocationID>("GetRestrictedBillingProfileByLocationID", locationIDParameter, isBonusDayProfileParameter, deviceTypeIDParameter);
        }
    
        /// <summary>
        /// Location-only lookup. Its sibling GetRestrictedDeviceDetailByLocationID takes the same
        /// input and differs only in row type.
        /// </summary>
        public ObjectResult<RestrictedDeviceByLocationID> GetRestrictedDeviceByLocationID(Nullable<int> locationID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<RestrictedDeviceByLocationID>("GetRestrictedDeviceByLocationID", locationIDParameter);
        }
    
        /// <summary>
        /// Same single LocationID input as GetRestrictedDeviceByLocationID.
        /// </summary>
        public ObjectResult<RestrictedDeviceDetailByLocationID> GetRestrictedDeviceDetailByLocationID(Nullable<int> locationID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<RestrictedDeviceDetailByLocationID>("GetRestrictedDeviceDetailByLocationID", locationIDParameter);
        }
    
        /// <summary>
        /// ParentLocationIDs is a list string, unlike the single ParentLocationID used elsewhere.
        /// SearchText comes after the sort options, so any new parameter must keep the signature
        /// and the call in step.
        /// </summary>
        public ObjectResult<GetUsersDetail_Result> GetUsersDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, Nullable<int> customerID, string parentLocationIDs, Nullable<bool> isSuperAdmin, string sortBy, string sortOrder, string searchText, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            var customerIDParameter = customerID.HasValue ?
                new ObjectParameter("CustomerID", customerID) :
                new ObjectParameter("CustomerID", typeof(int));
    
            var parentLocationIDsParameter = parentLocationIDs != null ?
                new ObjectParameter("ParentLocationIDs", parentLocationIDs) :
                new ObjectParameter("ParentLocationIDs", typeof(string));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            return base.ExecuteFunction<GetUsersDetail_Result>("GetUsersDetail", modeParameter, pageIndexParameter, pageSizeParameter, customerIDParameter, parentLocationIDsParameter, isSuperAdminParameter, sortByParameter, sortOrderParameter, searchTextParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Each result row is one nullable boolean, and the answer is the first element. Callers
        /// must handle an empty sequence and a null element as well as true or false. ID is sent
        /// with the three name parts, as NULL when absent.
        /// </summary>
        public ObjectResult<Nullable<bool>> IsDuplicateCustomerName(string firstName, string middleName, string lastName, Nullable<long> iD)
        {
            var firstNameParameter = firstName != null ?
                new ObjectParameter("FirstName", firstName) :
                new ObjectParameter("FirstName", typeof(string));
    
            var middleNameParameter = middleName != null ?
                new ObjectParameter("MiddleName", middleName) :
                new ObjectParameter("MiddleName", typeof(string));
    
            var lastNameParameter = lastName != null ?
                new ObjectParameter("LastName", lastName) :
                new ObjectParameter("LastName", typeof(string));
    
            var iDParameter = iD.HasValue ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(long));
    
            return base.ExecuteFunction<Nullable<bool>>("IsDuplicateCustomerName", firstNameParameter, middleNameParameter, lastNameParameter, iDParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int LocationRestrictionInsertNDelete(string restrictedType, Nullable<int> restrictedFor, string addedLocation, string removedLocation, Nullable<bool> isSuperAdmin, Nullable<long> userID)
        {
            // AddedLocation and RemovedLocation are two list strings sent in one command, so
            // additions and removals reach the procedure together. Either may be null, which sends
            // NULL.
            var restrictedTypeParameter = restrictedType != null ?
                new ObjectParameter("RestrictedType", restrictedType) :
                new ObjectParameter("RestrictedType", typeof(string));
    
            var restrictedForParameter = restrictedFor.HasValue ?
                new ObjectParameter("RestrictedFor", restrictedFor) :
                new ObjectParameter("RestrictedFor", typeof(int));
    
            var addedLocationParameter = addedLocation != null ?
                new ObjectParameter("AddedLocation", addedLocation) :
                new ObjectParameter("AddedLocation", typeof(string));
    
            var removedLocationParameter = removedLocation != null ?
                new ObjectParameter("RemovedLocation", removedLocation) :
                new ObjectParameter("RemovedLocation", typeof(string));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            return base.ExecuteFunction("LocationRestrictionInsertNDelete", restrictedTypeParameter, restrictedForParameter, addedLocationParameter, removedLocationParameter, isSuperAdminParameter, userIDParameter);
        }
    
        /// <summary>
        /// Single Int32 DeviceTypeID filter; a null still runs the procedure.
        /// </summary>
        public ObjectResult<OperatorAccessibleAccessoryTypeList> OperatorAccessibleAccessoryTypeList(Nullable<int> deviceTypeID)
        {
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            return base.ExecuteFunction<OperatorAccessibleAccessoryTypeList>("OperatorAccessibleAccessoryTypeList", deviceTypeIDParameter);
        }
    
        /// <summary>
        /// IsDriver joins the usual IsSuperAdmin and UserID pair. All three are optional and sent
        /// as NULL when unset.
        /// </summary>
        public ObjectResult<OperatorAccessibleDeviceList> OperatorAccessibleDeviceList(Nullable<bool> isDriver, Nullable<bool> isSuperAdmin, Nullable<long> userID)
        {
            var isDriverParameter = isDriver.HasValue ?
                new ObjectParameter("IsDriver", isDriver) :
                new ObjectParameter("IsDriver", typeof(bool));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            return base.ExecuteFunction<OperatorAccessibleDeviceList>("OperatorAccessibleDeviceList", isDriverParameter, isSuperAdminParameter, userIDParameter);
        }
    
        /// <summary>
        /// The operator, super-admin and user inputs of AssociatedCompanySignOnFileData, plus an
        /// Int32 OperatorSignOnFileID.
        /// </summary>
        public ObjectResult<OperatorSignOnFileLocationData> OperatorSignOnFileLocationData(Nullable<long> operatorID, Nullable<bool> isSuperAdmin, Nullable<long> userID, Nullable<int> operatorSignOnFileID)
        {
            var operatorIDParameter = operatorID.HasValue ?
                new ObjectParameter("OperatorID", operatorID) :
                new ObjectParameter("OperatorID", typeof(long));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            var operatorSignOnFileIDParameter = operatorSignOnFileID.HasValue ?
                new ObjectParameter("OperatorSignOnFileID", operatorSignOnFileID) :
                new ObjectParameter("OperatorSignOnFileID", typeof(int));
    
            return base.ExecuteFunction<OperatorSignOnFileLocationData>("OperatorSignOnFileLocationData", operatorIDParameter, isSuperAdminParameter, userIDParameter, operatorSignOnFileIDParameter);
        }
    
        public ObjectResult<RealTimeAvailableInventory_Result> RealTimeAvailableInventory(Nullable<int> deviceTypeID, string parentLocationID, string styleName, Nullable<System.DateTime> arrivalDate, Nullable<System.DateTime> departureDate)
        {
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            // ParentLocationID is a string here but an int in RealTimeAvailableInventoryDetail, so
            // the two imports take the same named filter in different types.
            var parentLocationIDParameter = parentLocationID != null ?
                new ObjectParameter("ParentLocationID", parentLocationID) :
                new ObjectParameter("ParentLocationID", typeof(string));
    
            var styleNameParameter = styleName != null ?
                new ObjectParameter("StyleName", styleName) :
                new ObjectParameter("StyleName", typeof(string));
    
            // Arrival and departure are sent as DateTime or NULL, time of day included. No check
            // ensures arrival precedes departure, so a reversed pair reaches the procedure
            // unchanged.
            var arrivalDateParameter = arrivalDate.HasValue ?
                new ObjectParameter("ArrivalDate", arrivalDate) :
                new ObjectParameter("ArrivalDate", typeof(System.DateTime));
    
            var departureDateParameter = departureDate.HasValue ?
                new ObjectParameter("DepartureDate", departureDate) :
                new ObjectParameter("DepartureDate", typeof(System.DateTime));
    
            return base.ExecuteFunction<RealTimeAvailableInventory_Result>("RealTimeAvailableInventory", deviceTypeIDParameter, parentLocationIDParameter, styleNameParameter, arrivalDateParameter, departureDateParameter);
        }
    
        /// <summary>
        /// Adds FilterType and sort options to the RealTimeAvailableInventory inputs. FilterType is
        /// a free string whose accepted values are defined by the procedure.
        /// </summary>
        public ObjectResult<RealTimeAvailableInventoryDetail_Result> RealTimeAvailableInventoryDetail(Nullable<int> deviceTypeID, Nullable<int> parentLocationID, string styleName, Nullable<System.DateTime> arrivalDate, Nullable<System.DateTime> departureDate, string filterType, string sortBy, string sortOrder)
        {
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            var parentLocationIDParameter = parentLocationID.HasValue ?
                new ObjectParameter("ParentLocationID", parentLocationID) :
                new ObjectParameter("ParentLocationID", typeof(int));
    
            var styleNameParameter = styleName != null ?
                new ObjectParameter("StyleName", styleName) :
                new ObjectParameter("StyleName", typeof(string));
    
            var arrivalDateParameter = arrivalDate.HasValue ?
                new ObjectParameter("ArrivalDate", arrivalDate) :
                new ObjectParameter("ArrivalDate", typeof(System.DateTime));
    
            var departureDateParameter = departureDate.HasValue ?
                new ObjectParameter("DepartureDate", departureDate) :
                new ObjectParameter("DepartureDate", typeof(System.DateTime));
    
            var filterTypeParameter = filterType != null ?
                new ObjectParameter("FilterType", filterType) :
                new ObjectParameter("FilterType", typeof(string));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            return base.ExecuteFunction<RealTimeAvailableInventoryDetail_Result>("RealTimeAvailableInventoryDetail", deviceTypeIDParameter, parentLocationIDParameter, styleNameParameter, arrivalDateParameter, departureDateParameter, filterTypeParameter, sortByParameter, sortOrderParameter);
        }
    
        /// <summary>
        /// TemplateCode is an Int32 sent with an optional location. Both are NULL when unset.
        /// </summary>
        public ObjectResult<ReceiptWithLocationTemplateContent> ReceiptWithLocationTemplateContent(Nullable<int> locationID, Nullable<int> templateCode)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var templateCodeParameter = templateCode.HasValue ?
                new ObjectParameter("TemplateCode", templateCode) :
                new ObjectParameter("TemplateCode", typeof(int));
    
            return base.ExecuteFunction<ReceiptWithLocationTemplateContent>("ReceiptWithLocationTemplateContent", locationIDParameter, templateCodeParameter);
        }
    
        /// <summary>
        /// ArrivalDate is sent as a full DateTime, so any time part the caller includes goes with
        /// it.
        /// </summary>
        public ObjectResult<rptArrivalListReport_Result> rptArrivalListReport(Nullable<System.DateTime> arrivalDate, Nullable<int> locationID)
        {
            var arrivalDateParameter = arrivalDate.HasValue ?
                new ObjectParameter("ArrivalDate", arrivalDate) :
                new ObjectParameter("ArrivalDate", typeof(System.DateTime));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<rptArrivalListReport_Result>("rptArrivalListReport", arrivalDateParameter, locationIDParameter);
        }
    
        /// <summary>
        /// Sends the same date range, super-admin flag and location list as rptSaleTaxReport, but
        /// takes sort options where that method takes a single LocationID.
        /// </summary>
        public ObjectResult<rptCompanySaleTaxReport_Result> rptCompanySaleTaxReport(Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, Nullable<bool> isSuperAdmin, string locationIDs, string sortBy, string sortOrder)
        {
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            return base.ExecuteFunction<rptCompanySaleTaxReport_Result>("rptCompanySaleTaxReport", fromDateParameter, toDateParameter, isSuperAdminParameter, locationIDsParameter, sortByParameter, sortOrderParameter);
        }
    
        /// <summary>
        /// Text search with a location list and sort options, all strings sent verbatim.
        /// </summary>
        public ObjectResult<rptCustomerOrderHistoryReportDetail_Result> rptCustomerOrderHistoryReportDetail(string searchText, string sortBy, string sortOrder, string locationIDs)
        {
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            return base.ExecuteFunction<rptCustomerOrderHistoryReportDetail_Result>("rptCustomerOrderHistoryReportDetail", searchTextParameter, sortByParameter, sortOrderParameter, locationIDsParameter);
        }
    
        /// <summary>
        /// Four optional filters: user, customer, operator and the super-admin flag. All IDs are
        /// Int64.
        /// </summary>
        public ObjectResult<rptOperatorInventoryReportByUser_Result> rptOperatorInventoryReportByUser(Nullable<long> userID, Nullable<long> customerID, Nullable<long> operatorID, Nullable<bool> isSuperAdmin)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            var customerIDParameter = customerID.HasValue ?
                new ObjectParameter("CustomerID", customerID) :
                new ObjectParameter("CustomerID", typeof(long));
    
            var operatorIDParameter = operatorID.HasValue ?
                new ObjectParameter("OperatorID", operatorID) :
                new ObjectParameter("OperatorID", typeof(long));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            return base.ExecuteFunction<rptOperatorInventoryReportByUser_Result>("rptOperatorInventoryReportByUser", userIDParameter, customerIDParameter, operatorIDParameter, isSuperAdminParameter);
        }
    
        /// <summary>
        /// A date range and a location list only; neither date is required.
        /// </summary>
        public ObjectResult<rptSaleHistoryReport_Result> rptSaleHistoryReport(Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, string locationIDs)
        {
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            return base.ExecuteFunction<rptSaleHistoryReport_Result>("rptSaleHistoryReport", fromDateParameter, toDateParameter, locationIDsParameter);
        }
    
        /// <summary>
        /// Takes both LocationIDs and a single LocationID, like DashboardOrderItem. Which one
        /// applies when both are set is decided by the procedure.
        /// </summary>
        public ObjectResult<rptSaleTaxReport_Result> rptSaleTaxReport(Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, Nullable<bool> isSuperAdmin, string locationIDs, Nullable<int> locationID)
        {
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            return base.ExecuteFunction<rptSaleTaxReport_Result>("rptSaleTaxReport", fromDateParameter, toDateParameter, isSuperAdminParameter, locationIDsParameter, locationIDParameter);
        }
    
        /// <summary>
        /// Keyed by an Int64 user with an optional date range.
        /// </summary>
        public ObjectResult<rptUpdatedCustomerListReportByUser_Result> rptUpdatedCustomerListReportByUser(Nullable<long> userID, Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            return base.ExecuteFunction<rptUpdatedCustomerListReportByUser_Result>("rptUpdatedCustomerListReportByUser", userIDParameter, fromDateParameter, toDateParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int SetBillingProfileDetailDisplaySequence(Nullable<bool> isSuperAdmin, Nullable<long> userID, string billingProfileDetailSequenceString)
        {
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            // The whole ordering is packed into one string and sent verbatim, so its layout is an
            // agreement with the procedure alone. Null sends NULL and empty sends an empty string.
            var billingProfileDetailSequenceStringParameter = billingProfileDetailSequenceString != null ?
                new ObjectParameter("BillingProfileDetailSequenceString", billingProfileDetailSequenceString) :
                new ObjectParameter("BillingProfileDetailSequenceString", typeof(string));
    
            return base.ExecuteFunction("SetBillingProfileDetailDisplaySequence", isSuperAdminParameter, userIDParameter, billingProfileDetailSequenceStringParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int SetBillingProfileDisplaySequence(Nullable<bool> isSuperAdmin, Nullable<long> userID, string billingProfileSequenceString)
        {
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            // Same packing as the detail variant. The sequence string is not parsed or validated
            // here.
            var billingProfileSequenceStringParameter = billingProfileSequenceString != null ?
                new ObjectParameter("BillingProfileSequenceString", billingProfileSequenceString) :
                new ObjectParameter("BillingProfileSequenceString", typeof(string));
    
            return base.ExecuteFunction("SetBillingProfileDisplaySequence", isSuperAdminParameter, userIDParameter, billingProfileSequenceStringParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int SetNewOperatorSignOnData(Nullable<long> newOperatorID, Nullable<long> existingOperatorID)
        {
            // NewOperatorID comes first and ExistingOperatorID second. Both are Nullable<long>, so
            // swapped arguments still compile and callers must keep the order right.
            var newOperatorIDParameter = newOperatorID.HasValue ?
                new ObjectParameter("NewOperatorID", newOperatorID) :
                new ObjectParameter("NewOperatorID", typeof(long));
    
            var existingOperatorIDParameter = existingOperatorID.HasValue ?
                new ObjectParameter("ExistingOperatorID", existingOperatorID) :
                new ObjectParameter("ExistingOperatorID", typeof(long));
    
            return base.ExecuteFunction("SetNewOperatorSignOnData", newOperatorIDParameter, existingOperatorIDParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int SetPickupLocationConfiguration(Nullable<int> destinationLocationID, Nullable<int> customerPickupLocationID, string deviceTypeIDList)
        {
            var destinationLocationIDParameter = destinationLocationID.HasValue ?
                new ObjectParameter("DestinationLocationID", destinationLocationID) :
                new ObjectParameter("DestinationLocationID", typeof(int));
    
            var customerPickupLocationIDParameter = customerPickupLocationID.HasValue ?
                new ObjectParameter("CustomerPickupLocationID", customerPickupLocationID) :
                new ObjectParameter("CustomerPickupLocationID", typeof(int));
    
            // The device type ID list is sent verbatim with the two location IDs in one command.
            // Its format is the same kind of contract as the other list strings.
            var deviceTypeIDListParameter = deviceTypeIDList != null ?
                new ObjectParameter("DeviceTypeIDList", deviceTypeIDList) :
                new ObjectParameter("DeviceTypeIDList", typeof(string));
    
            return base.ExecuteFunction("SetPickupLocationConfiguration", destinationLocationIDParameter, customerPickupLocationIDParameter, deviceTypeIDListParameter);
        }
    
        /// <summary>
        /// Takes a location list plus an optional Int32 OperatorSignOnFileID and returns a
        /// single-pass sequence of mapping rows.
        /// </summary>
        public ObjectResult<SignOnFileDeviceMappingRevised> SignOnFileDeviceMappingRevised(string locationIDs, Nullable<int> operatorSignOnFileID)
        {
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            var operatorSignOnFileIDParameter = operatorSignOnFileID.HasValue ?
                new ObjectParameter("OperatorSignOnFileID", operatorSignOnFileID) :
                new ObjectParameter("OperatorSignOnFileID", typeof(int));
    
            return base.ExecuteFunction<SignOnFileDeviceMappingRevised>("SignOnFileDeviceMappingRevised", locationIDsParameter, operatorSignOnFileIDParameter);
        }
    
        /// <summary>
        /// This uses the non-generic ExecuteFunction overload, so no rows come back to the caller.
        /// </summary>
        public int SignOnFileDeviceOperation(string locationWiseDeviceIDString, Nullable<int> operatorSignOnFileID, Nullable<bool> isSuperAdmin, Nullable<long> userID)
        {
            // LocationWiseDeviceIDString carries location and device pairings in one string that
            // this method never inspects. It is sent with the sign-on file ID, super-admin flag
            // and user as one command.
            var locationWiseDeviceIDStringParameter = locationWiseDeviceIDString != null ?
                new ObjectParameter("LocationWiseDeviceIDString", locationWiseDeviceIDString) :
                new ObjectParameter("LocationWiseDeviceIDString", typeof(string));
    
            var operatorSignOnFileIDParameter = operatorSignOnFileID.HasValue ?
                new ObjectParameter("OperatorSignOnFileID", operatorSignOnFileID) :
                new ObjectParameter("OperatorSignOnFileID", typeof(int));
    
            var isSuperAdminParameter = isSuperAdmin.HasValue ?
                new ObjectParameter("IsSuperAdmin", isSuperAdmin) :
                new ObjectParameter("IsSuperAdmin", typeof(bool));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(long));
    
            return base.ExecuteFunction("SignOnFileDeviceOperation", locationWiseDeviceIDStringParameter, operatorSignOnFileIDParameter, isSuperAdminParameter, userIDParameter);
        }
    }
}
