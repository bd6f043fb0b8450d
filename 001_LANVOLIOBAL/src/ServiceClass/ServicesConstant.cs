/*
 * Central store of the text carried by the service layer's responses: a status value, user-facing
 * messages for login, account, order, attestation, cancellation and refund outcomes, three numeric
 * status strings and some single-word labels. Every member is a public static string field on a
 * static class, so callers read them without an instance. The fields are not readonly, so an
 * assignment anywhere changes the value that every later reader in the process sees.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public static class ServicesConstant
    {
        /// <summary>
        /// A string, matching the string type of StatusCode on Response and ResponseObj, so it can
        /// be assigned there directly.
        /// </summary>
        public static string StatusCode = "OK";

        /// <summary>
        /// The ##CellNumber## token is part of the stored text and shows verbatim unless the real
        /// number is substituted before display.
        /// </summary>
        public static string MsgRetriveCellNumber = "This email address has the following cell phone number ##CellNumber##";
        public static string ComporIsInActive = "Unable to login at this time. Please contact customer service for assistance.";
        public static string TncAlreadySigned = "Terms And Conditions Already Signed";
        public static string NoRecord = "Record not found";
        public static string EmailNotRegistered = "Entered email address is not registered with us.";
        public static string CellNumberNotAvailabel = "Entered email address is not have any CellNumber associated.";
        public static string PlsChkCredential = "Please check your email or password.";
        public static string PlsChkOtp = "Please enter valid verification code ";
        /// <summary>
        /// Same text as ComporIsInActive, so a user sees one message whether the account is
        /// inactive or blacklisted and cannot tell the two cases apart.
        /// </summary>
        public static string CustomerIsBlackListed = "Unable to login at this time. Please contact customer service for assistance.";
        public static string WrongUser = "The email address entered is not the same as the primary order customer. Please enter the payor's account credentials to extend.";
        public static string CellNumberNotRegisterd = "The Cell Phone Number entered does not match our records.";
        public static string ExtendOrderPassed = "This order is not able to be extended. Please contact customer service or place a new order.";
        public static string MsgCustomerAlreadyExist = "The customer name (First Name + Middle Name + Last Name) already exists. Please try another one.";
        public static string MsgAccountAlreadyExist = "Account name is already exist, please try another one.";
        public static string MsgPONumberAlreadyExist = "PO Number is already exist, please try another one.";
        public static string MsgCompanyEmailExist = "Company Email is already exist.";
        public static string MsgCustomerEmailExist = "Email address is already exist.";
        public static string MsgCustomerCellNumberExist = "This cell phone number is already linked to an existing account.";
        public static string EnterCustomerName = "Please enter customer name.";
        public static string EnterPassword = "Please enter password.";
        public static string RecordSuccess = "Record inserted successfully.";
        public static string RecordUpdateSuccess = "Record updated successfully.";
        public static string SomeErrorOccure = "An error occured.";
        /// <summary>
        /// EmailNotRegistered and MsgNouseremailaddressExist cover no match for an email; this text
        /// covers two or more matches.
        /// </summary>
        public static string MsgToManyEmail = "More then one user with same email address is found, Please contact maintance team.";
        public static string MsgPasswordChangeSuccess = "Password changed successfully.";

        /// <summary>
        /// Ends without a period and points to credential details "below", so it reads as a header
        /// for output that follows it.
        /// </summary>
        public static string MsgNoUserExist = "There is no registered user found for below provided credential";
        public static string MsgNouseremailaddressExist = "There is no registered email address found for below provided credential.";
        /// <summary>
        /// Ends in a colon, so the found address is meant to follow it in the displayed text.
        /// </summary>
        public static string MsgFoundEmailAddress = "The following email address has been registered to this account :";
        public static string MsgCreditCardBalance = "Provided Credit Card is not valid or insufficient balance.";

        /// <summary>
        /// These three are the HTTP status codes 200 OK, 500 Internal Server Error and 401
        /// Unauthorized as strings, unlike the "OK" value in StatusCode.
        /// </summary>
        public static string SuccessForGPSTracking = "200";
        public static string ServerErrorForGPSTracking = "500";
        public static string UnauthorizedForGPSTracking = "401";
        public static string OrderIsUnPaid = "This order has not yet been processed. Please contact customer service for assistance at 1-555-010-0199.";
        /// <summary>
        /// The three "already signed" messages tell apart who signed first: the operator, the payor
        /// or comp recipient, or one person acting as both payor and operator.
        /// </summary>
        public static string AttestationAlreadySignedByOperator = "Operator has already signed the Attestation.";
        public static string RentalArrivalAlreadyPassed = "The Arrival Date/Time for your rental has already passed.";
        public static string AttestationAlreadySignedByRecepient = "Payor/Comp Recipient has already signed the Attestation.";
        public static string ResendAttestationSuccess = "Attestation has been successfully resent.";
        public static string OperatorAndPayorSame = "Payor/Operator has already signed the Attestation.";
        /// <summary>
        /// The plain version speaks to the customer directly; the MMS version names the payor or
        /// comp recipient as the one who must finish the primary order attestations.
        /// </summary>
        public static string CompleteElectronicAttestationToExtendOrder = "To extend your order, please first complete your training & attestations for your original order.";
        public static string CompleteElectronicAttestationToExtendOrderForMMS = "In order to process extension, the payor/comp recipient must first complete the primary order attestations.";
        public static string RentalIsNotAvailable = "The rental device selected is not available for the selected dates.";
        /// <summary>
        /// The two cancellation refusals differ only in whether online or same-day cancellation is
        /// blocked, and both give the same support contact.
        /// </summary>
        public static string CancellationNotAllowed = "Online order cancellation is not available for this location and device. Please contact customer service at rentals@rentalservice.example.";
        public static string SameDayCancellationNotAllowed = "Same day order cancellation is not available for this location and device. Please contact customer service at rentals@rentalservice.example.";
        public static string SuccessCancellation = "Your order has been cancelled successfully.";
        public static string SuccessVoid = "Your order has been voided successfully.";
        /// <summary>
        /// Unlike the sentences around them, these three values contain no spaces and act as
        /// labels: two for cash refund and void, one for a comp portal refund.
        /// </summary>
        public static string AutomatedCashRefund = "AutomatedCashPortalRefund";
        public static string AutomatedCashVoid = "AutomatedCashPortalVoid";
        public static string AutomatedCompPortalRefund = "AutomatedCompPortalRefund";
        /// <summary>
        /// The ##Cat## token shows verbatim unless it is replaced before display.
        /// </summary>
        public static string LicenseExpired = "Your Current License is expired for ##Cat##. Please upgrade to new one.";
        public static string AttestationCanNotSignedDuetocancelorder = "The order associated with this link has been cancelled.";
        public static string ReloadPage = "Another associate is currently working within the same page. Please try again shortly.";
        public static string ErrorAtRefund = "An error occurred during the refund process. Please try again.";
        /// <summary>
        /// The ##OrderId## token shows verbatim unless the order number is substituted first.
        /// </summary>
        public static string PaymentPanding = "Payment is not complete for OrderId : ##OrderId##.";
        public static string URLForwardedToCompor = "Thank You! Your request to extend this order has been sent.";
        public static string URLForwardedToComporError = "Error at URL forwarding to Compor.Please try after sometime";
        public static string DeviceAlreadyOccupied = "This device is already assigned to other order.Please Check the device number.";
    }
}
