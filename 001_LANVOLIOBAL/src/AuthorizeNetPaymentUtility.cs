/*
 * Wraps the Authorize.Net SDK for card checks, stored customer and payment profiles, charges,
 * voids and refunds, and turns each gateway result or exception into one of the small response
 * classes at the bottom of the file. Credentials and test/live switches are read from
 * configuration when an instance is created. Each public method opens a new gateway, through
 * OpenGateway for direct card and void requests or through OpenCustomerGateway for profile-based
 * requests. The usual sequence is to create a customer profile, add a payment profile to it, and
 * then authorize, charge, void or refund using the two returned IDs. Most methods catch exceptions
 * and report them in ErrorMessage with a fixed ResponseCode, but a few let them reach the caller.
 */
using AuthorizeNet;
using LANVOLIO.Utility;
using System;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class AuthorizeNetPaymentUtility
    {
        /// <summary>
        /// Read from configuration on each construction, so a config change takes effect for new
        /// instances only.
        /// </summary>
        private readonly string LOGIN_KEY = CommonLogic.GetConfigValue("AuthorizeNetLogin");
        private readonly string TRANSACTION_KEY = CommonLogic.GetConfigValue("AuthorizeNetTransactionKey");
        /// <summary>
        /// Any value other than "live" selects Test, compared after lowercasing, so "LIVE" gives
        /// Live and "prod" gives Test.
        /// </summary>
        private readonly ServiceMode AUTHORIZENET_SERVICEMODE_MODE = CommonLogic.GetConfigValue("AuthorizeNetServiceMode").ToLower() == "live" ? ServiceMode.Live : ServiceMode.Test;
        /// <summary>
        /// Same rule as the service mode, expressed as the boolean flag the card Gateway takes, so
        /// both gateways follow the same config key.
        /// </summary>
        private readonly bool TEST_MODE = CommonLogic.GetConfigValue("AuthorizeNetServiceMode").ToLower() == "live" ? false : true;
        /// <summary>
        /// Uses the same lowercase "live" comparison, but against its own config key.
        /// </summary>
        private readonly ValidationMode AUTHORIZENET_VALIDATION_MODE = CommonLogic.GetConfigValue("AuthorizeNetValidationMode").ToLower() == "live" ? ValidationMode.LiveMode : ValidationMode.TestMode;
        public static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Environment.MachineName);

        #region "Payment By Card Only"

        /// <summary>
        /// A fresh card gateway per call, built from this instance's credentials and TEST_MODE.
        /// </summary>
        private IGateway OpenGateway()
        {
            return new Gateway(LOGIN_KEY, TRANSACTION_KEY, TEST_MODE);
        }

        /// <summary>
        /// Sends an authorization for the amount and, if it is approved, immediately sends a void
        /// for it, which makes this a card check rather than a hold. Gateway declines and thrown
        /// exceptions both come back as IsSuccessfullyAuthorize false.
        /// </summary>
        public AuthorizeOnlyResponse AuthoriredCardOnly(string cardNumber, string expirationMonthAndYear, decimal amount, string description)
        {
            AuthorizeOnlyResponse response = new AuthorizeOnlyResponse();
            try
            {
                IGateway gw = OpenGateway();
                AuthorizationRequest authorize = new AuthorizationRequest(cardNumber, expirationMonthAndYear, amount, description, false);
                IGatewayResponse Response = gw.Send(authorize);
                if (Response.Approved)
                {                    
                     response.IsSuccessfullyAuthorize = true;
                    response.TransactionID = Response.TransactionID;
                    response.AuthCode = Response.AuthorizationCode;
                    response.TransactionaAmount = Response.Amount;
                    response.ResponseCode = Response.ResponseCode;
                    response.ErrorMessage = Response.Message;
                    // The void's own result is not inspected, and an exception thrown here lands
                    // in the catch below, which reports failure even though the authorization was
                    // approved.
                    VoidTransaction(Response.TransactionID);
                }
                else
                {
                    response.IsSuccessfullyAuthorize = false;
                    response.ResponseCode = Response.ResponseCode;
                    response.ErrorMessage = Response.Message;
                }
            }
            catch (Exception ex)
            {
                response.IsSuccessfullyAuthorize = false;
                // The fixed code "Capture Error" marks an exception rather than a gateway decline,
                // whose code would come from the response.
                response.ResponseCode = "Capture Error";
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        #region "Transaction Capture and Void"
        /// <summary>
        /// Sends a void for the transaction ID through the card gateway and discards the result, so
        /// callers learn nothing about approval, and exceptions propagate.
        /// </summary>
        public void VoidTransaction(string transactionID)
        {
            IGateway gw = OpenGateway();
            VoidRequest VoidPayment = new VoidRequest(transactionID);
            IGatewayResponse Response = gw.Send(VoidPayment);
        }
        
        #endregion
        #endregion
        #region "Customer Payment Profile"


        /// <summary>
        /// Profile operations use the ServiceMode enum rather than the boolean test flag, and both
        /// come from the same config value.
        /// </summary>
        private ICustomerGateway OpenCustomerGateway()
        {
            ICustomerGateway customerGateway = new CustomerGateway(LOGIN_KEY, TRANSACTION_KEY, AUTHORIZENET_SERVICEMODE_MODE, null);

            return customerGateway;
        }


        /// <summary>
        /// CreateCustomer takes only an email and a description, so the merchant's customerID is
        /// set afterwards and pushed with a second UpdateCustomer call. ProfileID is filled only
        /// when both calls succeed; otherwise ErrorMessage carries the exception text.
        /// </summary>
        public CustomerProfileResponse CreateCustomerProfile(string customerID, string email, string description)
        {            
            CustomerProfileResponse response = new CustomerProfileResponse();
            try
            {
                ICustomerGateway customerGateway = OpenCustomerGateway();
                Customer customer = customerGateway.CreateCustomer(email, description);
                customer.ID = customerID;
                customerGateway.UpdateCustomer(customer);
                response.IsSuccessfullyAdded = true;
                response.ProfileID = customer.ProfileID;
            }
            catch (Exception ex)
            {
                response.IsSuccessfullyAdded = false;
                response.ErrorMessage = ex.Message;
            }
            return response;
            
        }
        /// <summary>
        /// Returns nothing and swallows every exception, so a caller cannot tell whether the update
        /// happened. A null or empty ID, or a profile that GetCustomer returns as null, is skipped
        /// without any call to UpdateCustomer.
        /// </summary>
        public void UpdateCustomerProfile(string customerProfileID, string email, string description)
        {
            if (!string.IsNullOrEmpty(customerProfileID))
            {
                CustomerProfileResponse response = new CustomerProfileResponse();
                try
                {
                    ICustomerGateway customerGateway = OpenCustomerGateway();
                    Customer customer = customerGateway.GetCustomer(customerProfileID);
                    if (customer != null)
                    {
                        customer.Email = email;
                        customer.Description = description;
                        customerGateway.UpdateCustomer(customer);
                    }

                }
                catch (Exception)
                {

                }

            }
        }
        /// <summary>
        /// Adds a card to an existing customer profile and returns the new payment profile ID and
        /// the card number the gateway stores for it. On any failure after the card was added, it
        /// deletes that payment profile so that no partial profile is left behind.
        /// </summary>
        public CustomerPaymentProfileResponse CreatePaymentProfileByCustomerProfile(string profileID, string cardNumber, int expMonth,
            int expYear, string cardCodeNumber, Address billAddress) // use Address billAddress for billing address
        {
            CustomerPaymentProfileResponse response = new CustomerPaymentProfileResponse();

            //First Add the Payment Profile
            string paymentProfileID = string.Empty;

             // Opened outside the try so the catch block can still use it for the cleanup delete.
             ICustomerGateway customerGateway = OpenCustomerGateway();
            try
            {

                
                paymentProfileID = customerGateway.AddCreditCard(profileID, cardNumber, expMonth, expYear, cardCodeNumber, billAddress);
                response.IsSuccessfullyAdded = true;
                response.PaymentProfileID = paymentProfileID;
                // Re-reads the customer because AddCreditCard returns only the ID. If GetCustomer
                // returns null, the resulting exception sends control to the catch, which deletes
                // the just-added profile.
                Customer customer = customerGateway.GetCustomer(profileID);
                if (customer.PaymentProfiles != null && customer.PaymentProfiles.Count > 0)
                {
                    // Picks the payment profile whose ID matches the one just created. If none
                    // matches, LastFourDigit stays null while the response still reports success.
                    var objPaymentProfile = customer.PaymentProfiles.Where(x => x.ProfileID == paymentProfileID).FirstOrDefault();
                    if (objPaymentProfile != null)
                    {
                        response.LastFourDigit = objPaymentProfile.CardNumber;
                    }
                }

                return response;



            }
            catch (Exception ex)
            {
                // Runs only when AddCreditCard succeeded. If this delete throws, the exception
                // leaves the method instead of producing a response.
                if (paymentProfileID != string.Empty)
                {
                    customerGateway.DeletePaymentProfile(profileID, paymentProfileID);
                }
                response.IsSuccessfullyAdded = false;
                response.ErrorMessage = ex.Message;
                return response;
            }
        }

        /// <summary>
        /// Opens the gateway before checking its inputs. It returns false only when either ID is
        /// exactly the empty string, since null passes the check, and true means the delete was
        /// sent without throwing, not that it was confirmed.
        /// </summary>
        public bool DeletePaymentProfile(string customerProfileID,string paymentProfileID)
        {
             ICustomerGateway customerGateway = OpenCustomerGateway();
            if (customerProfileID != string.Empty && paymentProfileID != string.Empty)
            {
                customerGateway.DeletePaymentProfile(customerProfileID, paymentProfileID); // customerProfileID and paymentProfileID were retrieved before
                return true;
            }
            return false;
        }
       
        /// <summary>
        /// Null means either that no profile was returned or that any exception occurred; the two
        /// cases are not told apart.
        /// </summary>
        public Customer GetCustomerProfileByProfileID(string profileID)
        {

            try
            {
                ICustomerGateway customerGateway = OpenCustomerGateway();
                return customerGateway.GetCustomer(profileID);
            }
            catch (Exception )
            {
                return null;
            }


        }

        /// <summary>
        /// No exception handling, so gateway errors reach the caller.
        /// </summary>
        public string[] GetCustomerIDs()
        {
            ICustomerGateway customerGateway = OpenCustomerGateway();
            return customerGateway.GetCustomerIDs();
        }

        /// <summary>
        /// Authorizes and captures in one request against a stored payment profile, with orderID
        /// sent as the invoice number. An empty shipping profile ID is passed, so no shipping
        /// profile is chosen.
        /// </summary>
        public CapturePaymentProfileResponse CaptureAmountByPaymentProfileID(string profileID, string paymentProfileID,
            string orderID, decimal orderAmount)
        {
            CapturePaymentProfileResponse response = new CapturePaymentProfileResponse();
            try
            {
                ICustomerGateway customerGateway = OpenCustomerGateway();
                Order order = new Order(profileID, paymentProfileID, string.Empty); // Can also set the shipping profile ID, this is for in case there are more than one, but only one can be set as the default. 
                order.InvoiceNumber = orderID; // any other parameters that you want to set, such as the total
                order.Amount = orderAmount;
                IGatewayResponse Response = customerGateway.AuthorizeAndCapture(order);
                if (Response.Approved)
                {
                    response.IsSuccessfullyCapture = true; 
                    response.TransactionID = Response.TransactionID;
                    response.AuthCode = Response.AuthorizationCode;
                    response.TransactionaAmount = Response.Amount;
                    response.ResponseCode = Response.ResponseCode;
                    response.ErrorMessage = Response.Message;

                }
                else
                {
                    response.IsSuccessfullyCapture = false;                    
                    response.ResponseCode = Response.ResponseCode;
                    response.ErrorMessage = Response.Message;
                }
            }
            catch (Exception ex)
            {
                // An exception is reported as "Capture Error"; a decline keeps the gateway's own
                // response code and message.
                response.IsSuccessfullyCapture = false;
                response.ResponseCode = "Capture Error";
                response.ErrorMessage = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// Voids through the card gateway rather than the customer gateway, and reports the
        /// outcome. IsSuccessfullyCapture here means the void was approved.
        /// </summary>
        public VoidTrasactionResponse VoidPaymentTrasaction( string TransactionID)
        {
            VoidTrasactionResponse response = new VoidTrasactionResponse();
            try
            {
                IGateway gateway = OpenGateway();
                VoidRequest VoidPayment = new VoidRequest(TransactionID);
                IGatewayResponse Response = gateway.Send(VoidPayment);

                if (Response.Approved)
                {
                    response.IsSuccessfullyCapture = true; 
                    response.TransactionID = Response.TransactionID;
                    response.AuthCode = Response.AuthorizationCode;
                    response.ResponseCode = Response.ResponseCode;
                    response.ErrorMessage = Response.Message;

                }
                else
                {
                    response.IsSuccessfullyCapture = false;
                    response.ResponseCode = Response.ResponseCode;
                    response.ErrorMessage = Response.Message;
                }
            }
            catch (Exception ex)
            {
                response.IsSuccessfullyCapture = false;
                // The same fixed "Authorize Error" code used by AuthorizeAmountByPaymentProfileID,
                // so the code alone does not identify which operation failed.
                response.ResponseCode = "Authorize Error";
                response.ErrorMessage = ex.Message;
            }
            return response;
        }
        /// <summary>
        /// Authorizes a stored payment profile for orderAmount and voids any approval at once, like
        /// AuthoriredCardOnly, so it checks the profile without leaving a hold. No invoice number
        /// is set on this order.
        /// </summary>
        public AuthorizePaymentProfileResponse AuthorizeAmountByPaymentProfileID(string profileID, string paymentProfileID,
           string orderID, decimal orderAmount)
        {
            AuthorizePaymentProfileResponse response = new AuthorizePaymentProfileResponse();
            try
            {
                ICustomerGateway customerGateway = OpenCustomerGateway();
                Order order = new Order(profileID, paymentProfileID, string.Empty); // Can also set the shipping profile ID, this is for in case there are more than one, but only one can be set as the default. 
                order.Amount = orderAmount;
                IGatewayResponse response1 = customerGateway.Authorize(order);
                
                if (response1.Approved)
                {
                    // Voided before the response is filled, so if VoidTransaction throws, the
                    // catch reports failure even though the authorization was approved.
                    VoidTransaction(response1.TransactionID);
                    response.IsSuccessfullyCapture = true;
                    response.TransactionID = response1.TransactionID;
                    response.AuthCode = response1.AuthorizationCode;
                    response.TransactionaAmount = response1.Amount;
                    response.ResponseCode = response1.ResponseCode;
                    response.ErrorMessage = response1.Message;
                    
                }
                else
                {
                    response.IsSuccessfullyCapture = false;
                    response.ResponseCode = response1.ResponseCode;
                    response.ErrorMessage = response1.Message;
                }
            }
            catch (Exception ex)
            {
                response.IsSuccessfullyCapture = false;
                response.ResponseCode = "Authorize Error";
                response.ErrorMessage = ex.Message;
            }
            return response;


        }

        /// <summary>
        /// Voids through the customer gateway, passing transactionId in both transaction positions
        /// of the Void call. The result is discarded and exceptions propagate.
        /// </summary>
        public void VoidAuthorizePaymentProfileTransaction(string profileID, string paymentProfileId, string approvalCode, string transactionId)
        {
            ICustomerGateway customerGateway = OpenCustomerGateway();
            customerGateway.Void(profileID, paymentProfileId, transactionId, transactionId);
        }

        /// <summary>
        /// Refunds orderAmount against an earlier transaction on a stored payment profile, passing
        /// transactionId in both transaction positions of the Refund call. An approved refund sets
        /// IsSuccessfullyCapture true.
        /// </summary>
        public RefundPaymentProfileResponse RefundAmountByPaymentProfileID(string profileID, string paymentProfileID,
            string transactionId, decimal orderAmount)
        {
            RefundPaymentProfileResponse response = new RefundPaymentProfileResponse();
            try
            {
                ICustomerGateway customerGateway = OpenCustomerGateway();
                IGatewayResponse resRefund = customerGateway.Refund(profileID, paymentProfileID, transactionId, transactionId, orderAmount);
                if (resRefund.Approved)
                {
                    response.IsSuccessfullyCapture = true;
                    response.TransactionID = resRefund.TransactionID;
                    response.AuthCode = resRefund.AuthorizationCode;
                    response.TransactionaAmount = resRefund.Amount;
                    response.ResponseCode = resRefund.ResponseCode;
                    response.ErrorMessage = resRefund.Message;

                }
                else
                {
                    response.IsSuccessfullyCapture = false;
                    response.ResponseCode = resRefund.ResponseCode;
                    response.ErrorMessage = resRefund.Message;
                }
            }
            catch (Exception ex)
            {
                response.IsSuccessfullyCapture = false;
                response.ResponseCode = "Refund Error";
                response.ErrorMessage = ex.Message;
            }
            return response;
        }
        #endregion
    }

    #region "Response class for Authorized.net API"
    /// <summary>
    /// Result of CreateCustomerProfile; ProfileID is the gateway's customer profile ID, needed by
    /// every later profile call.
    /// </summary>
    public class CustomerProfileResponse
    {
        public bool IsSuccessfullyAdded { get; set; }
        public string ProfileID { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Result of CreatePaymentProfileByCustomerProfile; PaymentProfileID is null on failure.
    /// </summary>
    public class CustomerPaymentProfileResponse
    {
        public bool IsSuccessfullyAdded { get; set; }
        public string PaymentProfileID { get; set; }
        public string LastFourDigit { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Result of CaptureAmountByPaymentProfileID; on failure only ResponseCode and ErrorMessage are
    /// set, and TransactionaAmount stays 0.
    /// </summary>
    public class CapturePaymentProfileResponse
    {
        public bool IsSuccessfullyCapture { get; set; }
        public string TransactionID { get; set; }
        public string AuthCode { get; set; }
        public decimal TransactionaAmount { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Result of AuthorizeAmountByPaymentProfileID; despite the property name,
    /// IsSuccessfullyCapture means the authorization was approved.
    /// </summary>
    public class AuthorizePaymentProfileResponse
    {
        public bool IsSuccessfullyCapture { get; set; }
        public string TransactionID { get; set; }
        public string AuthCode { get; set; }
        public decimal TransactionaAmount { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
    }
    
    /// <summary>
    /// Result of VoidPaymentTrasaction; it has no amount field, since the void response amount is
    /// not copied.
    /// </summary>
    public class VoidTrasactionResponse
    {
        public bool IsSuccessfullyCapture { get; set; }
        public string TransactionID { get; set; }
        public string AuthCode { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
    }
    /// <summary>
    /// Result of AuthoriredCardOnly; TransactionID refers to an authorization that has already been
    /// voided.
    /// </summary>
    public class AuthorizeOnlyResponse
    {
        public bool IsSuccessfullyAuthorize { get; set; }
        public string TransactionID { get; set; }
        public string AuthCode { get; set; }
        public decimal TransactionaAmount { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
    }
    /// <summary>
    /// Result of RefundAmountByPaymentProfileID; TransactionID is the refund's own transaction, not
    /// the original.
    /// </summary>
    public class RefundPaymentProfileResponse
    {
        public bool IsSuccessfullyCapture { get; set; }
        public string TransactionID { get; set; }
        public string AuthCode { get; set; }
        public decimal TransactionaAmount { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
    }
    #endregion
}
