/*
 * Gives each service operation name one string constant in a static class that holds no state.
 * Every field is a const, so its value is copied into each calling assembly at build time, and
 * changing a value means rebuilding those callers. Most values equal the field name or add a Get
 * prefix, but four differ more, as noted below. Many values match ServicesMapper method names,
 * though not all exactly.
 */
using System;

namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Has only const fields, so nothing needs initializing and no instance can be created.
    /// </summary>
    public static class APINameConstant
    {
        public const string BaseApi = "BaseApi";
        /// <summary>
        /// The field name and its value differ here, so searching for the value text will not find
        /// LocationWiseDevice by its name.
        /// </summary>
        public const string LocationWiseDevice = "GetRestrictedDeviceDetailByLocationID";
        public const string GetDeviceTypeByID = "GetDeviceTypeByID";
        public const string GetAllDeviceType = "GetAllDeviceType";
        /// <summary>
        /// The value adds a Get prefix to the field name, as do several fields below, so any text
        /// compared against it must include that prefix.
        /// </summary>
        public const string InventoryBYID = "GetInventoryBYID";
        /// <summary>
        /// Keeps the Get prefix, while RestrictedAccessoryByDeviceTypeID further down has none in
        /// its value.
        /// </summary>
        public const string RestrictedAccessoryByLocationID = "GetRestrictedAccessoryByLocationID";

        //operator
        public const string AllOperatorByCustomerID = "GetAllOperatorByCustomerID";
        /// <summary>
        /// Unlike the operator fields around it, this value has no Get prefix and equals the field
        /// name.
        /// </summary>
        public const string AllOperatorOccupantByCustomerID = "AllOperatorOccupantByCustomerID";
        public const string OperatorByID = "GetOperatorByID";

        //Payment Profile
        public const string AllPaymentProfileByCustomerID = "GetAllPaymentProfileByCustomerID";

        //Card Type
        public const string AllCardType = "GetAllCardType";

        //authorize payment
        public const string AuthorizePaymentRequest = "AuthorizePaymentRequest";

        //location
        public const string LocationByID = "GetLocationByID";

        //Destination
        public const string GetAllDestiantion = "GetAllDestiantion";

        //Type of Destination
        public const string GetAllTypeDestiantion = "GetAllTypeDestiantion";

        public const string GetAllState = "GetAllState";


        public const string LANVOLIOSettingByName = "LANVOLIOSettingByName";
        public const string GetEntityDefination = "GetEntityDefination";

        //payment method
        public const string AllPaymentMethodForCustomer = "GetAllPaymentMethodForCustomer";
        public const string AllPaymentMethodForCompany = "GetAllPaymentMethodForCompany";

        //order
        public const string SaveOrder = "SaveOrder";
        public const string SaveOrderList = "SaveOrderList";
        public const string SaveCompOrder = "SaveCompOrder";


        public const string IsOperatorHasSignOnLocation = "IsOperatorHasSignOnLocation";

        //register
        public const string CustomerByID = "GetCustomerByID";
        public const string CompanyByID = "GetCompanyByID";
        public const string ComporByID = "GetComporByID";
        public const string SaveCompany = "SaveCompany";
        public const string SaveCompor = "SaveCompor";
        public const string SaveOccupant = "SaveOccupant";
        public const string GetOccupantListByOperatorID = "GetOccupantListByOperatorID";
        public const string GetOccupantByID = "GetOccupantByID";
        public const string RemoveOccupantById = "RemoveOccupantById";
        public const string CheckOccupantRefrence = "CheckOccupantRefrence";
        public const string GetExistingOccupant = "GetExistingOccupant";
        public const string AddSearchedOccupant = "AddSearchedOccupant";
        public const string AddDefaultOccupant = "AddDefaultOccupant";

        /// <summary>
        /// The field name says DeviceType but the value drops Type, so the two strings cannot stand
        /// in for each other.
        /// </summary>
        public const string GetDeviceTypeByLocationID = "GetDeviceByLocationID";
        public const string DeviceStyleByIDs = "GetDeviceStyleByIDs";

        //Push Notification
        public const string PushNotification = "PushNotification";

        //login 
        public const string Login = "Login";
        public const string Logout = "Logout";

        public const string VerifyOTP = "VerifyOTP";
        public const string GenerateOTP = "GenerateOTP";
        public const string RetriveCellNumber = "RetriveCellNumber";

        public const string CompanyLogin = "CompanyLogin";

        public const string Registration = "Registration";
        public const string ChangePassword = "ChangePassword";

        public const string SaveOperator = "SaveOperator";
        public const string SaveCustomer = "SaveCustomer";

        public const string ValidateLicense = "ValidateLicense";

        public const string IsCustomerDuplicateEmail = "IsCustomerDuplicateEmail";

        //FCM token
        public const string AddUpdateFCMToken = "AddUpdateFCMToken";

        public const string IsDuplicateCustomerName = "IsDuplicateCustomerName";

        public const string GetAllCustomer = "GetAllCustomer";

        public const string CheckIsCustomerSecondOrder = "CheckIsCustomerSecondOrder";

        public const string UpdateBounceBack = "UpdateBounceBack";

        public const string GetCustomerPickupLocationByDestination = "GetCustomerPickupLocationByDestination";

        public const string GetRentalPrice = "GetRentalPrice";

        public const string GetRentalRatesByDeviceID = "GetRentalRatesByDeviceID";

        public const string GetPromotionDetailByLocationIDNCode = "GetPromotionDetailByLocationIDNCode";

        public const string GetAllCustomerBySearch = "GetAllCustomerBySearch";

        public const string GetAllCustomerShortDetailBySearch = "GetAllCustomerShortDetailBySearch";

        public const string IsCustomerBlackListed = "IsCustomerBlackListed";

        public const string GetOperatorBySearch = "GetOperatorBySearch";

        public const string GetInventoryDetailByInventoryID = "GetInventoryDetailByInventoryID";

        public const string GetPickupInstructionByLocationandDeviceTypeId = "GetPickupInstructionByLocationandDeviceTypeId";


        public const string GetPickupInstructionDetailByDeviceLocationAndPickupLocation = "GetPickupInstructionDetailByDeviceLocationAndPickupLocation";

        public const string GetDevicePropertyOptionsBy = "GetDevicePropertyOptionsBy";

        public const string GetBonusDayBillingProfileInfo = "GetBonusDayBillingProfileInfo";

        public const string ApplyBonus = "ApplyBonus";


        public const string GetExtensionDayBillingProfileInfo = "GetExtensionDayBillingProfileInfo";

        public const string ComporLogin = "ComporLogin";

        public const string GetComporAccountDetails = "GetComporAccountDetails";

        public const string ChangeComporPassword = "ChangeComporPassword";

        /// <summary>
        /// No Get prefix here, unlike RestrictedAccessoryByLocationID, whose value starts with Get.
        /// </summary>
        public const string RestrictedAccessoryByDeviceTypeID = "RestrictedAccessoryByDeviceTypeID";

        public const string GetDevicePropertyOptions = "GetDevicePropertyOptions";

        public const string GetCustomerAutoComplete = "GetCustomerAutoComplete";

        public const string GetBonusDayBillingProfileInfoList = "GetBonusDayBillingProfileInfoList";

        public const string GetRentalPriceList = "GetRentalPriceList";

        public const string DeleteAuthorizedPaymentProfile = "DeleteAuthorizedPaymentProfile";

        public const string GetDeviceTermNCondition = "GetDeviceTermNCondition";

        public const string GetRewardPolicy = "GetRewardPolicy";

        public const string OrderNotificationEmail = "OrderNotificationEmail";
        /// <summary>
        /// Differs from OrderNotificationEmail only by the Comp prefix, so a one-word slip selects
        /// the other value.
        /// </summary>
        public const string CompOrderNotificationEmail = "CompOrderNotificationEmail";

        public const string GetDeliveryFeeByLocationID = "GetDeliveryFeeByLocationID";

        /// <summary>
        /// The value keeps only GetSameDayReservation; the ByDay, DeviceId and LocationId parts of
        /// the field name are not in it.
        /// </summary>
        public const string GetSameDayReservationByDayDeviceIdAndLocationId = "GetSameDayReservation";

        /// <summary>
        /// The value ends at GetEquipmentReturnTime and leaves out the DeviceId and LocationId
        /// parts of the field name.
        /// </summary>
        public const string GetEquipmentReturnTimeByDeviceIdAndLocationId = "GetEquipmentReturnTime";

        public const string UpdateOperator = "UpdateOperator";

        public const string ValidateTemplateDetails = "ValidateTemplateDetails";

        public const string ValidateTemplate = "ValidateTemplate";

        public const string ResendDocusign = "ResendDocusign";

        public const string GetDeviceTrainingVideoAndData = "GetDeviceTrainingVideoAndData";

        public const string GetDeviceTrainingVideoAndDataForOperator = "GetDeviceTrainingVideoAndDataForOperator";

        public const string UpdateDeviceTrainingVideoAndDataForOperator = "UpdateDeviceTrainingVideoAndDataForOperator";

        //GPS Tracking
        public const string CheckDeviceTrackAUTH = "CheckDeviceTrackAUTH";

        /// <summary>
        /// Same text as ServicesMapper.CheckOrderById, which reads the request's GUID field as an
        /// integer order ID.
        /// </summary>
        public const string CheckOrderById = "CheckOrderById";

        public const string AddEditNewOperator = "AddEditNewOperator";

        public const string GetCustomerOrderHistory = "GetCustomerOrderHistory";

        public const string GetCompanyOrderHistoryById = "GetCompanyOrderHistoryById";

        public const string ReSendAttestation = "ReSendAttestation";

        public const string GetOrderDetailsByOrderID = "GetOrderDetailsByOrderID";

        public const string ValidateOrderTime = "ValidateOrderTime";

        public const string ValidateOrderListTime = "ValidateOrderListTime";

        public const string GetOrderBillingProfile = "GetOrderBillingProfile";

        public const string CancelOrderByOrderId = "CancelOrderByOrderId";

        public const string RentalAvaibility = "RentalAvaibility";

        public const string GetCustomerByEmail = "GetCustomerByEmail";
        public const string GetEmailByCustomerName = "GetEmailByCustomerName";
        public const string GetComporByEmail = "GetComporByEmail";

        public const string ExpireToken = "ExpireToken";

        public const string CheckToken = "CheckToken";

        public const string TinyUrl = "TinyUrl";

        /// <summary>
        /// Same text as ServicesMapper.SMSNotification, which takes no arguments and acts on the
        /// current clock time.
        /// </summary>
        public const string SMSNotification = "SMSNotification";

        /// <summary>
        /// The ServicesMapper method for this is GetAllPushNotificationList, which has a Get prefix
        /// that the value lacks.
        /// </summary>
        public const string AllPushNotificationList = "AllPushNotificationList";

        /// <summary>
        /// ServicesMapper names the matching method NotificationMarkAsRead, so this value and that
        /// method name differ in word order.
        /// </summary>
        public const string MarkNotificationAsRead = "MarkNotificationAsRead";

        /// <summary>
        /// Same text as ServicesMapper.GetBadgeCount, which returns the push-notification entity's
        /// badge count.
        /// </summary>
        public const string GetBadgeCount = "GetBadgeCount";

        /// <summary>
        /// Same text as the ServicesMapper method that passes the request straight to the
        /// order-notification entity.
        /// </summary>
        public const string ForwardExtendOrderURLToCompor = "ForwardExtendOrderURLToCompor";

        /// <summary>
        /// The ServicesMapper method is ImageUploadedForReturnedDevice, with Returned rather than
        /// Return, so the value does not equal that name.
        /// </summary>
        public const string ImageUploadedForReturnDevice = "ImageUploadedForReturnDevice";

        /// <summary>
        /// Same text as ServicesMapper.CheckForReturnDeviceImage, which returns false without a
        /// query for any order ID of zero or less.
        /// </summary>
        public const string CheckForReturnDeviceImage = "CheckForReturnDeviceImage";

        /// <summary>
        /// Clickatell is the SMS gateway; ServicesMapper.SendSms forwards a ClickatellRequest's
        /// key, numbers and text to CommonLogic.SendMessage.
        /// </summary>
        public const string Clickatell = "Clickatell";

        public const string GetSMSTimeConfiguration = "GetSMSTimeConfiguration";
        
        /// <summary>
        /// Same text as the ServicesMapper method, which sets the success status code whatever list
        /// the entity returns.
        /// </summary>
        public const string GetAllActiveOrderByCustomerID = "GetAllActiveOrderByCustomerID";

        /// <summary>
        /// For Equilment Issued
        /// </summary>
        public const string AddDeviceInventoryID = "AddDeviceInventoryID";

        public const string GetAppConfiguration = "GetAppConfiguration";

        public const string AppVersionValidate = "AppVersionValidate";

    }
}
