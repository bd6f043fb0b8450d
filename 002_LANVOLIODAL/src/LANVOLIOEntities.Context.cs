/*
 * Extends the Entity Framework ObjectContext for the data layer with two kinds of members:
 * one-line helpers that stage a new entity for insertion into a named entity set, and wrappers
 * that run stored-procedure function imports. The add helpers only mark an object as Added in the
 * context's state manager, so nothing reaches the database until SaveChanges is called on the same
 * context instance. Each function wrapper turns its C# arguments into ObjectParameter objects,
 * sending a typed database NULL for any missing argument, then calls ExecuteFunction. Results come
 * back as an ObjectResult of rows, or for one procedure as an int. The paged listing wrappers also
 * forward a caller-created ObjectParameter untouched, so a value the procedure writes to it can be
 * read by the caller afterwards.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    
    public partial class LANVOLIOEntities : ObjectContext
    {
        /// <summary>
        /// The string literal is the entity set name in the model, not the type name. It must match
        /// a set that holds this entity type or AddObject throws, so renaming a set in the model
        /// means changing the literal here as well.
        /// </summary>
        public void AddToLocationTypes(LocationType locationType)
        {
            // AddObject puts the object into the Added state, together with any detached related
            // objects reachable through its navigation properties. The insert happens only on a
            // later SaveChanges on this same context, so an entity added here and then dropped
            // with the context is never written.
            base.AddObject("LocationTypes", locationType);
        }
    
        /// <summary>
        /// Same staging pattern as the other AddTo helpers. The argument goes into the context
        /// unchanged, so any validation of its fields must happen before the call or at save time.
        /// </summary>
        public void AddToPaymentMethods(PaymentMethod paymentMethod)
        {
            base.AddObject("PaymentMethods", paymentMethod);
        }
    
        public void AddToSecurityQuestions(SecurityQuestion securityQuestion)
        {
            base.AddObject("SecurityQuestions", securityQuestion);
        }
    
        public void AddToStates(State state)
        {
            base.AddObject("States", state);
        }
    
        public void AddToUserAccessLevels(UserAccessLevel userAccessLevel)
        {
            base.AddObject("UserAccessLevels", userAccessLevel);
        }
    
        /// <summary>
        /// Adding an assignment row stages only that row. The entities it points to are inserted
        /// only if they are new objects attached to its navigation properties, because AddObject
        /// adds such detached related objects along with it.
        /// </summary>
        public void AddToUserRentalSiteAssignments(UserRentalSiteAssignment userRentalSiteAssignment)
        {
            base.AddObject("UserRentalSiteAssignments", userRentalSiteAssignment);
        }
    
        public void AddToOrderReceiptLogs(OrderReceiptLog orderReceiptLog)
        {
            base.AddObject("OrderReceiptLogs", orderReceiptLog);
        }
    
        public void AddToMobilityDeviceStyles(MobilityDeviceStyle mobilityDeviceStyle)
        {
            base.AddObject("MobilityDeviceStyles", mobilityDeviceStyle);
        }
    
        public void AddToLockOrderProcesses(LockOrderProcess lockOrderProcess)
        {
            base.AddObject("LockOrderProcesses", lockOrderProcess);
        }
    
        /// <summary>
        /// Staged rows are inserted in whatever order the context resolves at SaveChanges, not in
        /// the order the AddTo helpers were called.
        /// </summary>
        public void AddToQBBatchSyncDatas(QBBatchSyncData qBBatchSyncData)
        {
            base.AddObject("QBBatchSyncDatas", qBBatchSyncData);
        }
    
        public void AddToQBErrorLogs(QBErrorLog qBErrorLog)
        {
            base.AddObject("QBErrorLogs", qBErrorLog);
        }
    
        public void AddToQBOrderBalanceExchangeLogs(QBOrderBalanceExchangeLog qBOrderBalanceExchangeLog)
        {
            base.AddObject("QBOrderBalanceExchangeLogs", qBOrderBalanceExchangeLog);
        }
    
        /// <summary>
        /// The set name literal must be kept exactly as written, spelling included, because the
        /// lookup in the model is by this exact string.
        /// </summary>
        public void AddToInventoryWithEnventoryIDs(InventoryWithEnventoryID inventoryWithEnventoryID)
        {
            base.AddObject("InventoryWithEnventoryIDs", inventoryWithEnventoryID);
        }
    
        public void AddToInventoryNotes(InventoryNote inventoryNote)
        {
            base.AddObject("InventoryNotes", inventoryNote);
        }
    
        public void AddToAccessoryTypes(AccessoryType accessoryType)
        {
            base.AddObject("AccessoryTypes", accessoryType);
        }
    
        public void AddToCustomerShortInfoes(CustomerShortInfo customerShortInfo)
        {
            base.AddObject("CustomerShortInfoes", customerShortInfo);
        }
    
        public void AddToRefundTransactions(RefundTransaction refundTransaction)
        {
            base.AddObject("RefundTransactions", refundTransaction);
        }
    
        public void AddToOperatorSignOnFiles(OperatorSignOnFile operatorSignOnFile)
        {
            base.AddObject("OperatorSignOnFiles", operatorSignOnFile);
        }
    
        public void AddToSignOnFileLocations(SignOnFileLocation signOnFileLocation)
        {
            base.AddObject("SignOnFileLocations", signOnFileLocation);
        }
    
        public void AddToLocationReceiptTemplates(LocationReceiptTemplate locationReceiptTemplate)
        {
            base.AddObject("LocationReceiptTemplates", locationReceiptTemplate);
        }
    
        public void AddToReceiptTemplates(ReceiptTemplate receiptTemplate)
        {
            base.AddObject("ReceiptTemplates", receiptTemplate);
        }
    
        public void AddToCompanies(Company company)
        {
            base.AddObject("Companies", company);
        }
    
        public void AddToLocations(Location location)
        {
            base.AddObject("Locations", location);
        }
    
        public void AddToQBExchangeHistoryDatas(QBExchangeHistoryData qBExchangeHistoryData)
        {
            base.AddObject("QBExchangeHistoryDatas", qBExchangeHistoryData);
        }
    
        public void AddToAuthorizedPaymentProfiles(AuthorizedPaymentProfile authorizedPaymentProfile)
        {
            base.AddObject("AuthorizedPaymentProfiles", authorizedPaymentProfile);
        }
    
        public void AddToCustomerPickupLocations(CustomerPickupLocation customerPickupLocation)
        {
            base.AddObject("CustomerPickupLocations", customerPickupLocation);
        }
    
        public void AddToLocationCategories(LocationCategory locationCategory)
        {
            base.AddObject("LocationCategories", locationCategory);
        }
    
        public void AddToPromotions(Promotion promotion)
        {
            base.AddObject("Promotions", promotion);
        }
    
        public void AddToPickupInstructions(PickupInstruction pickupInstruction)
        {
            base.AddObject("PickupInstructions", pickupInstruction);
        }
    
        public void AddToDeviceProperties(DeviceProperty deviceProperty)
        {
            base.AddObject("DeviceProperties", deviceProperty);
        }
    
        public void AddToDevicePropertyOptions(DevicePropertyOption devicePropertyOption)
        {
            base.AddObject("DevicePropertyOptions", devicePropertyOption);
        }
    
        public void AddToComporAccountDetails(ComporAccountDetail comporAccountDetail)
        {
            base.AddObject("ComporAccountDetails", comporAccountDetail);
        }
    
        public void AddToPickupLocationConfigurations(PickupLocationConfiguration pickupLocationConfiguration)
        {
            base.AddObject("PickupLocationConfigurations", pickupLocationConfiguration);
        }
    
        /// <summary>
        /// Here the set name and the entity type name are the same string. The first argument is
        /// still the set name, so a rename of either one in the model must be checked against this
        /// literal.
        /// </summary>
        public void AddToBillingProfileDetails(BillingProfileDetails billingProfileDetails)
        {
            base.AddObject("BillingProfileDetails", billingProfileDetails);
        }
    
        public void AddToBillingProfilePriceDescriptions(BillingProfilePriceDescription billingProfilePriceDescription)
        {
            base.AddObject("BillingProfilePriceDescriptions", billingProfilePriceDescription);
        }
    
        public void AddToAccessoryTypeRestrictions(AccessoryTypeRestriction accessoryTypeRestriction)
        {
            base.AddObject("AccessoryTypeRestrictions", accessoryTypeRestriction);
        }
    
        public void AddToBillingProfiles(BillingProfile billingProfile)
        {
            base.AddObject("BillingProfiles", billingProfile);
        }
    
        public void AddToDestinationConfigurations(DestinationConfiguration destinationConfiguration)
        {
            base.AddObject("DestinationConfigurations", destinationConfiguration);
        }
    
        /// <summary>
        /// The parameter name casing has no effect. Only the set name literal and the runtime type
        /// of the object matter to AddObject.
        /// </summary>
        public void AddToLANVOLIOSettings(LANVOLIOSetting lanvoLioSetting)
        {
            base.AddObject("LANVOLIOSettings", lanvoLioSetting);
        }
    
        public void AddToCustomerDocuments(CustomerDocument customerDocument)
        {
            base.AddObject("CustomerDocuments", customerDocument);
        }
    
        public void AddToEquipmentReturnTimes(EquipmentReturnTime equipmentReturnTime)
        {
            base.AddObject("EquipmentReturnTimes", equipmentReturnTime);
        }
    
        public void AddToSameDayReservations(SameDayReservation sameDayReservation)
        {
            base.AddObject("SameDayReservations", sameDayReservation);
        }
    
        public void AddToCMSTemplates(CMSTemplate cMSTemplate)
        {
            base.AddObject("CMSTemplates", cMSTemplate);
        }
    
        public void AddToDeviceTypeTermConditions(DeviceTypeTermCondition deviceTypeTermCondition)
        {
            base.AddObject("DeviceTypeTermConditions", deviceTypeTermCondition);
        }
    
        public void AddToEquipmentOrderDeviceProperties(EquipmentOrderDeviceProperty equipmentOrderDeviceProperty)
        {
            base.AddObject("EquipmentOrderDeviceProperties", equipmentOrderDeviceProperty);
        }
    
        public void AddToVideoMasters(VideoMaster videoMaster)
        {
            base.AddObject("VideoMasters", videoMaster);
        }
    
        public void AddToDeviceVideoMappings(DeviceVideoMapping deviceVideoMapping)
        {
            base.AddObject("DeviceVideoMappings", deviceVideoMapping);
        }
    
        public void AddToGPSTrackingMasters(GPSTrackingMaster gPSTrackingMaster)
        {
            base.AddObject("GPSTrackingMasters", gPSTrackingMaster);
        }
    
        public void AddToDocumentVersionings(DocumentVersioning documentVersioning)
        {
            base.AddObject("DocumentVersionings", documentVersioning);
        }
    
        public void AddToDriverParentalLocationMappings(DriverParentalLocationMapping driverParentalLocationMapping)
        {
            base.AddObject("DriverParentalLocationMappings", driverParentalLocationMapping);
        }
    
        public void AddToLocationRestrictions(LocationRestriction locationRestriction)
        {
            base.AddObject("LocationRestrictions", locationRestriction);
        }
    
        public void AddToUsers(User user)
        {
            base.AddObject("Users", user);
        }
    
        public void AddToElectronicAttestations(ElectronicAttestation electronicAttestation)
        {
            base.AddObject("ElectronicAttestations", electronicAttestation);
        }
    
        public void AddToOperatorShortInfoes(OperatorShortInfo operatorShortInfo)
        {
            base.AddObject("OperatorShortInfoes", operatorShortInfo);
        }
    
        /// <summary>
        /// Unlike most neighbouring sets, this literal is singular. It has to stay exactly as the
        /// model declares it, or the lookup fails when the helper is called.
        /// </summary>
        public void AddToLog4NetLogger(Log4NetLogger log4NetLogger)
        {
            base.AddObject("Log4NetLogger", log4NetLogger);
        }
    
        public void AddToCustomerBlackListLogs(CustomerBlackListLog customerBlackListLog)
        {
            base.AddObject("CustomerBlackListLogs", customerBlackListLog);
        }
    
        public void AddToCompors(Compor compor)
        {
            base.AddObject("Compors", compor);
        }
    
        public void AddToMaintenanceForms(MaintenanceForm maintenanceForm)
        {
            base.AddObject("MaintenanceForms", maintenanceForm);
        }
    
        public void AddToMaintenanceFormColumns(MaintenanceFormColumn maintenanceFormColumn)
        {
            base.AddObject("MaintenanceFormColumns", maintenanceFormColumn);
        }
    
        public void AddToMaintenanceFormColumnDatas(MaintenanceFormColumnData maintenanceFormColumnData)
        {
            base.AddObject("MaintenanceFormColumnDatas", maintenanceFormColumnData);
        }
    
        public void AddToInventories(Inventory inventory)
        {
            base.AddObject("Inventories", inventory);
        }
    
        public void AddToEquipmentOrderDetails(EquipmentOrderDetail equipmentOrderDetail)
        {
            base.AddObject("EquipmentOrderDetails", equipmentOrderDetail);
        }
    
        public void AddToDeviceTypes(DeviceType deviceType)
        {
            base.AddObject("DeviceTypes", deviceType);
        }
    
        /// <summary>
        /// The @ prefix is needed because operator is a C# keyword. The value is an ordinary
        /// Operator entity staged like the others.
        /// </summary>
        public void AddToOperators(Operator @operator)
        {
            base.AddObject("Operators", @operator);
        }
    
        public void AddToShortenerURLs(ShortenerURL shortenerURL)
        {
            base.AddObject("ShortenerURLs", shortenerURL);
        }
    
        public void AddToUserAuthorizations(UserAuthorization userAuthorization)
        {
            base.AddObject("UserAuthorizations", userAuthorization);
        }
    
        public void AddToOccupants(Occupant occupant)
        {
            base.AddObject("Occupants", occupant);
        }
    
        public void AddToOrderNotificationLogs(OrderNotificationLog orderNotificationLog)
        {
            base.AddObject("OrderNotificationLogs", orderNotificationLog);
        }
    
        public void AddToSMSNotificationConfigurations(SMSNotificationConfiguration sMSNotificationConfiguration)
        {
            base.AddObject("SMSNotificationConfigurations", sMSNotificationConfiguration);
        }
    
        public void AddToOrderPrefixes(OrderPrefix orderPrefix)
        {
            base.AddObject("OrderPrefixes", orderPrefix);
        }
    
        public void AddToEquipmentOrders(EquipmentOrder equipmentOrder)
        {
            base.AddObject("EquipmentOrders", equipmentOrder);
        }
    
        public void AddToPushNotificationLogs(PushNotificationLog pushNotificationLog)
        {
            base.AddObject("PushNotificationLogs", pushNotificationLog);
        }
    
        public void AddToCustomers(Customer customer)
        {
            base.AddObject("Customers", customer);
        }
    
        public void AddToFCMTokens(FCMToken fCMToken)
        {
            base.AddObject("FCMTokens", fCMToken);
        }
    
        /// <summary>
        /// Builds one named ObjectParameter per argument and runs the GetPromotionDetail function
        /// import. The rows are materialized as PromotionDetail objects only while the returned
        /// ObjectResult is enumerated, and it can be enumerated only once.
        /// </summary>
        public ObjectResult<PromotionDetail> GetPromotionDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, ObjectParameter totalRecordCount)
        {
            // A null string still produces a parameter, typed as string with no value, so the
            // procedure receives an explicit NULL for Mode rather than the parameter being left
            // out of the call.
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            // Boxing a Nullable<int> that has a value yields a plain boxed int, so pageIndex 3
            // becomes a PageIndex parameter of type int with value 3, while a null pageIndex
            // becomes an int-typed parameter holding NULL.
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("PageIndex", pageIndex) :
                new ObjectParameter("PageIndex", typeof(int));
    
            // PageSize follows the same rule: pageSize 25 is sent as 25, and null is sent as a
            // typed NULL. No range check is made here, so zero or negative values reach the
            // procedure unchanged.
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));
    
            // SortBy and SortOrder are passed through as raw text. Whether a given value is
            // accepted is decided entirely by the procedure, not by this wrapper.
            var sortByParameter = sortBy != null ?
                new ObjectParameter("SortBy", sortBy) :
                new ObjectParameter("SortBy", typeof(string));
    
            var sortOrderParameter = sortOrder != null ?
                new ObjectParameter("SortOrder", sortOrder) :
                new ObjectParameter("SortOrder", typeof(string));
    
            // totalRecordCount is created and owned by the caller and goes into the call as is.
            // Output parameter values from a stored procedure are filled in only after the result
            // rows have been read to the end, so callers should enumerate the ObjectResult fully
            // before reading its Value.
            return base.ExecuteFunction<PromotionDetail>("GetPromotionDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Same parameter shape and null handling as GetPromotionDetail. Only the function import
        /// name and the row type LocationDetail differ, so a change to the shared paging parameters
        /// has to be made in each of these wrappers.
        /// </summary>
        public ObjectResult<LocationDetail> GetLocationDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, ObjectParameter totalRecordCount)
        {
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            // As with the other paged wrappers, a null pageIndex is sent as an int-typed NULL
            // instead of a default such as zero.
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
    
            // The returned ObjectResult streams rows from the open reader. Enumerating it a second
            // time throws, so callers that need the rows twice must copy them, for example with
            // ToList.
            return base.ExecuteFunction<LocationDetail>("GetLocationDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Extends the paged pattern with a free-text SearchText argument. The argument list given
        /// to ExecuteFunction adds that parameter before the caller's output parameter.
        /// </summary>
        public ObjectResult<AccountDetail> GetAccountDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, string searchText, ObjectParameter totalRecordCount)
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
    
            // A null searchText becomes a string-typed NULL. Any meaning of NULL versus a supplied
            // value, such as matching everything, is left to the procedure.
            var searchTextParameter = searchText != null ?
                new ObjectParameter("SearchText", searchText) :
                new ObjectParameter("SearchText", typeof(string));
    
            // Parameters are matched to the function import by the names given to each
            // ObjectParameter. Those names must match the import's parameter names in the model,
            // or the call fails at run time.
            return base.ExecuteFunction<AccountDetail>("GetAccountDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, searchTextParameter, totalRecordCount);
        }
    
        /// <summary>
        /// Report wrapper with two optional filters. Either may be omitted, and each missing one is
        /// sent as a typed NULL so the procedure still sees both parameters.
        /// </summary>
        public ObjectResult<CustomerReportDetail> rptCustomerReportDetail(Nullable<System.DateTime> createdDate, Nullable<int> locationID)
        {
            // A DateTime? with a value is boxed as a plain DateTime. For example, a value of
            // midnight on some day is sent with its time part intact, because no truncation to the
            // date happens here.
            var createdDateParameter = createdDate.HasValue ?
                new ObjectParameter("CreatedDate", createdDate) :
                new ObjectParameter("CreatedDate", typeof(System.DateTime));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            // Rows are materialized as CustomerReportDetail objects during enumeration, and the
            // database command is sent when ExecuteFunction is called.
            return base.ExecuteFunction<CustomerReportDetail>("rptCustomerReportDetail", createdDateParameter, locationIDParameter);
        }
    
        /// <summary>
        /// Takes a date range. The two bounds are handled independently, so a call with only
        /// fromDate sends ToDate as a DateTime-typed NULL.
        /// </summary>
        public ObjectResult<CustomerListReport> rptCustomerListReport(Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate)
        {
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            // No check is made that toDate is after fromDate. A reversed range is passed to the
            // procedure as given.
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            // Returns CustomerListReport rows with the usual single-pass enumeration rule of
            // ObjectResult.
            return base.ExecuteFunction<CustomerListReport>("rptCustomerListReport", fromDateParameter, toDateParameter);
        }
    
        /// <summary>
        /// Looks up receipt data by order and order item. Both IDs are long, so each missing value
        /// is sent as a long-typed NULL rather than an int.
        /// </summary>
        public ObjectResult<CompOrderReciept> CompOrderRecieptDetail(Nullable<long> orderID, Nullable<long> orderItemID)
        {
            var orderIDParameter = orderID.HasValue ?
                new ObjectParameter("OrderID", orderID) :
                new ObjectParameter("OrderID", typeof(long));
    
            var orderItemIDParameter = orderItemID.HasValue ?
                new ObjectParameter("OrderItemID", orderItemID) :
                new ObjectParameter("OrderItemID", typeof(long));
    
            // The function import name matches the method name exactly, including its spelling,
            // because the lookup is by this string.
            return base.ExecuteFunction<CompOrderReciept>("CompOrderRecieptDetail", orderIDParameter, orderItemIDParameter);
        }
    
        /// <summary>
        /// Same argument shape as CompOrderRecieptDetail. Only the function import and the
        /// CashOrderReciept row type differ.
        /// </summary>
        public ObjectResult<CashOrderReciept> CashOrderRecieptDetail(Nullable<long> orderID, Nullable<long> orderItemID)
        {
            var orderIDParameter = orderID.HasValue ?
                new ObjectParameter("OrderID", orderID) :
                new ObjectParameter("OrderID", typeof(long));
    
            var orderItemIDParameter = orderItemID.HasValue ?
                new ObjectParameter("OrderItemID", orderItemID) :
                new ObjectParameter("OrderItemID", typeof(long));
    
            // As with the other wrappers, nothing is read until the caller enumerates the result,
            // and it can be enumerated only once.
            return base.ExecuteFunction<CashOrderReciept>("CashOrderRecieptDetail", orderIDParameter, orderItemIDParameter);
        }
    
        /// <summary>
        /// Passes five optional filters to the availability procedure. The numeric IDs keep their
        /// own types: equipmentOrderDetailID is sent as long and the others as int.
        /// </summary>
        public ObjectResult<AvailDevice> GetAllAvailDeviceForLocation(Nullable<int> deviceTypeID, Nullable<int> rentalSiteLocationID, Nullable<long> equipmentOrderDetailID, Nullable<int> inventoryID, string styleName)
        {
            var deviceTypeIDParameter = deviceTypeID.HasValue ?
                new ObjectParameter("DeviceTypeID", deviceTypeID) :
                new ObjectParameter("DeviceTypeID", typeof(int));
    
            var rentalSiteLocationIDParameter = rentalSiteLocationID.HasValue ?
                new ObjectParameter("RentalSiteLocationID", rentalSiteLocationID) :
                new ObjectParameter("RentalSiteLocationID", typeof(int));
    
            var equipmentOrderDetailIDParameter = equipmentOrderDetailID.HasValue ?
                new ObjectParameter("EquipmentOrderDetailID", equipmentOrderDetailID) :
                new ObjectParameter("EquipmentOrderDetailID", typeof(long));
    
            var inventoryIDParameter = inventoryID.HasValue ?
                new ObjectParameter("InventoryID", inventoryID) :
                new ObjectParameter("InventoryID", typeof(int));
    
            // styleName is a string filter. Null becomes a string-typed NULL, and any other value,
            // including whitespace, is forwarded unchanged.
            var styleNameParameter = styleName != null ?
                new ObjectParameter("StyleName", styleName) :
                new ObjectParameter("StyleName", typeof(string));
    
            // The argument order here lists all five parameters. Binding to the import is by the
            // names given in each ObjectParameter, so those names must stay in step with the
            // model.
            return base.ExecuteFunction<AvailDevice>("GetAllAvailDeviceForLocation", deviceTypeIDParameter, rentalSiteLocationIDParameter, equipmentOrderDetailIDParameter, inventoryIDParameter, styleNameParameter);
        }
    
        /// <summary>
        /// Runs a single-flag procedure. A null updateCompOrderBalance is sent as a bool-typed
        /// NULL, which is a third state distinct from true and false.
        /// </summary>
        public ObjectResult<SetupQBDataForSync_Result> SetupQBDataForSync(Nullable<bool> updateCompOrderBalance)
        {
            var updateCompOrderBalanceParameter = updateCompOrderBalance.HasValue ?
                new ObjectParameter("UpdateCompOrderBalance", updateCompOrderBalance) :
                new ObjectParameter("UpdateCompOrderBalance", typeof(bool));
    
            // The rows come back as SetupQBDataForSync_Result objects. Any writes the procedure
            // performs happen when the command runs, not when the result is enumerated.
            return base.ExecuteFunction<SetupQBDataForSync_Result>("SetupQBDataForSync", updateCompOrderBalanceParameter);
        }
    
        /// <summary>
        /// Takes one optional long ID. Null is sent as a long-typed NULL, and the procedure decides
        /// what that returns.
        /// </summary>
        public ObjectResult<EquipmentOrderDetailForQB> GetEquipmentOrderDetailForQB(Nullable<long> equipmentOrderID)
        {
            var equipmentOrderIDParameter = equipmentOrderID.HasValue ?
                new ObjectParameter("EquipmentOrderID", equipmentOrderID) :
                new ObjectParameter("EquipmentOrderID", typeof(long));
    
            // Returns EquipmentOrderDetailForQB rows for single-pass enumeration.
            return base.ExecuteFunction<EquipmentOrderDetailForQB>("GetEquipmentOrderDetailForQB", equipmentOrderIDParameter);
        }
    
        /// <summary>
        /// Takes a location ID and an inventory ID, both int and each optional. The pair is sent as
        /// two named parameters in one call.
        /// </summary>
        public ObjectResult<DefaultDeviceAccessory> GetAccessibleDefaultDeviceAccessory(Nullable<int> locationID, Nullable<int> inventoryID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var inventoryIDParameter = inventoryID.HasValue ?
                new ObjectParameter("InventoryID", inventoryID) :
                new ObjectParameter("InventoryID", typeof(int));
    
            // Materializes DefaultDeviceAccessory rows as the caller enumerates the returned
            // ObjectResult.
            return base.ExecuteFunction<DefaultDeviceAccessory>("GetAccessibleDefaultDeviceAccessory", locationIDParameter, inventoryIDParameter);
        }
    
        /// <summary>
        /// Unlike the other wrappers, this calls the non-generic ExecuteFunction, which returns an
        /// int count of affected rows reported by the database. Callers get no result rows from it.
        /// </summary>
        public int PayorBilling(Nullable<bool> isTopSearch, string searchText, Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate, string locationIDs, Nullable<int> locationID)
        {
            // isTopSearch is tri-state once mapped: true, false or a bool-typed NULL when the
            // argument is null.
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
    
            // locationIDs is sent as one string parameter alongside the separate int locationID.
            // Its format is not parsed or checked here, so whatever text the caller builds reaches
            // the procedure unchanged.
            var locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));
    
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            // The returned int is the database's affected-row figure, not a count of matching
            // records, so it should not be used as a result count.
            return base.ExecuteFunction("PayorBilling", isTopSearchParameter, searchTextParameter, fromDateParameter, toDateParameter, locationIDsParameter, locationIDParameter);
        }
    
        /// <summary>
        /// Takes one optional long customer ID. A null ID is sent as a long-typed NULL.
        /// </summary>
        public ObjectResult<UsedCreditCardDetail> GetUsedCreditCardDetail(Nullable<long> customerID)
        {
            var customerIDParameter = customerID.HasValue ?
                new ObjectParameter("CustomerID", customerID) :
                new ObjectParameter("CustomerID", typeof(long));
    
            // Returns UsedCreditCardDetail rows, which are read from the database as the result is
            // enumerated.
            return base.ExecuteFunction<UsedCreditCardDetail>("GetUsedCreditCardDetail", customerIDParameter);
        }
    
        /// <summary>
        /// Passes a company ID and a decimal balance. A missing balance is sent as a decimal-typed
        /// NULL, not as zero, so the procedure can tell the two apart.
        /// </summary>
        public ObjectResult<UpdateCompOrderBalanceFromQB_Result> UpdateCompOrderBalanceFromQB(Nullable<long> companyID, Nullable<decimal> qBTotalBalance)
        {
            var companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(long));
    
            // A decimal value such as 1250.75 is boxed and sent as is. No rounding or scale
            // adjustment happens in this wrapper.
            var qBTotalBalanceParameter = qBTotalBalance.HasValue ?
                new ObjectParameter("QBTotalBalance", qBTotalBalance) :
                new ObjectParameter("QBTotalBalance", typeof(decimal));
    
            // The command runs when ExecuteFunction is called, and the rows come back as
            // UpdateCompOrderBalanceFromQB_Result objects.
            return base.ExecuteFunction<UpdateCompOrderBalanceFromQB_Result>("UpdateCompOrderBalanceFromQB", companyIDParameter, qBTotalBalanceParameter);
        }
    
        /// <summary>
        /// Report wrapper keyed by a single optional inventory ID, sent as an int or as an
        /// int-typed NULL.
        /// </summary>
        public ObjectResult<InventoryNoteRecord> rptInventoryNoteRecord(Nullable<int> inventoryID)
        {
            var inventoryIDParameter = inventoryID.HasValue ?
                new ObjectParameter("InventoryID", inventoryID) :
                new ObjectParameter("InventoryID", typeof(int));
    
            // Returns InventoryNoteRecord rows, subject to the single-enumeration rule of
            // ObjectResult.
            return base.ExecuteFunction<InventoryNoteRecord>("rptInventoryNoteRecord", inventoryIDParameter);
        }
    
        /// <summary>
        /// Same six-argument paged shape as GetPromotionDetail and GetLocationDetail, including the
        /// caller-owned output parameter passed through last.
        /// </summary>
        public ObjectResult<AccessoryTypeDetail> GetAccessoryTypeDetail(string mode, Nullable<int> pageIndex, Nullable<int> pageSize, string sortBy, string sortOrder, ObjectParameter totalRecordCount)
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
    
            // As in the other paged wrappers, read the output parameter's Value only after the
            // AccessoryTypeDetail rows have been fully enumerated.
            return base.ExecuteFunction<AccessoryTypeDetail>("GetAccessoryTypeDetail", modeParameter, pageIndexParameter, pageSizeParameter, sortByParameter, sortOrderParameter, totalRecordCount);
        }
    }
}
