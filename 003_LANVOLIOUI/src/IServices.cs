/*
 * Declares the web-HTTP service contract that a WCF host exposes, with one endpoint per method at
 * the address of its UriTemplate, relative to the service base. No WebInvoke sets Method, so every
 * operation answers only POST, even those that just read or take no input. Values named in a
 * template's query string are converted from text into the int, long or string parameter of the
 * same name. A remaining parameter is read from the request body. Because the body style is Bare,
 * that body is the object's own JSON with no wrapper, and the answer is written the same way,
 * while a void operation sends back an empty body. A Bare operation can have only one body
 * parameter, so adding a second non-query parameter stops the host from opening.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using LANVOLIO.BAL.ServiceClass;

namespace LANVOLIO.UI
{
    /// <summary>
    /// The REST API of the mobile app (Services.svc). Each operation is named as RestrictAPi and
    /// APINameConstant name it; its address is that name. A request object comes as the JSON body,
    /// single values as query string parameters, and the answer is JSON.
    /// </summary>
    [ServiceContract]
    public interface IServices
    {
        /// <summary>
        /// A request to GetRestrictedDeviceDetailByLocationID?locationid=7 calls the method with
        /// locationid 7; text that is not a 32-bit integer fails conversion before the method runs.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRestrictedDeviceDetailByLocationID?locationid={locationid}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListDeviceTypeResponse GetRestrictedDeviceDetailByLocationID(int locationid);

        /// <summary>
        /// deviceTypeID binds as a 64-bit long, so IDs above 2,147,483,647 pass here, though the
        /// int parameters of other operations would reject them.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceTypeByID?deviceTypeID={deviceTypeID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DeviceTypeResponse GetDeviceTypeByID(long deviceTypeID);

        /// <summary>
        /// Takes nothing from the URI or the body; the answer is a ListDeviceTypeResponse object
        /// written as JSON.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllDeviceType", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListDeviceTypeResponse GetAllDeviceType();

        /// <summary>
        /// WCF binds the value by matching the query name inventoryID to the parameter name, so
        /// renaming one without the other makes the contract fail when the host opens.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetInventoryBYID?inventoryID={inventoryID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        InventoryResponse GetInventoryBYID(int inventoryID);

        /// <summary>
        /// GetRestrictedAccessoryByLocationID?locationID=3 passes 3 as an int, and the answer is a
        /// ListAccessoryResponse JSON object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRestrictedAccessoryByLocationID?locationID={locationID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListAccessoryResponse GetRestrictedAccessoryByLocationID(int locationID);

        //operator
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllOperatorByCustomerID?customerID={customerID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListOperatorResponse GetAllOperatorByCustomerID(long customerID);

        /// <summary>
        /// The address has no query part, so the input comes only from the OperatorOccupantRequest
        /// object in the JSON body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AllOperatorOccupantByCustomerID", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListOperatorResponse AllOperatorOccupantByCustomerID(OperatorOccupantRequest operatorOccupantRequest);

        /// <summary>
        /// GetOperatorByID?operatorID=42 passes 42 as a long, and the answer is one
        /// OperatorResponse object rather than a list.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOperatorByID?operatorID={operatorID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        OperatorResponse GetOperatorByID(long operatorID);

        //Payment Profile
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllPaymentProfileByCustomerID?customerID={customerID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListAuthorizePaymentResponse GetAllPaymentProfileByCustomerID(long customerID);

        //Card Type
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllCardType", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListCardTypeResponse GetAllCardType();

        //authorize payment
        [OperationContract]
        [WebInvoke(UriTemplate = "AuthorizePaymentRequest", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AuthorizePaymentResponse AuthorizePaymentRequest(AuthorizePaymentRequest request);

        //location
        [OperationContract]
        [WebInvoke(UriTemplate = "GetLocationByID?locationid={locationid}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        LocationResponse GetLocationByID(int locationid);

        //Destination
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllDestiantion", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListLocationResponse GetAllDestiantion();

        //Type of Destination
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllTypeDestiantion", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListLocationResponse GetAllTypeDestiantion();

        /// <summary>
        /// Takes no input; the states come back inside a ListStateResponse object, not as a bare
        /// JSON array.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllState", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListStateResponse GetAllState();

        /// <summary>
        /// name binds as a string, so any text binds without conversion; characters such as &amp;
        /// or # must be percent-encoded, or the value is cut at them.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "LANVOLIOSettingByName?name={name}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        LANVOLIOSettingResponse LANVOLIOSettingByName(string name);

        /// <summary>
        /// Reads nothing from the URI or the body and answers with the JSON of a
        /// DefineOperatorOccupant object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetEntityDefination", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        DefineOperatorOccupant GetEntityDefination();

        //payment method
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllPaymentMethodForCustomer", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListPaymentMethodResponse GetAllPaymentMethodForCustomer();

        /// <summary>
        /// Has the same shape as GetAllPaymentMethodForCustomer just above, with no input and a
        /// ListPaymentMethodResponse answer, but at its own address.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllPaymentMethodForCompany", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListPaymentMethodResponse GetAllPaymentMethodForCompany();

        //order
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveOrder", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        EquipmentOrderResponse SaveOrder(EquipmentOrderRequest equipmentOrderRequest);

        /// <summary>
        /// The body is a JSON array of EquipmentOrderRequest objects, so two orders are sent as an
        /// array of two objects, and a single EquipmentOrderResponse answers for the whole array.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveOrderList", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        EquipmentOrderResponse SaveOrderList(List<EquipmentOrderRequest> equipmentOrderRequestList);

        /// <summary>
        /// Takes a CompEquipmentOrderRequest body instead of an EquipmentOrderRequest, but answers
        /// with the same EquipmentOrderResponse type as SaveOrder.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveCompOrder", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        EquipmentOrderResponse SaveCompOrder(CompEquipmentOrderRequest equipmentOrderRequest);

        /// <summary>
        /// The OperatorSignOnFileRequest object is the whole JSON body, and the answer is an
        /// OperatorSignOnFileResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "IsOperatorHasSignOnLocation", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        OperatorSignOnFileResponse IsOperatorHasSignOnLocation(OperatorSignOnFileRequest operatorSignOnFileRequest);

        //register
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCustomerByID?customerID={customerID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CustomerResponse GetCustomerByID(long customerID);

        /// <summary>
        /// companyID is a long here, while GetCompanyOrderHistoryById takes its CompanyId as an
        /// int, so the same number must fit in 32 bits there.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCompanyByID?companyID={companyID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CompanyResponse GetCompanyByID(long companyID);

        /// <summary>
        /// GetComporByID?comporID=5 passes 5 as a long, and the answer is a ComporResponse JSON
        /// object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetComporByID?comporID={comporID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ComporResponse GetComporByID(long comporID);

        /// <summary>
        /// A CompanyRequest body goes in and a CompanyResponse comes back; no ID travels in the
        /// URI.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveCompany", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CompanyResponse SaveCompany(CompanyRequest companyRequest);

        /// <summary>
        /// Takes a ComporRequest JSON body and answers with a ComporResponse, the same answer type
        /// as GetComporByID.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveCompor", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ComporResponse SaveCompor(ComporRequest comporRequest);

        /// <summary>
        /// OccupantMapper is both the body type and the answer type, so the answer comes back in
        /// the same JSON shape the client sent.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveOccupant", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        OccupantMapper SaveOccupant(OccupantMapper occupantMapper);

        /// <summary>
        /// Answers with a bare JSON array of OccupantMapper objects, not a wrapper object, so an
        /// empty list arrives as an empty array.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOccupantListByOperatorID?OperatorID={OperatorID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<OccupantMapper> GetOccupantListByOperatorID(long OperatorID);

        /// <summary>
        /// Answers with one OccupantMapper object, the element type of the array that
        /// GetOccupantListByOperatorID returns.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOccupantByID?OccupantID={OccupantID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        OccupantMapper GetOccupantByID(long OccupantID);

        /// <summary>
        /// The answer is a bare JSON number of type long, such as 15, not an object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "RemoveOccupantById?OccupantId={OccupantId}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        long RemoveOccupantById(long OccupantId);

        /// <summary>
        /// The answer is the bare JSON literal true or false.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckOccupantRefrence?OccupantId={OccupantId}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool CheckOccupantRefrence(long OccupantId);

        /// <summary>
        /// A SearchExistingOccupant body goes in, and a bare JSON array of OccupantresponseSearch
        /// comes out; its elements have the type that AddSearchedOccupant takes as its body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetExistingOccupant", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<OccupantresponseSearch> GetExistingOccupant(SearchExistingOccupant searchExistingOccupant);

        /// <summary>
        /// Returns void, so a success has an empty response body; the OccupantresponseSearch object
        /// is the whole JSON body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AddSearchedOccupant", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void AddSearchedOccupant(OccupantresponseSearch occupantresponseSearch);

        /// <summary>
        /// AddDefaultOccupant?OperatorID=9 passes 9 as a long with no body, and a
        /// SelectedOccupantList object comes back.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AddDefaultOccupant?OperatorID={OperatorID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        SelectedOccupantList AddDefaultOccupant(long OperatorID);

        /// <summary>
        /// locationID binds as an int; the answer type is ListRestricatedDeviceResponse, distinct
        /// from the ListDeviceTypeResponse that GetRestrictedDeviceDetailByLocationID returns.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceByLocationID?locationID={locationID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListRestricatedDeviceResponse GetDeviceByLocationID(int locationID);

        /// <summary>
        /// The input is a DeviceStyleByIDsRequest JSON body rather than query values, and the
        /// answer is a ListInventoryResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceStyleByIDs", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListInventoryResponse GetDeviceStyleByIDs(DeviceStyleByIDsRequest getDeviceStyleByIDs);

        //login
        [OperationContract]
        [WebInvoke(UriTemplate = "Login", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AuthenticationResponse Login(LoginRequest loginRequest);

        /// <summary>
        /// Takes no parameter, so anything it needs about the caller can only come from the request
        /// outside its parameters, such as the headers.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "Logout", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AuthenticationResponse Logout();

        /// <summary>
        /// Takes a ValidateOTP body and answers with an AuthenticationResponse, the same answer
        /// type as Login and GenerateOTP.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "VerifyOTP", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AuthenticationResponse VerifyOTP(ValidateOTP validateOTP);

        /// <summary>
        /// CellNumber binds as a string, so a value like 0712 keeps its leading zero, and no
        /// numeric check is made at binding.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GenerateOTP?CellNumber={CellNumber}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AuthenticationResponse GenerateOTP(string CellNumber);

        /// <summary>
        /// EmailAddress binds as percent-decoded text; an &amp; or # inside it must be encoded, or
        /// the value is cut at that character.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "RetriveCellNumber?EmailAddress={EmailAddress}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AuthenticationResponse RetriveCellNumber(string EmailAddress);

        /// <summary>
        /// Takes the same LoginRequest body as Login, but at its own address, and answers with an
        /// AuthenticationResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CompanyLogin", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AuthenticationResponse CompanyLogin(LoginRequest loginRequest);

        /// <summary>
        /// The JSON body is a RegistrationRequest object, and a RegistrationResponse object is
        /// returned.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "Registration", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        RegistrationResponse Registration(RegistrationRequest registraionRequest);

        /// <summary>
        /// Uses ChangePasswordRequest and ChangePasswordResponse; ChangeComporPassword has its own
        /// pair of types at a separate address.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ChangePassword", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ChangePasswordResponse ChangePassword(ChangePasswordRequest changePasswordRequest);

        /// <summary>
        /// Takes an OperatorRequest body and gives an OperatorResponse answer; AddEditNewOperator
        /// takes and returns the same two types at a different address.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveOperator", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        OperatorResponse SaveOperator(OperatorRequest operatorRequest);

        /// <summary>
        /// Takes a CustomerRequest body and answers with a CustomerResponse, the same answer type
        /// that GetCustomerByID returns.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SaveCustomer", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        CustomerResponse SaveCustomer(CustomerRequest customerRequest);

        /// <summary>
        /// Takes no input and answers with a ValidateLicenseMapper JSON object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ValidateLicense", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ValidateLicenseMapper ValidateLicense();

        /// <summary>
        /// Email binds as percent-decoded text, so %40 arrives as @; the answer is a bare true or
        /// false.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "IsCustomerDuplicateEmail?Email={Email}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool IsCustomerDuplicateEmail(string Email);

        //FCM token
        [OperationContract]
        [WebInvoke(UriTemplate = "AddUpdateFCMToken", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        FCMTokenMapper AddUpdateFCMToken(FCMTokenMapper fCMTokenMapper);

        /// <summary>
        /// Unlike IsCustomerDuplicateEmail, its input is a DuplicateFirstNameLastNameRequest JSON
        /// body rather than a query value; the answer is a bare boolean.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "IsDuplicateCustomerName", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool IsDuplicateCustomerName(DuplicateFirstNameLastNameRequest duplicateFirstNameLastNameRequest);

        /// <summary>
        /// Takes no input and answers with a ListCustomerResponse object, the same type that
        /// GetAllCustomerBySearch returns for a search text.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllCustomer", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListCustomerResponse GetAllCustomer();

        /// <summary>
        /// The answer is a bare JSON int, such as 1, rather than a boolean or an object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckIsCustomerSecondOrder?customerID={customerID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        int CheckIsCustomerSecondOrder(long customerID);

        /// <summary>
        /// Returns void, so the caller sees an empty body; the UpdateBounceBackRequest object is
        /// the whole request body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "UpdateBounceBack", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void UpdateBounceBack(UpdateBounceBackRequest updateBounceBackRequest);

        /// <summary>
        /// The CustomerPickupLocationRequest goes in the body, and the answer is a
        /// ListCustomerPickupLocationResponse object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCustomerPickupLocationByDestination", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListCustomerPickupLocationResponse GetCustomerPickupLocationByDestination(CustomerPickupLocationRequest customerPickupLocationRequest);

        /// <summary>
        /// Takes a RentalPriceRequest body and answers with a single BillingProfileResponse;
        /// GetRentalPriceList takes the same body type and answers with an array.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRentalPrice", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        BillingProfileResponse GetRentalPrice(RentalPriceRequest rentalPriceRequest);

        /// <summary>
        /// Takes a RentalListRequest body, and the answer is a ListRentalRates object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRentalRatesByDeviceID", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListRentalRates GetRentalRatesByDeviceID(RentalListRequest rentalListRequest);

        /// <summary>
        /// Takes a PromoCodeRequest body, and the answer is a PromoCodeResponse object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetPromotionDetailByLocationIDNCode", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PromoCodeResponse GetPromotionDetailByLocationIDNCode(PromoCodeRequest promoCodeRequest);

        /// <summary>
        /// searchText binds as decoded text, so a space can be sent as %20, while an &amp; or # in
        /// the search must be percent-encoded.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllCustomerBySearch?searchText={searchText}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListCustomerResponse GetAllCustomerBySearch(string searchText);

        /// <summary>
        /// Uses the same searchText query value as GetAllCustomerBySearch, but answers with a
        /// ListCustomerFullNameAndIDResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllCustomerShortDetailBySearch?searchText={searchText}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListCustomerFullNameAndIDResponse GetAllCustomerShortDetailBySearch(string searchText);

        /// <summary>
        /// CustomerID binds as a long, and the answer is a bare true or false.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "IsCustomerBlackListed?CustomerID={CustomerID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool IsCustomerBlackListed(long CustomerID);

        /// <summary>
        /// Takes a searchText query value and answers with a ListCustomerResponse, the same type
        /// that the customer searches return.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOperatorBySearch?searchText={searchText}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListCustomerResponse GetOperatorBySearch(string searchText);

        /// <summary>
        /// inventoryID binds as an int; GetInventoryBYID answers with one InventoryResponse, while
        /// this operation answers with a ListInventoryResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetInventoryDetailByInventoryID?inventoryID={inventoryID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListInventoryResponse GetInventoryDetailByInventoryID(int inventoryID);

        /// <summary>
        /// Takes a PickupInstructionRequest body and gives a PickupInstructionResponse answer; the
        /// next operation uses both types at another address.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetPickupInstructionByLocationandDeviceTypeId", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PickupInstructionResponse GetPickupInstructionByLocationandDeviceTypeId(PickupInstructionRequest pickupInstructionRequest);

        /// <summary>
        /// Takes the same PickupInstructionRequest body type as
        /// GetPickupInstructionByLocationandDeviceTypeId and answers with the same
        /// PickupInstructionResponse type.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetPickupInstructionDetailByDeviceLocationAndPickupLocation", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PickupInstructionResponse GetPickupInstructionDetailByDeviceLocationAndPickupLocation(PickupInstructionRequest pickupInstructionRequest);

        /// <summary>
        /// devicePropertyID binds as a long; GetDevicePropertyOptions returns the same
        /// ListDevicePropertyOptionResponse type without any input.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDevicePropertyOptionsBy?devicePropertyID={devicePropertyID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListDevicePropertyOptionResponse GetDevicePropertyOptionsBy(long devicePropertyID);

        /// <summary>
        /// Takes a RentalPriceRequest body and answers with one BillingProfileResponse;
        /// GetBonusDayBillingProfileInfoList takes the same body type and answers with an array.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetBonusDayBillingProfileInfo", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        BillingProfileResponse GetBonusDayBillingProfileInfo(RentalPriceRequest rentalPriceRequest);

        /// <summary>
        /// EquipmentOrderModelRequest is both the body type and the answer type, so the client
        /// receives an object in the shape it sent.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ApplyBonus", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        EquipmentOrderModelRequest ApplyBonus(EquipmentOrderModelRequest equipmentOrderModel);

        /// <summary>
        /// Uses the same body and answer types as GetBonusDayBillingProfileInfo and GetRentalPrice,
        /// at a separate address.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetExtensionDayBillingProfileInfo", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        BillingProfileResponse GetExtensionDayBillingProfileInfo(RentalPriceRequest rentalPriceRequest);

        /// <summary>
        /// Takes the LoginRequest body type shared with Login and CompanyLogin and answers with an
        /// AuthenticationResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ComporLogin", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AuthenticationResponse ComporLogin(LoginRequest loginRequest);

        /// <summary>
        /// comporID binds as a long, and the answer is a ListComporAccountDetailResponse object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetComporAccountDetails?comporID={comporID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListComporAccountDetailResponse GetComporAccountDetails(long comporID);

        /// <summary>
        /// Takes a ChangeComporPasswordRequest body and answers with a
        /// ChangeComporPasswordResponse, separate from the customer ChangePassword types.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ChangeComporPassword", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ChangeComporPasswordResponse ChangeComporPassword(ChangeComporPasswordRequest changeComporPasswordRequest);

        /// <summary>
        /// The input is an AccessoryTypeRequest JSON body rather than a query value, and the answer
        /// is a ListAccessoryResponse, as in GetRestrictedAccessoryByLocationID.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "RestrictedAccessoryByDeviceTypeID", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListAccessoryResponse RestrictedAccessoryByDeviceTypeID(AccessoryTypeRequest accessoryTypeRequest);

        /// <summary>
        /// Takes no input, unlike GetDevicePropertyOptionsBy, and answers with the same
        /// ListDevicePropertyOptionResponse type.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDevicePropertyOptions", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListDevicePropertyOptionResponse GetDevicePropertyOptions();

        /// <summary>
        /// Answers with a bare JSON array of BillingProfileResponse objects; it is the list form of
        /// GetBonusDayBillingProfileInfo and takes the same body type.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetBonusDayBillingProfileInfoList", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<BillingProfileResponse> GetBonusDayBillingProfileInfoList(RentalPriceRequest rentalPriceRequest);

        /// <summary>
        /// Answers a single RentalPriceRequest body with a bare JSON array of
        /// BillingProfileResponse objects rather than one object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRentalPriceList", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<BillingProfileResponse> GetRentalPriceList(RentalPriceRequest rentalPriceRequest);

        /// <summary>
        /// Takes a DeleteCreditCardRequest body and answers with the plain Response type, which
        /// MarkNotificationAsRead and ImageUploadedForReturnDevice also return.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "DeleteAuthorizedPaymentProfile", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Response DeleteAuthorizedPaymentProfile(DeleteCreditCardRequest deleteCreditCardRequest);

        /// <summary>
        /// Takes a ReceiptTemplateRequest body and answers with a ReceiptTemplateResponse, the type
        /// that GetRewardPolicy returns without any input.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceTermNCondition", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ReceiptTemplateResponse GetDeviceTermNCondition(ReceiptTemplateRequest termNCreq);

        /// <summary>
        /// Takes no input and answers with a ReceiptTemplateResponse object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetRewardPolicy", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ReceiptTemplateResponse GetRewardPolicy();

        /// <summary>
        /// Returns void, so a caller gets an empty body on success; the OrderNotificationModel
        /// object is the request body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "OrderNotificationEmail", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void OrderNotificationEmail(OrderNotificationModel model);

        /// <summary>
        /// Works like OrderNotificationEmail but takes a CompOrderNotificationModel body, and also
        /// sends back no answer body.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CompOrderNotificationEmail", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void CompOrderNotificationEmail(CompOrderNotificationModel model);

        /// <summary>
        /// LocationID binds as an int, and the answer is a bare JSON number of type decimal, such
        /// as 12.5.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeliveryFeeByLocationID?LocationID={LocationID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        decimal GetDeliveryFeeByLocationID(int LocationID);

        /// <summary>
        /// Takes a SameDayReservationRequest body and answers with a SameDayReservationResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetSameDayReservation", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        SameDayReservationResponse GetSameDayReservation(SameDayReservationRequest sameDayReservationRequest);

        /// <summary>
        /// Takes an EquipmentReturnTimeRequest body and answers with an
        /// EquipmentReturnTimeResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetEquipmentReturnTime", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        EquipmentReturnTimeResponse GetEquipmentReturnTime(EquipmentReturnTimeRequest equipmentReturnTimeRequest);

        /// <summary>
        /// The body type is UpdateOperator, which has the same name as this method, and the answer
        /// is an OperatorResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "UpdateOperator", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        OperatorResponse UpdateOperator(UpdateOperator updateOperator);

        /// <summary>
        /// The body and the answer use the types nested in VideoVersioningMapper,
        /// DeviceTrainingAndVideoRequest in and DeviceTrainingAndVideoResponse out.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceTrainingVideoAndData", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        VideoVersioningMapper.DeviceTrainingAndVideoResponse GetDeviceTrainingVideoAndData(VideoVersioningMapper.DeviceTrainingAndVideoRequest deviceTrainingAndVideoRequest);

        /// <summary>
        /// OperatorGuid is a string, not System.Guid, so any text binds and no GUID format is
        /// checked before the method runs.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetDeviceTrainingVideoAndDataForOperator?OperatorGuid={OperatorGuid}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        VideoVersioningMapper.DeviceTrainingAndVideoResponse GetDeviceTrainingVideoAndDataForOperator(string OperatorGuid);

        /// <summary>
        /// The body is a VideoVersioningMapper.UpdateAttestationRequest, and the answer is a bare
        /// true or false.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "UpdateDeviceTrainingVideoAndDataForOperator", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool UpdateDeviceTrainingVideoAndDataForOperator(VideoVersioningMapper.UpdateAttestationRequest updateAttestationRequest);

        //GPS Tracking
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckDeviceTrackAUTH", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GPSTrackMapper.GPSTrackingAUTHResponse CheckDeviceTrackAUTH(GPSTrackMapper.GPSTrackingAUTHRequest gPSTrackingAUTHRequest);

        /// <summary>
        /// Uses both types of CheckDeviceTrackAUTH, GPSTrackMapper.GPSTrackingAUTHRequest in and
        /// GPSTrackingAUTHResponse out, at its own address.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckOrderById", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GPSTrackMapper.GPSTrackingAUTHResponse CheckOrderById(GPSTrackMapper.GPSTrackingAUTHRequest gPSTrackingAUTHRequest);

        /// <summary>
        /// Takes the same OperatorRequest body and gives the same OperatorResponse answer as
        /// SaveOperator, at another address.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AddEditNewOperator", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        OperatorResponse AddEditNewOperator(OperatorRequest operatorRequest);

        /// <summary>
        /// CustomerId binds as a long, and the answer is a ListOrderHistory object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCustomerOrderHistory?CustomerId={CustomerId}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListOrderHistory GetCustomerOrderHistory(long CustomerId);

        /// <summary>
        /// CompanyId binds as an int here, so a value above 2,147,483,647 fails conversion, even
        /// though GetCompanyByID accepts a long.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCompanyOrderHistoryById?CompanyId={CompanyId}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListOrderHistory GetCompanyOrderHistoryById(int CompanyId);

        /// <summary>
        /// Takes a ResendAttestationMapper body; the answer is a bare JSON string in quotes, not an
        /// object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ReSendAttestation", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        string ReSendAttestation(ResendAttestationMapper resendAttestationMapper);

        /// <summary>
        /// OrderId binds as a long, and the answer is one ProductDetailMapper object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOrderDetailsByOrderID?OrderId={OrderId}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ProductDetailMapper GetOrderDetailsByOrderID(long OrderId);

        /// <summary>
        /// ValidateOrderTime is both the body type and the answer type, and that type has the same
        /// name as this method.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ValidateOrderTime", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ValidateOrderTime ValidateOrderTime(ValidateOrderTime validateOrderTime);

        /// <summary>
        /// This is the list form of ValidateOrderTime: a JSON array of ValidateOrderTime objects
        /// goes in, and a JSON array of the same type comes out.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ValidateOrderListTime", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        List<ValidateOrderTime> ValidateOrderListTime(List<ValidateOrderTime> validateOrderTimes);

        /// <summary>
        /// Takes a GetOrderBillingProfileRequest body and answers with a
        /// GetOrderBillingProfileResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetOrderBillingProfile", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        GetOrderBillingProfileResponse GetOrderBillingProfile(GetOrderBillingProfileRequest getOrderBillingProfileRequest);

        /// <summary>
        /// Takes a CancelOrderModel body, and the answer is a bare JSON string.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CancelOrderByOrderId", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        string CancelOrderByOrderId(CancelOrderModel cancelOrderModel);

        /// <summary>
        /// Takes a RentalAvaibilityRequest body and answers with a RentalAvaibilityResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "RentalAvaibility", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        RentalAvaibilityResponse RentalAvaibility(RentalAvaibilityRequest rentalAvaibilityRequest);

        /// <summary>
        /// email binds as percent-decoded text, and the answer is a ForgetPasswordResponse object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetCustomerByEmail?email={email}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ForgetPasswordResponse GetCustomerByEmail(string email);

        /// <summary>
        /// Takes a ForgetEmailRequest body and answers with a ForgetEmailResponse; unlike
        /// GetCustomerByEmail, its input is in the body, not the query.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetEmailByCustomerName", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ForgetEmailResponse GetEmailByCustomerName(ForgetEmailRequest forgetEmailRequest);

        /// <summary>
        /// Uses the same email query value as GetCustomerByEmail, but answers with a
        /// ForgetComporPasswordResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetComporByEmail?email={email}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ForgetComporPasswordResponse GetComporByEmail(string email);

        /// <summary>
        /// Has no parameter and a void answer, so anything it acts on must come from outside its
        /// parameters, and an empty body comes back.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ExpireToken", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void ExpireToken();

        /// <summary>
        /// Has the same shape as ExpireToken, with no parameters and an empty answer body, so a
        /// client learns its outcome only from the response status or headers.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckToken", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void CheckToken();

        /// <summary>
        /// Takes nothing and returns nothing through the contract, so a POST with an empty body is
        /// enough to call it.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "SMSNotification", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        void SMSNotification();

        /// <summary>
        /// Takes no input and answers with a PushNotificationMapper object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AllPushNotificationList", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        PushNotificationMapper AllPushNotificationList();

        /// <summary>
        /// Takes no input, so no ID goes through its parameters; it answers with the plain Response
        /// type.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "MarkNotificationAsRead", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Response MarkNotificationAsRead();

        /// <summary>
        /// Takes no input and answers with an FCMTokenMapper, the same type that AddUpdateFCMToken
        /// takes and returns.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetBadgeCount", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        FCMTokenMapper GetBadgeCount();

        /// <summary>
        /// Takes a ComporExtendURLRequest body, and the answer is a bare JSON string.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ForwardExtendOrderURLToCompor", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        string ForwardExtendOrderURLToCompor(ComporExtendURLRequest comporExtendURLRequest);

        /// <summary>
        /// Takes a ReturnRenatalMapper body, and the answer is the plain Response type.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "ImageUploadedForReturnDevice", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Response ImageUploadedForReturnDevice(ReturnRenatalMapper returnRenatalMapper);

        /// <summary>
        /// OrderId binds as a long, and the answer is a bare true or false.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "CheckForReturnDeviceImage?OrderId={OrderId}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        bool CheckForReturnDeviceImage(long OrderId);

        /// <summary>
        /// Takes a ClickatellRequest body, and the answer is a bare JSON string.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "Clickatell", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        string Clickatell(ClickatellRequest clickatellRequest);

        /// <summary>
        /// CustomerID binds as a long, and the answer is a ListGetAllActiveOrderMapper object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAllActiveOrderByCustomerID?CustomerID={CustomerID}", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        ListGetAllActiveOrderMapper GetAllActiveOrderByCustomerID(long CustomerID);

        /// <summary>
        /// For Equilment Issued
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AddDeviceInventoryID", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        Response AddDeviceInventoryID(AddDeviceTypeInventoryID addDeviceTypeInventoryID);

        /// <summary>
        /// Takes no input and answers with an AppConfigurationMapper object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "GetAppConfiguration", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AppConfigurationMapper GetAppConfiguration();

        /// <summary>
        /// Has no parameter, so any version it validates must reach it outside the contract's
        /// parameters, such as in the headers; it answers with an AppVersionValidation object.
        /// </summary>
        [OperationContract]
        [WebInvoke(UriTemplate = "AppVersionValidate", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
        AppVersionValidation AppVersionValidate();
    }
}
