/*
 * Maps web service calls onto the customer, operator, state and document entity classes and packs
 * their results into response objects. Constructing a ServicesMapper runs CheckUserToken against
 * the current WCF web request, so an instance method can only be reached after the app-version and
 * token checks pass. A failed check throws a WebFaultException, which becomes the HTTP status.
 * Responses follow one convention: ServicesConstant.StatusCode on success, and an empty StatusCode
 * plus a reason in Message on failure. Several methods catch exceptions into ErrorMessage instead
 * of rethrowing. Registration saves the customer before its operators and document, since both
 * need the new ID.
 */
using LANVOLIO.DAL;
using LANVOLIO.BAL.ServiceClass;
using System.ServiceModel.Web;
using log4net;
using System;
using System.Linq;
using System.Net;
using LANVOLIO.Utility;
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public partial class ServicesMapper
    {
        /// <summary>
        /// Every instance runs the request checks when it is built, so a failed check throws from
        /// the constructor and no method of that instance is ever called. This also ties the class
        /// to a live WCF web request, because WebOperationContext.Current is null outside one.
        /// </summary>
        public ServicesMapper()
        {
            CheckUserToken();
        }

        /// <summary>
        /// Reads the token, IosAppVersion and LoggedOn request headers into a HeaderMapper, using
        /// only the first value of each. A missing header gives an empty string, or 0 for LoggedOn.
        /// </summary>
        public LANVOLIO.BAL.ServiceClass.HeaderMapper GetHeaderValue()
        {
           
            WebHeaderCollection headers = WebOperationContext.Current.IncomingRequest.Headers;
            // GetValues returns null for an absent header, and the null checks turn that into the
            // defaults. LoggedOn goes through Convert.ToInt32, so a non-numeric value such as
            // "web" throws FormatException instead of giving 0. Because CheckUserToken calls this
            // from the constructor, that error surfaces while the instance is being built.
            HeaderMapper headerMapper = new HeaderMapper()
            {
                Token = headers.GetValues("token") != null && headers.GetValues("token").FirstOrDefault() != null ? Convert.ToString(headers.GetValues("token").FirstOrDefault()) : string.Empty,
                IosAppVersion = headers.GetValues("IosAppVersion") != null && headers.GetValues("IosAppVersion").FirstOrDefault() != null ? Convert.ToString(headers.GetValues("IosAppVersion").FirstOrDefault()) : string.Empty,
                Loggedon = headers.GetValues("LoggedOn") != null && headers.GetValues("LoggedOn").FirstOrDefault() != null ? Convert.ToInt32(headers.GetValues("LoggedOn").FirstOrDefault()) : 0,
            };
            return headerMapper;
        }

        /// <summary>
        /// Applies two gates to the current request in order. The app-version gate runs whenever a
        /// LoggedOn header is sent. The token gate runs for every operation not named in
        /// RestrictAPi. Either gate fails by throwing a WebFaultException, which WCF returns as the
        /// HTTP status with the message as the body.
        /// </summary>
        public void CheckUserToken()
        {
            IncomingWebRequestContext request = WebOperationContext.Current.IncomingRequest;
            // The value the dispatcher attached to the matched URI template is cast to string and
            // looked up in RestrictAPi. The cast throws if that value is of another type.
            string urlTemplatedMatchName= (string)request.UriTemplateMatch.Data;
            bool chkAPI = RestrictAPi().Contains(urlTemplatedMatchName);

            var headers = request.Headers;
            // The version gate runs only when LoggedOn is present; a request without it goes
            // straight to the token gate.
            if (headers.AllKeys.Contains("LoggedOn"))
            {
                var header = GetHeaderValue();
                // Rejects when LoggedOn is 3 and no IosAppVersion is sent, or when any
                // IosAppVersion is sent that is not exactly the minimumIOSVersion app setting. The
                // comparison is string equality, not an ordering. With the setting at "2.1", both
                // "2.0" and "2.2" are rejected and only "2.1" passes. A request with LoggedOn 1
                // and no version header passes. The setting must exist whenever a version header
                // is sent, because a missing key makes ToString throw.
                if ((Convert.ToInt32(header.Loggedon) == 3 && string.IsNullOrEmpty(header.IosAppVersion)) || (!string.IsNullOrEmpty(header.IosAppVersion) && header.IosAppVersion != System.Configuration.ConfigurationManager.AppSettings["minimumIOSVersion"].ToString()))
                {
                    // 401 Unauthorized tells the client to update, and the same status covers a
                    // LoggedOn 3 request that sends no version.
                    throw new WebFaultException<string>("There is newer version available for download!, Please update the app by visiting the store", HttpStatusCode.Unauthorized);
                }
            }
            // Operations named in RestrictAPi skip the token gate entirely, but they still go
            // through the version gate above.
            if(!chkAPI)
            {
                // Both token and LoggedOn must be present. Missing either one gives the same 422
                // as an expired token, so the client cannot tell the two cases apart from the
                // status alone.
                if (headers.AllKeys.Contains("token")
                    && headers.AllKeys.Contains("LoggedOn"))
                {
                    var ischecktoken = new UserAuthorizationEntity().checktoken();
                    // A true result from checktoken is treated as a rejected token and answered
                    // with 422; false lets the call through.
                    if (ischecktoken)
                    {
                        // 422 is the status for every token failure here, kept distinct from the
                        // 401 used by the version gate.
                        throw new WebFaultException<string>("Token is Expired", (HttpStatusCode)422);
                    }
                }
                else
                {
                    throw new WebFaultException<string>("Token is Expired", (HttpStatusCode)422);
                }
            }
           
        }

        /// <summary>
        /// Lists the operations that need no token. A name must match the template data string
        /// exactly, because List&lt;string&gt;.Contains uses case-sensitive ordinal equality. A new
        /// list is built on every call, and adding a name here opens that operation to calls
        /// without a token.
        /// </summary>
        public List<string> RestrictAPi()
        {
            return new List<string>
            {
                "GetURL",
                "GetAllDestiantion",
                "SaveCustomer",
                "Login",
                "CompanyLogin",
                "ComporLogin",
                "Registration",
                "GetCustomerByEmail",
                "GetAllState",
                "LANVOLIOSettingByName",
                "GetEmailByCustomerName",
                "GetDeviceTrainingVideoAndDataForOperator",
                "UpdateDeviceTrainingVideoAndDataForOperator",
                "GetComporByEmail",
                "ExpireToken",
                "SMSNotification",
                "ReSendAttestation",
                "ImageUploadedForReturnDevice",
                "CheckOrderById",
                "CheckForReturnDeviceImage",
                "CheckDeviceTrackAUTH",
                "Clickatell",
                "ForwardExtendOrderURLToCompor",
                "GenerateOTP",
                "VerifyOTP",
                "RetriveCellNumber",
                "AppVersionValidate"
            };

        }

        /// <summary>
        /// Passes 0 in the slot where SaveCustomer passes the ID of the record being edited, the
        /// same value Registration uses for a customer that has no ID yet.
        /// </summary>
        public bool IsCustomerDuplicateEmail(string Email)
        {
            CustomerEntity customerEntity = new CustomerEntity();
            return customerEntity.IsDuplicateEmail(Email, 0);
        }

        //ValiDateCustomerLicense
        public ValidateLicenseMapper ValidateLicense()
        {
            // No argument is passed, and the entity's result is returned unchanged.
            CustomerEntity customerEntity = new CustomerEntity();
            return customerEntity.ValiDateCustomerLicense();
        }

         /// <summary>
         /// Only the first and last name come from the request. The middle name is checked as an
         /// empty string, and the excluded ID is 0, the slot SaveCustomer fills with the ID being
         /// edited.
         /// </summary>
         public bool IsDuplicateCustomerName(DuplicateFirstNameLastNameRequest duplicateFirstNameLastNameRequest)
        {
            CustomerEntity customerEntity = new CustomerEntity();
            return customerEntity.IsDuplicateCustomerName(duplicateFirstNameLastNameRequest.FirstName,"", duplicateFirstNameLastNameRequest.LastName, 0);
        }


        /// <summary>
        /// Lists every customer with a full name that SetNameInFormate builds from the three name
        /// parts, alongside the separate parts, email and blacklist flag.
        /// </summary>
        public ListCustomerResponse GetAllCustomer()
        {
            List<LANVOLIO.DAL.Customer> list = new CustomerEntity().GetAllCustomer();
            ListCustomerResponse listCustomerResponse = new ListCustomerResponse();

            if (list != null && list.Count > 0)
            {
                List<CustomerResponse> customerListOut = new List<CustomerResponse>();
                foreach (var row in list)
                {
                    CustomerResponse customer = new CustomerResponse();

                    customer.CustomerID = row.ID;
                    customer.FullName = SetNameInFormate(row.FirstName, row.MiddleName, row.LastName);
                    customer.FirstName = row.FirstName;
                    customer.MiddleName = row.MiddleName;
                    customer.LastName = row.LastName;
                    customer.Email = row.EmailAddress;
                    // A null IsBlacklisted is reported as false, so a customer with no stored flag
                    // reads as not blacklisted.
                    customer.IsBlacklisted = row.IsBlacklisted.HasValue ? Convert.ToBoolean(row.IsBlacklisted) : false;
                    customerListOut.Add(customer);
                }
                listCustomerResponse.StatusCode = ServicesConstant.StatusCode;
                listCustomerResponse.Message = "";
                listCustomerResponse.listCustomer = customerListOut;
            }
            else
            {
                listCustomerResponse.StatusCode = string.Empty;
                listCustomerResponse.Message = ServicesConstant.NoRecord;
                // A null or empty result gives listCustomer null rather than an empty list, so
                // callers must handle null; the other list methods below do the same.
                listCustomerResponse.listCustomer = null;
            }

            return listCustomerResponse;
        }

        /// <summary>
        /// Uses the same envelope as GetAllCustomer, but the name comes pre-built as CustomerName
        /// from the search row. Only the search fields are filled, so first, middle, last name and
        /// email stay unset.
        /// </summary>
        public ListCustomerResponse GetAllCustomerBySearch(string searchText)
        {
            List<LANVOLIO.DAL.GetCustomerSearchDetail_Result> list = new CustomerEntity().GetAllCustomerBySearch(searchText);
            ListCustomerResponse listCustomerResponse = new ListCustomerResponse();

            if (list != null && list.Count > 0)
            {
                List<CustomerResponse> customerListOut = new List<CustomerResponse>();
                foreach (var row in list)
                {
                    CustomerResponse customer = new CustomerResponse();

                    customer.CustomerID = row.ID;
                    customer.FullName = row.CustomerName;
                    customer.BillAddress1 = row.BillAddress;
                    // BillAddress2 is filled from the row's ShipAddress, so clients of this search
                    // read the ship address in that field.
                    customer.BillAddress2 = row.ShipAddress;
                    customer.CellNumber = row.CellNumber;
                    customer.AlternateName = row.AlternateName;
                    customer.OperatorList = row.OperatorList;
                    customer.IsBlacklisted = row.IsBlacklisted.HasValue ? Convert.ToBoolean(row.IsBlacklisted) : false;
                    customerListOut.Add(customer);
                }
                listCustomerResponse.StatusCode = ServicesConstant.StatusCode;
                listCustomerResponse.Message = "";
                listCustomerResponse.listCustomer = customerListOut;
            }
            else
            {
                listCustomerResponse.StatusCode = string.Empty;
                listCustomerResponse.Message = ServicesConstant.NoRecord;
                listCustomerResponse.listCustomer = null;
            }

            return listCustomerResponse;
        }

        public ListCustomerFullNameAndIDResponse GetAllCustomerShortDetailBySearch(string searchText)
        {
            List<LANVOLIO.DAL.GetCustomerSearchShortDetail_Result> list = new CustomerEntity().GetAllCustomerSearchShortDetail(searchText);
            ListCustomerFullNameAndIDResponse listCustomerResponse = new ListCustomerFullNameAndIDResponse();

            if (list != null && list.Count > 0)
            {
                // Each search row is reduced to CID, FName and the blacklist flag, with a null
                // flag read as false.
                List<CustomerFullNameAndIDResponse> customerListOut = list.Select(customer => new CustomerFullNameAndIDResponse
                {
                    CID = customer.ID,
                    FName = customer.CustomerName,
                    IsBlacklisted = customer.IsBlacklisted.HasValue ? Convert.ToBoolean(customer.IsBlacklisted) : false
                }).ToList();
                listCustomerResponse.StatusCode = ServicesConstant.StatusCode;
                listCustomerResponse.Message = "";
                listCustomerResponse.listCustomer = customerListOut;
            }
            else
            {
                listCustomerResponse.StatusCode = string.Empty;
                listCustomerResponse.Message = ServicesConstant.NoRecord;
                listCustomerResponse.listCustomer = null;
            }

            return listCustomerResponse;
        }

        /// <summary>
        /// Delegates to CheckCustomerIsBlackListed with no handling of its own, so any exception
        /// reaches the caller.
        /// </summary>
        public bool IsCustomerBlackListed(long CustomerID)
        {
            return new CustomerEntity().CheckCustomerIsBlackListed(CustomerID);
        }

        /// <summary>
        /// Returns operators inside a ListCustomerResponse envelope. On success the matches go in
        /// listOperator, and listCustomer is not filled.
        /// </summary>
        public ListCustomerResponse GetOperatorBySearch(string searchText)
        {
            List<LANVOLIO.DAL.GetOperatorBySearch_Result> list = new OperatorEntity().GetOperatorBySearch(searchText);
            ListCustomerResponse listCustomerResponse = new ListCustomerResponse();

            if (list != null && list.Count > 0)
            {
                List<OperatorresponseSearch> operatorlist = new List<OperatorresponseSearch>();
                foreach (var row in list)
                {
                    OperatorresponseSearch op = new OperatorresponseSearch();
                    op.CellNumber = row.CellNumber;
                    op.CustomerName = row.CustomerName;
                    op.ID = row.ID;
                    op.OperatorName = row.OperatorName;
                    op.CellNumber = row.CellNumber;
                    operatorlist.Add(op);
                }
                listCustomerResponse.StatusCode = ServicesConstant.StatusCode;
                listCustomerResponse.Message = "";
                listCustomerResponse.listOperator = operatorlist;
            }
            else
            {
                listCustomerResponse.StatusCode = string.Empty;
                listCustomerResponse.Message = ServicesConstant.NoRecord;
                listCustomerResponse.listCustomer = null;
            }

            return listCustomerResponse;
        }

        /// <summary>
        /// Loads the customer and its document record separately. Any exception, including one from
        /// the state lookup, becomes an error response with SomeErrorOccure.
        /// </summary>
        public CustomerResponse GetCustomerByID(long customerID)
        {
            // The response is created before the try, so the success path and the error path both
            // fill the same object.
            CustomerResponse customer = new CustomerResponse();
            try
            {
                CustomerEntity customerEntity = new CustomerEntity();
                StateEntity stateEntity = new StateEntity();
                CustomerDocumentEntity customerDocumentEntity = new CustomerDocumentEntity();
                var row = customerEntity.GetCustomerByID(customerID);
                // The document lookup runs before the null check on the customer, so it is made
                // even when no customer exists. A missing document leaves FileName null through
                // the ?. operator.
                var documentRow = customerDocumentEntity.GetCustomerDocumentsByCustomerId(customerID);
                if (row != null)
                {
                    customer.CustomerID = row.ID;
                    customer.FirstName = row.FirstName;
                    customer.MiddleName = row.MiddleName;
                    customer.LastName = row.LastName;
                    customer.Email = row.EmailAddress;
                    customer.BillAddress1 = row.BillAddress1;
                    customer.BillAddress2 = row.BillAddress2;
                    customer.BillCity = row.BillCity;
                    customer.Country = row.OtherBillCountry;
                    customer.OtherBillStateName = row.OtherBillState;
                    // A BillStateID that is not positive comes back as 0.
                    customer.BillStateID = row.BillStateID > 0 ? Convert.ToInt32(row.BillStateID) : 0;
                    customer.BillZip = row.BillZip;
                    customer.CellNumber = row.CellNumber;
                    customer.HomeNumber = row.HomeNumber;
                    customer.RewardsPoint = row.RewardsPoint;
                    customer.LicenseNo = row.LicenceNo;
                    // Convert.ToString formats the dates with the server's current culture, and a
                    // null date becomes an empty string.
                    customer.ExpiryDate = Convert.ToString(row.ExpiryDate);
                    customer.DOB = Convert.ToString(row.DOB);
                    customer.Notes = row.Note;
                    customer.FileName = documentRow?.OrignialFileName;
                    customer.HomeNumber = row.HomeNumber;
                    customer.RewardsPoint = row.RewardsPoint;
                    // With a positive BillStateID, the name comes from the state table; otherwise
                    // the free-text OtherBillState copied above is reused. For example,
                    // BillStateID 12 gives GetStateByID(12).StateName, while BillStateID 0 with
                    // OtherBillState "Ontario" gives "Ontario". If the lookup returns null,
                    // reading StateName throws and the catch below answers with the generic error.
                    customer.StateName = (row.BillStateID > 0 ? stateEntity.GetStateByID(Convert.ToInt32(row.BillStateID)).StateName : customer.OtherBillStateName);
                    customer.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    customer.StatusCode = string.Empty;
                    customer.Message = ServicesConstant.NoRecord;
                }
                return customer;
            }
            catch (Exception ex)
            {
                customer.StatusCode = string.Empty;
                customer.Message = ServicesConstant.SomeErrorOccure;
                // The exception's ToString carries its type, message and stack trace. SaveCustomer
                // and Registration return only the stack trace.
                customer.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return customer;
            }
        }

        /// <summary>
        /// Creates a customer when ID is 0 or less, and otherwise updates the customer with that
        /// ID. The validations run in a fixed order: blank name, duplicate name, duplicate email,
        /// duplicate cell number. The first failure returns its message without saving. Each
        /// duplicate check receives the request ID, which is 0 for a new customer.
        /// </summary>
        public CustomerResponse SaveCustomer(CustomerRequest customerRequest)
        {
            CustomerResponse customerResponse = new CustomerResponse();
            try
            {
                CustomerEntity customerEntity = new CustomerEntity();
                CustomerDocumentEntity customerDocumentEntity = new CustomerDocumentEntity();
                // FirstName and LastName are trimmed without a null check. A request missing
                // either one throws here and ends in the catch block's generic error; only
                // MiddleName tolerates null.
                string firstName = customerRequest.FirstName.Trim();
                string middleName = (string.IsNullOrEmpty(customerRequest.MiddleName) ? string.Empty : customerRequest.MiddleName.Trim());
                string lastName = customerRequest.LastName.Trim();

                // Whitespace-only names are empty after trimming, so "  " in all three parts
                // counts as no name.
                if (string.IsNullOrEmpty(firstName) && string.IsNullOrEmpty(middleName) && string.IsNullOrEmpty(lastName))
                {
                    customerResponse.StatusCode = string.Empty;
                    customerResponse.Message = ServicesConstant.EnterCustomerName;
                    return customerResponse;
                }

                if (new CustomerEntity().IsDuplicateCustomerName(firstName, middleName, lastName, Convert.ToInt64(customerRequest.ID)))
                {
                    customerResponse.StatusCode = string.Empty;
                    customerResponse.Message = ServicesConstant.MsgCustomerAlreadyExist;
                    return customerResponse;
                }

                if (new CustomerEntity().IsDuplicateEmail(customerRequest.Email, Convert.ToInt64(customerRequest.ID)))
                {
                    customerResponse.StatusCode = string.Empty;
                    customerResponse.Message = ServicesConstant.MsgCustomerEmailExist; 
                    return customerResponse;
                }

                if (new CustomerEntity().IsDuplicateCellNumberOfCustomer(customerRequest.CellNumber, customerRequest.ID))
                {
                    customerResponse.StatusCode = string.Empty;
                    customerResponse.Message = ServicesConstant.MsgCustomerCellNumberExist;
                    return customerResponse;
                }

                Customer customer;
                if (customerRequest.ID > 0)
                {
                    // The existing record is loaded and changed in place. If the lookup returns
                    // null, setting UpdatedBy throws and the caller gets the generic error.
                    customer = customerEntity.GetCustomerByID(customerRequest.ID);
                    customer.UpdatedBy = customerRequest.UpdatedBy;
                    CustomerDocument customerDocument = new CustomerDocument();
                    // A document is written only on this update branch, and only when both
                    // FileContent and MimeType are non-empty. A new customer saved through this
                    // method gets no file.
                    if (!string.IsNullOrEmpty(customerRequest.FileContent) && customerRequest.FileContent.Count() > 0 && !string.IsNullOrEmpty(customerRequest.MimeType))
                    {
                        // An existing document row is reused and un-deleted by clearing IsDelete;
                        // otherwise a new row is started. The customer's own ID is recorded as the
                        // creator or updater.
                        customerDocument = customerDocumentEntity.GetCustomerDocumentsByCustomerId(customerRequest.ID);
                        if (customerDocument == null)
                        {
                            customerDocument = new CustomerDocument();
                            customerDocument.CreatedBy = customer.ID;
                            customerDocument.CreatedDate = DateTime.Now;
                        }
                        else
                        {
                            customerDocument.IsDelete = false;
                            customerDocument.UpdatedBy = customer.ID;
                            customerDocument.UpdatedDate = DateTime.Now;
                        }
                        customerDocument.CustomerId = customerRequest.ID;
                        customerDocument.MimeType = customerRequest.MimeType;
                        customerDocument.OrignialFileName = customerRequest.FileName.Replace(",", "");
                        // The stored name is built from the customer ID and the extension of the
                        // uploaded file, so uploads with the same extension overwrite each other.
                        // For example, ID 42 with "scan.PDF" gives "CustID_42.PDF", and a later
                        // "photo.jpg" writes "CustID_42.jpg" instead.
                        string newfileName = "CustID_" + Convert.ToString(customerDocument.CustomerId) + System.IO.Path.GetExtension(customerRequest.FileName);
                        // DocumentPath is joined by plain concatenation, so the setting must end
                        // with a directory separator. FromBase64String throws FormatException on
                        // invalid content, and WriteAllBytes replaces an existing file of the same
                        // name. The file is written before either row is saved, so a failure later
                        // in this method leaves it on disk.
                        System.IO.File.WriteAllBytes(System.Web.Configuration.WebConfigurationManager.AppSettings["DocumentPath"].ToString() + newfileName, Convert.FromBase64String(customerRequest.FileContent));
                        customerDocument.FileName = newfileName;
                        // Both columns end up holding the generated name; the comma-stripped
                        // upload name assigned above does not survive.
                        customerDocument.OrignialFileName = newfileName;
                        customerDocumentEntity.Save(customerDocument);
                    }
                }
                else
                {
                    // New customers come from the entity's Create method and record the request's
                    // UpdatedBy as their creator.
                    customer = customerEntity.Create();
                    customer.CreatedBy = customerRequest.UpdatedBy;
                }
                customer.FirstName = firstName;
                customer.MiddleName = middleName;
                customer.LastName = lastName;
                customer.CellNumber = customerRequest.CellNumber;
                customer.HomeNumber = customerRequest.HomeNumber;
                customer.EmailAddress = customerRequest.Email;
                customer.BillAddress1 = customerRequest.BillAddress1;
                customer.BillAddress2 = customerRequest.BillAddress2;
                customer.BillCity = customerRequest.BillCity;
                customer.OtherBillCountry = customerRequest.Country;
                customer.Note = customerRequest.Notes;
                customer.LicenceNo = customerRequest.LicenseNo;
                // Convert.ToDateTime parses with the server's current culture, unlike
                // Registration's fixed MM/dd/yyyy format. A string that does not parse throws and
                // ends in the generic error, and an empty string clears the stored date.
                if (!string.IsNullOrEmpty(customerRequest.ExpiryDate))
                {
                    customer.ExpiryDate = Convert.ToDateTime(customerRequest.ExpiryDate);
                }
                else
                {
                    customer.ExpiryDate = null;
                }
                if (!string.IsNullOrEmpty(customerRequest.DOB))
                {
                    customer.DOB = Convert.ToDateTime(customerRequest.DOB);
                }
                else
                {
                    customer.DOB = null;
                }
                customer.BillZip = customerRequest.BillZip;
                // Only one of the two state fields is written. A non-zero BillStateID sets the
                // state ID; otherwise the free-text OtherBillStateName is stored. The field that
                // is not written keeps whatever the loaded record already held.
                if (customerRequest.BillStateID != 0)
                {
                    customer.BillStateID = Convert.ToInt32(customerRequest.BillStateID);
                }
                else
                {
                    customer.OtherBillState = customerRequest.OtherBillStateName;
                }
                new CustomerEntity().Save(customer);
                customerResponse.StatusCode = ServicesConstant.StatusCode;
                customerResponse.Message = (customerRequest.ID > 0 ? ServicesConstant.RecordUpdateSuccess : ServicesConstant.RecordSuccess);
                // The ID is read after Save, so for a new customer it is whatever Save assigned to
                // the record.
                customerResponse.CustomerID = customer.ID;

                return customerResponse;
            }
            catch (Exception ex)
            {
                customerResponse.StatusCode = string.Empty;
                customerResponse.Message = ServicesConstant.SomeErrorOccure;
                // Only the stack trace is returned, not the exception message.
                customerResponse.ErrorMessage = ex != null ? Convert.ToString(ex.StackTrace) : string.Empty;
                return customerResponse;
            }
        }

        /// <summary>
        /// Creates a new customer from a registration request, then creates its operators and
        /// uploaded document. A null request returns the empty response untouched. The checks
        /// mirror SaveCustomer in the same order, but run as an else-if chain and always pass 0 as
        /// the excluded ID, since there is no existing record.
        /// </summary>
        public RegistrationResponse Registration(RegistrationRequest registraionRequest)
        {
            RegistrationResponse regResponse = new RegistrationResponse();
            try
            {
                if (registraionRequest != null)
                {
                    CustomerEntity customerEntity = new CustomerEntity();
                    // Unlike SaveCustomer, each name part is trimmed only when non-empty, so a
                    // null part stays null instead of throwing.
                    string firstName = (!string.IsNullOrEmpty(registraionRequest.FirstName) ? registraionRequest.FirstName.Trim() : registraionRequest.FirstName);
                    string middleName = (!string.IsNullOrEmpty(registraionRequest.MiddleName) ? registraionRequest.MiddleName.Trim() : registraionRequest.MiddleName);
                    string lastName = (!string.IsNullOrEmpty(registraionRequest.LastName) ? registraionRequest.LastName.Trim() : registraionRequest.LastName);

                    if (string.IsNullOrEmpty(firstName) && string.IsNullOrEmpty(middleName) && string.IsNullOrEmpty(lastName))
                    {
                        regResponse.StatusCode = string.Empty;
                        regResponse.Message = ServicesConstant.EnterCustomerName;
                    }
                    else if (new CustomerEntity().IsDuplicateCustomerName(firstName, middleName, lastName, 0))
                    {
                        regResponse.StatusCode = string.Empty;
                        regResponse.Message = ServicesConstant.MsgCustomerAlreadyExist;
                    }
                    else if (new CustomerEntity().IsDuplicateEmail(registraionRequest.Email, 0))
                    {
                        regResponse.StatusCode = string.Empty;
                        regResponse.Message = ServicesConstant.MsgCustomerEmailExist;
                    }
                    else if (new CustomerEntity().IsDuplicateCellNumberOfCustomer(registraionRequest.CellNumber, 0))
                    {
                        regResponse.StatusCode = string.Empty;
                        regResponse.Message = ServicesConstant.MsgCustomerCellNumberExist;
                    }
                    else
                    {
                        Customer customer = new CustomerEntity().Create();
                        // The creator is the web portal user ID from UsersEntity, not anything in
                        // the request.
                        customer.CreatedBy = new UsersEntity().GetWebPortalUserID();
                        customer.FirstName = firstName;
                        customer.MiddleName = middleName;
                        customer.LastName = lastName;
                        customer.CellNumber = registraionRequest.CellNumber;
                        customer.HomeNumber = registraionRequest.HomeNumber;
                        customer.EmailAddress = registraionRequest.Email;
                        customer.OtherBillCountry = registraionRequest.Country;
                        customer.BillAddress1 = registraionRequest.BillAddress1;
                        customer.BillAddress2 = registraionRequest.BillAddress2;
                        customer.BillCity = registraionRequest.BillCity;
                        customer.LicenceNo = registraionRequest.LicenseNo;
                        customer.Note = registraionRequest.Notes;

                        // Dates must match MM/dd/yyyy exactly and are parsed with the invariant
                        // culture. "03/07/1990" is March 7, 1990, while "3/7/1990" or "1990-03-07"
                        // throws FormatException. In that case the whole registration ends in the
                        // generic error before anything is saved.
                        string dateFormat = "MM/dd/yyyy";
                        customer.DOB = !string.IsNullOrEmpty(registraionRequest.DateOfBirth) ? (DateTime?)DateTime.ParseExact(registraionRequest.DateOfBirth, dateFormat, System.Globalization.CultureInfo.InvariantCulture) : null;
                        customer.ExpiryDate = !string.IsNullOrEmpty(registraionRequest.ExpirationDate) ? (DateTime?)DateTime.ParseExact(registraionRequest.ExpirationDate, dateFormat, System.Globalization.CultureInfo.InvariantCulture) : null;

                        // A non-zero BillStateID wins. Otherwise OtherBillStateName is tried as a
                        // state abbreviation, so "TX" becomes that state's ID if the table knows
                        // it. Unmatched text, such as "Ontario", is kept as free text in
                        // OtherBillState.
                        if (registraionRequest.BillStateID != 0)
                        {
                            customer.BillStateID = Convert.ToInt32(registraionRequest.BillStateID);
                        }
                        else if (!string.IsNullOrEmpty(registraionRequest.OtherBillStateName))
                        {
                            int stateID = new StateEntity().GetStateIDByAbbreviation(registraionRequest.OtherBillStateName);
                            if (stateID > 0)
                            {
                                customer.BillStateID = Convert.ToInt32(stateID);
                            }
                            else
                            {
                                customer.OtherBillState = registraionRequest.OtherBillStateName;
                            }

                        }
                        else
                        {
                            customer.OtherBillState = registraionRequest.OtherBillStateName;
                        }
                        customer.BillZip = registraionRequest.BillZip;
                        // The password is stored AES-encrypted with the sharedSecret config value.
                        // ChangePassword encrypts old and new passwords with the same call, so
                        // both paths must keep using the same secret for stored values to match.
                        customer.Password = Cryptography.EncryptStringAES(registraionRequest.Password, CommonLogic.GetConfigValue("sharedSecret"));
                        // The customer is saved before the operators and the document because both
                        // need customer.ID.
                        customerEntity.Save(customer);

                        List<OperatorRequest> operatorList = new List<OperatorRequest>();
                        operatorList = registraionRequest.listOperatorRequest;
                        if (registraionRequest.listOperatorRequest != null && registraionRequest.listOperatorRequest.Count > 0)
                        {
                            // ToList forces the Select lambda to run over every element, setting
                            // CustomerID to the new customer's ID. The loop below then sends each
                            // request in the same list to AddEditNewOperator.
                            var List = registraionRequest.listOperatorRequest.Select(c => { c.CustomerID = customer.ID; return c; }).ToList();

                            foreach (var p in operatorList)
                            {
                                AddEditNewOperator(p);
                            }
                        }
                        CustomerDocumentEntity customerDocumentEntity = new CustomerDocumentEntity();
                        // The document is created only when both FileContent and MimeType are
                        // non-empty, and its name follows the same CustID_<id><extension> pattern
                        // as SaveCustomer. A failure here comes after the customer and operators
                        // are saved, so the caller gets the generic error even though the customer
                        // now exists.
                        if (!string.IsNullOrEmpty(registraionRequest.FileContent) && registraionRequest.FileContent.Count() > 0 && !string.IsNullOrEmpty(registraionRequest.MimeType))
                        {
                            CustomerDocument customerDocument = customerDocumentEntity.Create();
                            customerDocument.IsDelete = false;
                            customerDocument.CreatedBy = customer.ID;
                            customerDocument.CreatedDate = DateTime.Now;
                            customerDocument.CustomerId = customer.ID;
                            customerDocument.MimeType = registraionRequest.MimeType;
                            string newfileName = "CustID_" + Convert.ToString(customerDocument.CustomerId) + System.IO.Path.GetExtension(registraionRequest.FileName);
                            System.IO.File.WriteAllBytes(System.Web.Configuration.WebConfigurationManager.AppSettings["DocumentPath"].ToString() + newfileName, Convert.FromBase64String(registraionRequest.FileContent));
                            customerDocument.FileName = newfileName;
                            customerDocument.OrignialFileName = newfileName;
                            customerDocumentEntity.Save(customerDocument);
                        }
                        regResponse.StatusCode = ServicesConstant.StatusCode;
                        regResponse.Message = ServicesConstant.RecordSuccess;
                        regResponse.ID = Convert.ToInt64(customer.ID);
                    }
                }
                return regResponse;
            }
            catch (Exception ex)
            {
                regResponse.StatusCode = string.Empty;
                regResponse.Message = ServicesConstant.SomeErrorOccure;
                regResponse.ErrorMessage = ex != null ? Convert.ToString(ex.StackTrace) : string.Empty;
                return regResponse;
            }
        }

        /// <summary>
        /// Passes the registration request to StoreCustomerToWp with no checks and no catch, so any
        /// exception reaches the caller.
        /// </summary>
        public void RegistrationToWp(RegistrationRequest registrationRequest)
        {
            new CustomerEntity().StoreCustomerToWp(registrationRequest);
        }

        /// <summary>
        /// Changes either a company's or a customer's password, chosen by isRequestByCompany. Both
        /// passwords are trimmed, encrypted with the sharedSecret value and passed to the entity.
        /// An empty result is treated as success, and anything else is returned as the failure
        /// message.
        /// </summary>
        public ChangePasswordResponse ChangePassword(ChangePasswordRequest changePasswordRequest)
        {
            ChangePasswordResponse changePasswordResponse = new ChangePasswordResponse();

            try
            {
                // Trim throws on a null password, and that exception lands in the catch block.
                string newPassword = changePasswordRequest.NewPassword.Trim();
                string oldPassword = changePasswordRequest.OldPassword.Trim();

                // Rejects only when both passwords are empty. A single blank password is encrypted
                // and passed on to the entity.
                if (string.IsNullOrEmpty(newPassword) && string.IsNullOrEmpty(oldPassword))
                {
                    changePasswordResponse.StatusCode = string.Empty;
                    changePasswordResponse.Message = ServicesConstant.EnterPassword;
                    return changePasswordResponse;
                }

                string validateMessage = string.Empty;
                if (changePasswordRequest.isRequestByCompany)
                {
                    validateMessage = new CompanyEntity().ChangePassword(changePasswordRequest.CompanyID, Cryptography.EncryptStringAES(oldPassword, CommonLogic.GetConfigValue("sharedSecret")), Cryptography.EncryptStringAES(newPassword, CommonLogic.GetConfigValue("sharedSecret")));
                }
                else
                {
                    validateMessage = new CustomerEntity().ChangePassword(changePasswordRequest.CustomerID, Cryptography.EncryptStringAES(oldPassword, CommonLogic.GetConfigValue("sharedSecret")), Cryptography.EncryptStringAES(newPassword, CommonLogic.GetConfigValue("sharedSecret")));
                }


                // The entity's text becomes the response message unchanged, so its wording reaches
                // the client as is.
                if (string.IsNullOrEmpty(validateMessage))
                {
                    changePasswordResponse.StatusCode = ServicesConstant.StatusCode;
                    changePasswordResponse.Message = ServicesConstant.MsgPasswordChangeSuccess;
                }
                else
                {
                    changePasswordResponse.StatusCode = string.Empty;
                    changePasswordResponse.Message = validateMessage;
                }
                return changePasswordResponse;
            }
            catch (Exception ex)
            {
                changePasswordResponse.StatusCode = string.Empty;
                changePasswordResponse.Message = ServicesConstant.SomeErrorOccure;
                changePasswordResponse.ErrorMessage = ex != null ? Convert.ToString(ex.StackTrace) : string.Empty;
                return changePasswordResponse;
            }
        }


        /// <summary>
        /// Looks up a customer by email, returns their contact details and sends the
        /// forgot-password email whenever a match is found.
        /// </summary>
        public ForgetPasswordResponse GetCustomerByEmail(string email)
        {
            ForgetPasswordResponse forgetPasswordResponse = new ForgetPasswordResponse();
            try
            {

                CustomerEntity customerEntity = new CustomerEntity();
                var row = customerEntity.GetCustomerByEmailAddress(email);
                if (row != null)
                {
                    forgetPasswordResponse.ID = row.ID;
                    forgetPasswordResponse.FirstName = row.FirstName;
                    forgetPasswordResponse.MiddleName = row.MiddleName;
                    forgetPasswordResponse.LastName = row.LastName;
                    forgetPasswordResponse.Email = row.EmailAddress;
                    forgetPasswordResponse.BillAddress1 = row.BillAddress1;
                    forgetPasswordResponse.BillAddress2 = row.BillAddress2;
                    forgetPasswordResponse.BillCity = row.BillCity;
                    forgetPasswordResponse.BillStateID = row.BillStateID > 0 ? Convert.ToInt32(row.BillStateID) : 0;
                    forgetPasswordResponse.BillZip = row.BillZip;
                    forgetPasswordResponse.CellNumber = row.CellNumber;
                    forgetPasswordResponse.HomeNumber = row.HomeNumber;
                    forgetPasswordResponse.RewardsPoint = row.RewardsPoint;
                    forgetPasswordResponse.StatusCode = ServicesConstant.StatusCode;
                    // The password email goes out before the header check below, so it is sent
                    // whatever the outcome there.
                    customerEntity.ForgotPasswordEmail(row);

                    // Headers are read through UserAuthorizationEntity here, not through this
                    // class's GetHeaderValue. For LoggedOn 2 or 3, a second email is sent through
                    // ForgotCellNumberEmail when the customer has a cell number. Without one, the
                    // response reports failure with CellNumberNotAvailabel even though the
                    // password email was already sent. Any other LoggedOn value keeps the success
                    // status set above.
                    HeaderMapper headerMapper = new UserAuthorizationEntity().GetHeaderValue();
                    if (headerMapper != null && (headerMapper.Loggedon == 2 || headerMapper.Loggedon == 3))
                    {
                        if (!string.IsNullOrEmpty(row.CellNumber))
                        {
                            new CustomerEntity().ForgotCellNumberEmail(row);
                            forgetPasswordResponse.StatusCode = ServicesConstant.StatusCode;
                            forgetPasswordResponse.Message = string.Empty;
                        }
                        else
                        {
                            forgetPasswordResponse.StatusCode = string.Empty;
                            forgetPasswordResponse.Message = ServicesConstant.CellNumberNotAvailabel;
                        }
                    }
                }
                else
                {
                    forgetPasswordResponse.StatusCode = string.Empty;
                    forgetPasswordResponse.Message = ServicesConstant.EmailNotRegistered;
                }
                return forgetPasswordResponse;
            }
            catch (Exception ex)
            {
                forgetPasswordResponse.StatusCode = string.Empty;
                forgetPasswordResponse.Message = ServicesConstant.SomeErrorOccure;
                // The full exception text, including the message and stack trace, is returned to
                // the caller.
                forgetPasswordResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return forgetPasswordResponse;
            }
        }

        /// <summary>
        /// Finds a customer's email from the name parts, which are passed on untrimmed. A match
        /// that has an email returns no error message. A match without an email, or no match at
        /// all, returns a reason with an empty StatusCode.
        /// </summary>
        public ForgetEmailResponse GetEmailByCustomerName(ForgetEmailRequest forgetEmailRequest)
        {
            ForgetEmailResponse forgetResponse = new ForgetEmailResponse();
            try
            {
                string firstName = forgetEmailRequest.FirstName;
                string middleName = forgetEmailRequest.MiddleName;
                string latName = forgetEmailRequest.LastName;

                CustomerEntity customerEntity = new CustomerEntity();
                var row = customerEntity.GetEmailByCustomerName(firstName, middleName, latName);
                if (row != null)
                {
                    if (!string.IsNullOrEmpty(row.EmailAddress))
                    {
                        forgetResponse.EmailAddress = row.EmailAddress;
                        // The address is returned twice: in EmailAddress and appended to the
                        // MsgFoundEmailAddress text.
                        forgetResponse.Message = ServicesConstant.MsgFoundEmailAddress + row.EmailAddress;
                    }
                    else
                    {
                        forgetResponse.StatusCode = string.Empty;
                        forgetResponse.Message = ServicesConstant.MsgNouseremailaddressExist;
                    }
                }
                else
                {
                    forgetResponse.StatusCode = string.Empty;
                    forgetResponse.Message = ServicesConstant.MsgNoUserExist;
                }
                return forgetResponse;
            }
            catch (Exception ex)
            {
                forgetResponse.StatusCode = string.Empty;
                forgetResponse.Message = ServicesConstant.SomeErrorOccure;
                forgetResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return forgetResponse;
            }
        }

        /// <summary>
        /// Passes the customer and admin IDs to UpdateBounceBackOffer. Nothing is returned, and
        /// exceptions are not caught here.
        /// </summary>
        public void UpdateBounceBack(UpdateBounceBackRequest updateBounceBackRequest)
        {
            CustomerEntity customerEntity = new CustomerEntity();
            customerEntity.UpdateBounceBackOffer(updateBounceBackRequest.CustomerID, updateBounceBackRequest.AdminID);
        }
    }
}
