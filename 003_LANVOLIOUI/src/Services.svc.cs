/*
 * Exposes the operations behind IServices as thin pass-throughs: each operation builds a fresh
 * ServicesMapper, calls one method on it or on another business class, and returns that result
 * unchanged, with no logic, caching or error handling here. Arguments go through as received,
 * except where a request object is unpacked into separate values. The class has no fields, and the
 * PerCall instance mode makes WCF create a new Services object for each incoming call, so no state
 * passes between operations on this side. Where another class does the work, the discarded
 * ServicesMapper construction comes first, so its effects or exceptions happen before that class
 * is touched.
 */
using System.Collections.Generic;
using System.ServiceModel;
using LANVOLIO.BAL;
using LANVOLIO.BAL.ServiceClass;

namespace LANVOLIO.UI
{
    /// <summary>
    /// The mobile app's API: each operation hands its request to the ServicesMapper method (or the
    /// class) it fronts. A ServicesMapper is made inside each operation, as its constructor checks
    /// the token of the request; "new ServicesMapper();" alone makes that check for the operations
    /// served by another class.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class Services : IServices
    {
        /// <summary>
        /// Passes the location ID straight through to the mapper method of the same name, with no
        /// range or existence check here; what an unknown or zero ID yields is decided by
        /// ServicesMapper.
        /// </summary>
        public ListDeviceTypeResponse GetRestrictedDeviceDetailByLocationID(int locationid)
        {
            return new ServicesMapper().GetRestrictedDeviceDetailByLocationID(locationid);
        }

        public DeviceTypeResponse GetDeviceTypeByID(long deviceTypeID)
        {
            return new ServicesMapper().GetDeviceTypeByID(deviceTypeID);
        }

        public ListDeviceTypeResponse GetAllDeviceType()
        {
            return new ServicesMapper().GetAllDeviceType();
        }

        /// <summary>
        /// The mapper method keeps the uppercase "BYID" spelling of this operation, so a search for
        /// either name finds both ends of the call.
        /// </summary>
        public InventoryResponse GetInventoryBYID(int inventoryID)
        {
            return new ServicesMapper().GetInventoryBYID(inventoryID);
        }

        public ListAccessoryResponse GetRestrictedAccessoryByLocationID(int locationID)
        {
            return new ServicesMapper().GetRestrictedAccessoryByLocationID(locationID);
        }

        public ListOperatorResponse GetAllOperatorByCustomerID(long customerID)
        {
            return new ServicesMapper().GetAllOperatorByCustomerID(customerID);
        }

        /// <summary>
        /// The public operation drops the "Get" prefix, but it forwards to
        /// ServicesMapper.GetAllOperatorOccupantByCustomerID; renaming either side must keep this
        /// mapping in step.
        /// </summary>
        public ListOperatorResponse AllOperatorOccupantByCustomerID(OperatorOccupantRequest operatorOccupantRequest)
        {
            return new ServicesMapper().GetAllOperatorOccupantByCustomerID(operatorOccupantRequest);
        }

        public OperatorResponse GetOperatorByID(long operatorID)
        {
            return new ServicesMapper().GetOperatorByID(operatorID);
        }

        public ListAuthorizePaymentResponse GetAllPaymentProfileByCustomerID(long customerID)
        {
            return new ServicesMapper().GetAllPaymentProfileByCustomerID(customerID);
        }

        public ListCardTypeResponse GetAllCardType()
        {
            return new ServicesMapper().GetAllCardType();
        }

        /// <summary>
        /// Despite the operation and parameter names, the request goes to
        /// ServicesMapper.CreatePaymentProfile, so behaviour changes for payment authorization
        /// belong in that mapper method.
        /// </summary>
        public AuthorizePaymentResponse AuthorizePaymentRequest(AuthorizePaymentRequest request)
        {
            return new ServicesMapper().CreatePaymentProfile(request);
        }

        public LocationResponse GetLocationByID(int locationid)
        {
            return new ServicesMapper().GetLocationByID(locationid);
        }

        /// <summary>
        /// Both destination operations keep the "Destiantion" spelling of their mapper methods;
        /// this one calls GetAllDestiantion and the next calls GetAllTypeDestiantion, two separate
        /// mapper methods.
        /// </summary>
        public ListLocationResponse GetAllDestiantion()
        {
            return new ServicesMapper().GetAllDestiantion();
        }

        public ListLocationResponse GetAllTypeDestiantion()
        {
            return new ServicesMapper().GetAllTypeDestiantion();
        }

        public ListStateResponse GetAllState()
        {
            return new ServicesMapper().GetAllState();
        }

        public LANVOLIOSettingResponse LANVOLIOSettingByName(string name)
        {
            // The ServicesMapper is built only for its constructor and discarded; the setting
            // itself comes from LANVOLIOSettingMapper. Because the construction comes first, an
            // exception it throws stops the call before any setting is read.
            new ServicesMapper();
            return new LANVOLIOSettingMapper().GetLANVOLIOSettingValueByName(name);
        }

        public DefineOperatorOccupant GetEntityDefination()
        {
            // Same pattern as the setting lookup above: construct and drop a ServicesMapper, then
            // read the definition from a new LANVOLIOSettingMapper, which takes no arguments here.
            new ServicesMapper();
            return new LANVOLIOSettingMapper().GetEntityDefination();
        }

        public ListPaymentMethodResponse GetAllPaymentMethodForCustomer()
        {
            return new ServicesMapper().GetAllPaymentMethodForCustomer();
        }

        public ListPaymentMethodResponse GetAllPaymentMethodForCompany()
        {
            return new ServicesMapper().GetAllPaymentMethodForCompany();
        }

        /// <summary>
        /// A single order goes to SaveOrder, while SaveOrderList below hands the whole list to one
        /// mapper call and returns one EquipmentOrderResponse for all of it; how an empty or null
        /// list is treated is decided by the mapper.
        /// </summary>
        public EquipmentOrderResponse SaveOrder(EquipmentOrderRequest equipmentOrderRequest)
        {
            return new ServicesMapper().SaveOrder(equipmentOrderRequest);
        }

        public EquipmentOrderResponse SaveOrderList(List<EquipmentOrderRequest> equipmentOrderRequestList)
        {
            return new ServicesMapper().SaveOrderList(equipmentOrderRequestList);
        }

        /// <summary>
        /// The request type is CompEquipmentOrderRequest and the mapper method is SaveCompanyOrder;
        /// the public name uses the shorter "Comp" form.
        /// </summary>
        public EquipmentOrderResponse SaveCompOrder(CompEquipmentOrderRequest equipmentOrderRequest)
        {
            return new ServicesMapper().SaveCompanyOrder(equipmentOrderRequest);
        }

        public OperatorSignOnFileResponse IsOperatorHasSignOnLocation(OperatorSignOnFileRequest operatorSignOnFileRequest)
        {
            return new ServicesMapper().IsOperatorHasSignOnLocation(operatorSignOnFileRequest);
        }

        public CustomerResponse GetCustomerByID(long customerID)
        {
            return new ServicesMapper().GetCustomerByID(customerID);
        }

        public CompanyResponse GetCompanyByID(long companyID)
        {
            return new ServicesMapper().GetCompanyByID(companyID);
        }

        public ComporResponse GetComporByID(long comporID)
        {
            return new ServicesMapper().GetComporByID(comporID);
        }

        public CompanyResponse SaveCompany(CompanyRequest companyRequest)
        {
            return new ServicesMapper().SaveCompany(companyRequest);
        }

        public ComporResponse SaveCompor(ComporRequest comporRequest)
        {
            return new ServicesMapper().SaveCompor(comporRequest);
        }

        /// <summary>
        /// OccupantMapper is both the input and the output type here, and the object the mapper
        /// returns is what the caller receives.
        /// </summary>
        public OccupantMapper SaveOccupant(OccupantMapper occupantMapper)
        {
            return new ServicesMapper().SaveOccupant(occupantMapper);
        }

        public List<OccupantMapper> GetOccupantListByOperatorID(long OperatorID)
        {
            return new ServicesMapper().GetOccupantListByOperatorID(OperatorID);
        }

        public OccupantMapper GetOccupantByID(long OccupantID)
        {
            return new ServicesMapper().GetOccupantByID(OccupantID);
        }

        /// <summary>
        /// Forwards to ServicesMapper.RemoveOccupant and returns its long result unchanged; the
        /// meaning of that number is set by the mapper.
        /// </summary>
        public long RemoveOccupantById(long OccupantId)
        {
            return new ServicesMapper().RemoveOccupant(OccupantId);
        }

        public bool CheckOccupantRefrence(long OccupantId)
        {
            return new ServicesMapper().CheckOccupantRefrence(OccupantId);
        }

        /// <summary>
        /// Search criteria go to GetOccupantBySearch; the result is a plain List rather than one of
        /// the List...Response wrapper types used elsewhere in this class.
        /// </summary>
        public List<OccupantresponseSearch> GetExistingOccupant(SearchExistingOccupant searchExistingOccupant)
        {
            return new ServicesMapper().GetOccupantBySearch(searchExistingOccupant);
        }

        public void AddSearchedOccupant(OccupantresponseSearch occupantresponseSearch)
        {
            // No result is returned to the caller; anything AddSearchedOccupant produces is
            // discarded, so the caller only sees whether the call completed or raised a fault.
            new ServicesMapper().AddSearchedOccupant(occupantresponseSearch);
        }

        public SelectedOccupantList AddDefaultOccupant(long OperatorID)
        {
            return new ServicesMapper().AddDefaultOccupant(OperatorID);
        }

        public ListRestricatedDeviceResponse GetDeviceByLocationID(int locationID)
        {
            return new ServicesMapper().GetDeviceByLocationID(locationID);
        }

        public ListInventoryResponse GetDeviceStyleByIDs(DeviceStyleByIDsRequest getDeviceStyleByIDs)
        {
            return new ServicesMapper().GetDeviceStyleByIDs(getDeviceStyleByIDs);
        }

        public AuthenticationResponse Login(LoginRequest loginRequest)
        {
            // Login forwards to CustomerLogin; company and compor sign-ins have their own
            // operations below (CompanyLogin, ComporLogin), all sharing the LoginRequest type and
            // the AuthenticationResponse result.
            return new ServicesMapper().CustomerLogin(loginRequest);
        }

        public AuthenticationResponse Logout()
        {
            // Logout takes no arguments, so CustomerLogout receives nothing from this method;
            // anything it acts on has to come from the ServicesMapper instance itself.
            return new ServicesMapper().CustomerLogout();
        }

        public AuthenticationResponse VerifyOTP(ValidateOTP validateOTP)
        {
            // The mapper method is spelled VarifyOTP while the operation is VerifyOTP; the
            // ValidateOTP object passes through unchanged.
            return new ServicesMapper().VarifyOTP(validateOTP);
        }

        public AuthenticationResponse GenerateOTP(string CellNumber)
        {
            return new ServicesMapper().GenerateOTP(CellNumber);
        }

        public AuthenticationResponse RetriveCellNumber(string EmailAddress)
        {
            return new ServicesMapper().RetriveCellNumber(EmailAddress);
        }

        public AuthenticationResponse CompanyLogin(LoginRequest loginRequest)
        {
            return new ServicesMapper().CompanyLogin(loginRequest);
        }

        public RegistrationResponse Registration(RegistrationRequest registraionRequest)
        {
            return new ServicesMapper().Registration(registraionRequest);
        }

        public ChangePasswordResponse ChangePassword(ChangePasswordRequest changePasswordRequest)
        {
            return new ServicesMapper().ChangePassword(changePasswordRequest);
        }

        public OperatorResponse SaveOperator(OperatorRequest operatorRequest)
        {
            // SaveOperator forwards to SaveOtherOperator, which differs from AddEditNewOperator
            // further down even though both take an OperatorRequest.
            return new ServicesMapper().SaveOtherOperator(operatorRequest);
        }

        public CustomerResponse SaveCustomer(CustomerRequest customerRequest)
        {
            return new ServicesMapper().SaveCustomer(customerRequest);
        }

        public ValidateLicenseMapper ValidateLicense()
        {
            return new ServicesMapper().ValidateLicense();
        }

        public bool IsCustomerDuplicateEmail(string Email)
        {
            return new ServicesMapper().IsCustomerDuplicateEmail(Email);
        }

        public FCMTokenMapper AddUpdateFCMToken(FCMTokenMapper fCMTokenMapper)
        {
            new ServicesMapper();
            // The FCM token is saved through a new FCMTokenEntity, not the mapper; the preceding
            // ServicesMapper construction is kept solely for what its constructor does and must
            // stay before this line.
            return new FCMTokenEntity().AddUpdateToken(fCMTokenMapper);
        }

        public bool IsDuplicateCustomerName(DuplicateFirstNameLastNameRequest duplicateFirstNameLastNameRequest)
        {
            return new ServicesMapper().IsDuplicateCustomerName(duplicateFirstNameLastNameRequest);
        }

        public ListCustomerResponse GetAllCustomer()
        {
            return new ServicesMapper().GetAllCustomer();
        }

        public int CheckIsCustomerSecondOrder(long customerID)
        {
            return new ServicesMapper().CheckIsCustomerSecondOrder(customerID);
        }

        public void UpdateBounceBack(UpdateBounceBackRequest updateBounceBackRequest)
        {
            // Another void pass-through: UpdateBounceBack runs for its effects only, and the
            // caller gets no data back.
            new ServicesMapper().UpdateBounceBack(updateBounceBackRequest);
        }

        public ListCustomerPickupLocationResponse GetCustomerPickupLocationByDestination(CustomerPickupLocationRequest customerPickupLocationRequest)
        {
            // The request is unpacked into destinationID and deviceTypeID; the ServicesMapper is
            // constructed before these argument expressions are evaluated, so a null request
            // throws NullReferenceException only after that construction has run.
            return new ServicesMapper().GetCustomerPickupLocationByDestination(customerPickupLocationRequest.destinationID, customerPickupLocationRequest.deviceTypeID);
        }

        public BillingProfileResponse GetRentalPrice(RentalPriceRequest rentalPriceRequest)
        {
            return new ServicesMapper().GetRentalPrice(rentalPriceRequest);
        }

        public ListRentalRates GetRentalRatesByDeviceID(RentalListRequest rentalListRequest)
        {
            return new ServicesMapper().GetRentalRatesByDeviceID(rentalListRequest);
        }

        public PromoCodeResponse GetPromotionDetailByLocationIDNCode(PromoCodeRequest promoCodeRequest)
        {
            return new ServicesMapper().GetPromotionDetailByLocationIDNCode(promoCodeRequest);
        }

        public ListCustomerResponse GetAllCustomerBySearch(string searchText)
        {
            return new ServicesMapper().GetAllCustomerBySearch(searchText);
        }

        public ListCustomerFullNameAndIDResponse GetAllCustomerShortDetailBySearch(string searchText)
        {
            return new ServicesMapper().GetAllCustomerShortDetailBySearch(searchText);
        }

        public bool IsCustomerBlackListed(long CustomerID)
        {
            return new ServicesMapper().IsCustomerBlackListed(CustomerID);
        }

        public ListCustomerResponse GetOperatorBySearch(string searchText)
        {
            return new ServicesMapper().GetOperatorBySearch(searchText);
        }

        public ListInventoryResponse GetInventoryDetailByInventoryID(int inventoryID)
        {
            return new ServicesMapper().GetInventoryDetailByInventoryID(inventoryID);
        }

        public PickupInstructionResponse GetPickupInstructionByLocationandDeviceTypeId(PickupInstructionRequest pickupInstructionRequest)
        {
            return new ServicesMapper().GetPickupInstructionByLocationandDeviceTypeId(pickupInstructionRequest);
        }

        public PickupInstructionResponse GetPickupInstructionDetailByDeviceLocationAndPickupLocation(PickupInstructionRequest pickupInstructionRequest)
        {
            return new ServicesMapper().GetPickupInstructionDetailByDeviceLocationAndPickupLocation(pickupInstructionRequest);
        }

        public ListDevicePropertyOptionResponse GetDevicePropertyOptionsBy(long devicePropertyID)
        {
            return new ServicesMapper().GetDevicePropertyOptionsBy(devicePropertyID);
        }

        public BillingProfileResponse GetBonusDayBillingProfileInfo(RentalPriceRequest rentalPriceRequest)
        {
            // Bonus-day, extension-day and regular rental pricing each take the same
            // RentalPriceRequest but go to separate mapper methods, and the ...List variants below
            // return a List of BillingProfileResponse instead of one.
            return new ServicesMapper().GetBonusDayBillingProfileInfo(rentalPriceRequest);
        }

        public EquipmentOrderModelRequest ApplyBonus(EquipmentOrderModelRequest equipmentOrderModel)
        {
            // ApplyBonus returns an EquipmentOrderModelRequest, the same type it receives, so the
            // caller gets back the model as the mapper returns it.
            return new ServicesMapper().ApplyBonus(equipmentOrderModel);
        }

        public BillingProfileResponse GetExtensionDayBillingProfileInfo(RentalPriceRequest rentalPriceRequest)
        {
            return new ServicesMapper().GetExtensionDayBillingProfileInfo(rentalPriceRequest);
        }

        public AuthenticationResponse ComporLogin(LoginRequest loginRequest)
        {
            return new ServicesMapper().ComporLogin(loginRequest);
        }

        public ListComporAccountDetailResponse GetComporAccountDetails(long comporID)
        {
            return new ServicesMapper().GetComporAccountDetails(comporID);
        }

        public ChangeComporPasswordResponse ChangeComporPassword(ChangeComporPasswordRequest changeComporPasswordRequest)
        {
            return new ServicesMapper().ChangeComporPassword(changeComporPasswordRequest);
        }

        public ListAccessoryResponse RestrictedAccessoryByDeviceTypeID(AccessoryTypeRequest accessoryTypeRequest)
        {
            return new ServicesMapper().GetRestrictedAccessoryByDeviceTypeID(accessoryTypeRequest);
        }

        public ListDevicePropertyOptionResponse GetDevicePropertyOptions()
        {
            return new ServicesMapper().GetDevicePropertyOptions();
        }

        public List<BillingProfileResponse> GetBonusDayBillingProfileInfoList(RentalPriceRequest rentalPriceRequest)
        {
            return new ServicesMapper().GetBonusDayBillingProfileInfoList(rentalPriceRequest);
        }

        public List<BillingProfileResponse> GetRentalPriceList(RentalPriceRequest rentalPriceRequest)
        {
            return new ServicesMapper().GetRentalPriceList(rentalPriceRequest);
        }

        public Response DeleteAuthorizedPaymentProfile(DeleteCreditCardRequest deleteCreditCardRequest)
        {
            new ServicesMapper();
            // Deletion goes through AuthorizedPaymentProfileEntity with the profile ID and the
            // customer ID taken from the request; as with the pickup-location call, a null request
            // throws when these fields are read, after both constructions have run.
            return new AuthorizedPaymentProfileEntity().Delete(deleteCreditCardRequest.AuthorizedPaymentProfileID, deleteCreditCardRequest.CustomerID);
        }

        public ReceiptTemplateResponse GetDeviceTermNCondition(ReceiptTemplateRequest termNCreq)
        {
            return new ServicesMapper().GetDeviceTermNCondition(termNCreq);
        }

        public ReceiptTemplateResponse GetRewardPolicy()
        {
            return new ServicesMapper().GetRewardPolicy();
        }

        public void OrderNotificationEmail(OrderNotificationModel model)
        {
            // The mapper method is named OrderNotificationModel, the same as the parameter type;
            // it is called for its effects and nothing is returned, and the company variant below
            // follows the same shape.
            new ServicesMapper().OrderNotificationModel(model);
        }

        public void CompOrderNotificationEmail(CompOrderNotificationModel model)
        {
            new ServicesMapper().CompOrderNotificationModel(model);
        }

        public decimal GetDeliveryFeeByLocationID(int LocationID)
        {
            // Returns the decimal fee from GetDeliveryFeeByLocationModel as is; the location ID is
            // not checked here.
            return new ServicesMapper().GetDeliveryFeeByLocationModel(LocationID);
        }

        public SameDayReservationResponse GetSameDayReservation(SameDayReservationRequest sameDayReservationRequest)
        {
            return new ServicesMapper().GetSameDayReservationByDayDeviceIdAndLocationId(sameDayReservationRequest);
        }

        public EquipmentReturnTimeResponse GetEquipmentReturnTime(EquipmentReturnTimeRequest equipmentReturnTimeRequest)
        {
            return new ServicesMapper().GetEquipmentReturnTimeByDeviceIdAndLocationId(equipmentReturnTimeRequest);
        }

        public OperatorResponse UpdateOperator(UpdateOperator updateOperator)
        {
            // UpdateOperator unpacks only operatorID and emailAddress from the request object; the
            // ServicesMapper is constructed before these fields are read, so a null request throws
            // after that construction.
            return new ServicesMapper().UpdateOperator(updateOperator.operatorID, updateOperator.emailAddress);
        }

        public VideoVersioningMapper.DeviceTrainingAndVideoResponse GetDeviceTrainingVideoAndData(VideoVersioningMapper.DeviceTrainingAndVideoRequest deviceTrainingAndVideoRequest)
        {
            return new ServicesMapper().GetDeviceTrainingVideoAndData(deviceTrainingAndVideoRequest);
        }

        public VideoVersioningMapper.DeviceTrainingAndVideoResponse GetDeviceTrainingVideoAndDataForOperator(string OperatorGuid)
        {
            return new ServicesMapper().GetDeviceTrainingVideoAndDataForOperator(OperatorGuid);
        }

        public bool UpdateDeviceTrainingVideoAndDataForOperator(VideoVersioningMapper.UpdateAttestationRequest updateAttestationRequest)
        {
            // Returns the mapper's bool directly; the attestation request type is nested inside
            // VideoVersioningMapper, like the request and response types of the two training-video
            // reads above.
            return new ServicesMapper().UpdateDeviceTrainingVideoAndData(updateAttestationRequest);
        }

        public GPSTrackMapper.GPSTrackingAUTHResponse CheckDeviceTrackAUTH(GPSTrackMapper.GPSTrackingAUTHRequest gPSTrackingAUTHRequest)
        {
            return new ServicesMapper().CheckDeviceTrackAUTH(gPSTrackingAUTHRequest);
        }

        /// <summary>
        /// Uses the same GPSTrackingAUTHRequest and response types as CheckDeviceTrackAUTH but
        /// calls a different mapper method, CheckOrderById.
        /// </summary>
        public GPSTrackMapper.GPSTrackingAUTHResponse CheckOrderById(GPSTrackMapper.GPSTrackingAUTHRequest gPSTrackingAUTHRequest)
        {
            return new ServicesMapper().CheckOrderById(gPSTrackingAUTHRequest);
        }

        public OperatorResponse AddEditNewOperator(OperatorRequest operatorRequest)
        {
            return new ServicesMapper().AddEditNewOperator(operatorRequest);
        }

        public ListOrderHistory GetCustomerOrderHistory(long CustomerId)
        {
            return new ServicesMapper().GetCustomerOrderHistory(CustomerId);
        }

        public ListOrderHistory GetCompanyOrderHistoryById(int CompanyId)
        {
            return new ServicesMapper().GetCompanyOrderHistoryById(CompanyId);
        }

        public string ReSendAttestation(ResendAttestationMapper resendAttestationMapper)
        {
            return new ServicesMapper().ReSendAttestation(resendAttestationMapper);
        }

        public ProductDetailMapper GetOrderDetailsByOrderID(long OrderId)
        {
            // The public name says OrderID, the mapper method says Id; the long order ID passes
            // through unchanged.
            return new ServicesMapper().GetOrderDetailsById(OrderId);
        }

        public ValidateOrderTime ValidateOrderTime(ValidateOrderTime validateOrderTime)
        {
            return new ServicesMapper().ValidateOrderTime(validateOrderTime);
        }

        public List<ValidateOrderTime> ValidateOrderListTime(List<ValidateOrderTime> validateOrderTimes)
        {
            // The list variant hands the whole list to one mapper call and returns the list the
            // mapper gives back, mirroring the single-item ValidateOrderTime above, which returns
            // the same type it receives.
            return new ServicesMapper().ValidateOrderListTime(validateOrderTimes);
        }

        public GetOrderBillingProfileResponse GetOrderBillingProfile(GetOrderBillingProfileRequest getOrderBillingProfileRequest)
        {
            return new ServicesMapper().GetOrderBillingProfile(getOrderBillingProfileRequest);
        }

        public string CancelOrderByOrderId(CancelOrderModel cancelOrderModel)
        {
            // Returns the string from CancelOrderByOrderId unchanged; what that string holds on
            // success or failure is set by the mapper.
            return new ServicesMapper().CancelOrderByOrderId(cancelOrderModel);
        }

        public RentalAvaibilityResponse RentalAvaibility(RentalAvaibilityRequest rentalAvaibilityRequest)
        {
            return new ServicesMapper().RentalAvaibility(rentalAvaibilityRequest);
        }

        public ForgetPasswordResponse GetCustomerByEmail(string email)
        {
            return new ServicesMapper().GetCustomerByEmail(email);
        }

        public ForgetEmailResponse GetEmailByCustomerName(ForgetEmailRequest forgetEmailRequest)
        {
            return new ServicesMapper().GetEmailByCustomerName(forgetEmailRequest);
        }

        public ForgetComporPasswordResponse GetComporByEmail(string email)
        {
            return new ServicesMapper().GetComporByEmail(email);
        }

        public void ExpireToken()
        {
            // The mapper method is spelled Expiretoken; the call returns nothing to the caller.
            new ServicesMapper().Expiretoken();
        }

        public void CheckToken()
        {
            // Only the constructor runs and the object is dropped; the caller receives no value,
            // so the only observable outcomes are normal completion or a fault raised by that
            // construction.
            new ServicesMapper();
        }

        public void SMSNotification()
        {
            // Takes no input; SMSNotification runs for its effects only.
            new ServicesMapper().SMSNotification();
        }

        public PushNotificationMapper AllPushNotificationList()
        {
            return new ServicesMapper().GetAllPushNotificationList();
        }

        public Response MarkNotificationAsRead()
        {
            return new ServicesMapper().NotificationMarkAsRead();
        }

        public FCMTokenMapper GetBadgeCount()
        {
            return new ServicesMapper().GetBadgeCount();
        }

        public string ForwardExtendOrderURLToCompor(ComporExtendURLRequest comporExtendURLRequest)
        {
            return new ServicesMapper().ForwardExtendOrderURLToCompor(comporExtendURLRequest);
        }

        public Response ImageUploadedForReturnDevice(ReturnRenatalMapper returnRenatalMapper)
        {
            // Forwards to ImageUploadedForReturnedDevice; the ReturnRenatalMapper type name is
            // used as it stands.
            return new ServicesMapper().ImageUploadedForReturnedDevice(returnRenatalMapper);
        }

        public bool CheckForReturnDeviceImage(long OrderId)
        {
            return new ServicesMapper().CheckForReturnDeviceImage(OrderId);
        }

        public string Clickatell(ClickatellRequest clickatellRequest)
        {
            // Forwards the request to ServicesMapper.SendSms and returns its string result
            // unchanged.
            return new ServicesMapper().SendSms(clickatellRequest);
        }

        public ListGetAllActiveOrderMapper GetAllActiveOrderByCustomerID(long CustomerID)
        {
            return new ServicesMapper().GetAllActiveOrderByCustomerID(CustomerID);
        }

        public Response AddDeviceInventoryID(AddDeviceTypeInventoryID addDeviceTypeInventoryID)
        {
            return new ServicesMapper().AddDeviceInventoryID(addDeviceTypeInventoryID);
        }

        public AppConfigurationMapper GetAppConfiguration()
        {
            new ServicesMapper();
            // App configuration is read from a new AppConfigurationEntity; the discarded
            // ServicesMapper before it runs its constructor first, as in the other operations
            // served by other classes.
            return new AppConfigurationEntity().GetAppConfiguration();
        }

        public AppVersionValidation AppVersionValidate()
        {
            // AppVersionValidate takes no input, so anything it checks has to come from the
            // ServicesMapper instance rather than from this method.
            return new ServicesMapper().AppVersionValidate();
        }
    }
}
