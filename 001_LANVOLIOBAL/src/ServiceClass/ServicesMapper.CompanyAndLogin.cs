/*
 * Turns service requests into calls on the data-layer entity classes and packs the results into
 * response objects for companies, Compor records, customer and company logins, mobile one-time
 * passwords and the app version settings. Each method creates its own entity objects, so the
 * methods share no state. In most methods success sets StatusCode to ServicesConstant.StatusCode,
 * while failures leave it empty and put a constant in Message. The login methods run the request
 * password through EncryptStringAES with the configured sharedSecret and compare that to stored
 * data, then ask UserAuthorizationEntity for a token. When a request carries a PrimaryOrderId
 * above zero, the login path instead checks that the order can still be extended and that the
 * caller is that order's customer or Compor.
 */
using log4net;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Linq;
using System.Net.Mail;
using System.ServiceModel.Channels;

namespace LANVOLIO.BAL.ServiceClass
{
    public partial class ServicesMapper
    {    
        #region Company
        /// <summary>
        /// Copies a stored company into a CompanyResponse. A missing record returns an empty
        /// StatusCode with NoRecord. Any exception, including one from the state lookup, is caught
        /// and returned as SomeErrorOccure with the full exception text in ErrorMessage.
        /// </summary>
        public CompanyResponse GetCompanyByID(long companyID)
        {
            CompanyResponse companyResponse = new CompanyResponse();
            try
            {
                // Created before the lookup because it is needed only to resolve StateName further
                // down.
                StateEntity _stateEntity = new StateEntity();
                CompanyEntity _companyEntity = new CompanyEntity();
                Company objCompany = _companyEntity.GetCompanyByID(companyID);
                if (objCompany != null)
                {
                    companyResponse.ID = objCompany.ID;
                    companyResponse.AccountName = objCompany.AccountName;
                    companyResponse.Address1 = objCompany.Address1;
                    companyResponse.Address2 = objCompany.Address2;
                    companyResponse.City = objCompany.City;
                    // Both a null StateID and a value of zero or below become 0, so callers can
                    // treat 0 as "no state selected".
                    companyResponse.StateID = objCompany.StateID != null && objCompany.StateID > 0 ? (int)objCompany.StateID : 0;
                    companyResponse.Zip = objCompany.Zip;

                    companyResponse.OfficePhoneNumber = objCompany.OfficePhoneNumber;
                    companyResponse.OfficeFax = objCompany.OfficeFax;
                    companyResponse.DestinationID = objCompany.LocationID;

                    // The explicit cast lets a stored TaxRate of any compatible type fill the
                    // decimal response field.
                    companyResponse.TaxRate = (decimal)objCompany.TaxRate;
                    companyResponse.PONumber = objCompany.PONumber;
                    companyResponse.CompanyEmail = objCompany.CompanyEmail;
                    companyResponse.ContactName = objCompany.ContactName;
                    companyResponse.ContactEmail = objCompany.ContactEmail;
                    companyResponse.ContactCellPhone = objCompany.ContactCellPhone;
                    // With no StateID, or StateID 0, the free-text OtherState is returned.
                    // Otherwise the name comes from the state table. For example, StateID 5
                    // returns GetStateByID(5).StateName, and StateID null returns OtherState.
                    companyResponse.StateName = objCompany.StateID == null || objCompany.StateID == 0 ? objCompany.OtherState : _stateEntity.GetStateByID(Convert.ToInt32(objCompany.StateID)).StateName;
             
             

                    companyResponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    // An empty StatusCode is how every method here signals failure. Message says
                    // why.
                    companyResponse.StatusCode = string.Empty;
                    companyResponse.Message = ServicesConstant.NoRecord;
                }
                return companyResponse;
            }
            catch (Exception ex)
            {
                companyResponse.StatusCode = string.Empty;
                companyResponse.Message = ServicesConstant.SomeErrorOccure;
                // Returns the whole exception text, with message and stack. SaveCompany below
                // returns only the stack trace.
                companyResponse.ErrorMessage = (ex == null ? string.Empty : Convert.ToString(ex));
                return companyResponse;
            }
        }
            /// <summary>
            /// Inserts a company when the request ID is 0 or below and updates the stored one
            /// otherwise. Three uniqueness checks run first in a fixed order: account name, then PO
            /// number, then company email. Only the first clash is reported and nothing is saved. A
            /// request ID too large for Int32 makes Convert.ToInt32 throw OverflowException, which
            /// the catch returns as SomeErrorOccure.
            /// </summary>
            public CompanyResponse SaveCompany(CompanyRequest companyRequest)
        {
            CompanyResponse companyResponse = new CompanyResponse();
            try
            {
                CompanyEntity _companyEntity = new CompanyEntity();
                // The request ID goes to each duplicate check together with the value being
                // tested, so the check can tell which record is being saved.
                if (new CompanyEntity().IsDuplicateAccountName(companyRequest.AccountName, Convert.ToInt32(companyRequest.ID)))
                {
                    companyResponse.StatusCode = string.Empty;
                    companyResponse.Message = ServicesConstant.MsgAccountAlreadyExist;
                }
                else if (new CompanyEntity().IsDuplicatePONumber(companyRequest.PONumber, Convert.ToInt32(companyRequest.ID)))
                {
                    companyResponse.StatusCode = string.Empty;
                    companyResponse.Message = ServicesConstant.MsgPONumberAlreadyExist;
                }
                  else if (new CompanyEntity().IsDuplicateCompanyEmail(companyRequest.CompanyEmail, Convert.ToInt32(companyRequest.ID)))
                {
                    companyResponse.StatusCode = string.Empty;
                    companyResponse.Message = ServicesConstant.MsgCompanyEmailExist;
                }
              
           
                else
                {
                    Company objCompany;
                    // An ID above zero loads the existing row and stamps UpdatedBy. A new row gets
                    // CreatedBy from the same UpdatedBy field of the request.
                    if (companyRequest.ID > 0)
                    {
                        objCompany = _companyEntity.GetCompanyByID(companyRequest.ID);
                        objCompany.UpdatedBy = companyRequest.UpdatedBy;
                    }
                    else
                    {
                        objCompany = _companyEntity.Create();
                        objCompany.CreatedBy = companyRequest.UpdatedBy;
                    }
                    objCompany.AccountName = companyRequest.AccountName;
                    objCompany.PONumber = companyRequest.PONumber;
                    objCompany.Address1 = companyRequest.Address1;
                    objCompany.Address2 = companyRequest.Address2;
                    objCompany.City = companyRequest.City;
                    // StateID is written only when it is non-zero. An update that sends 0
                    // therefore keeps the state already stored instead of clearing it.
                    if (companyRequest.StateID != 0)
                    {
                        objCompany.StateID = companyRequest.StateID;
                    }
                    objCompany.Zip = companyRequest.Zip;

                    objCompany.OfficePhoneNumber = companyRequest.OfficePhoneNumber;
                    objCompany.OfficeFax = companyRequest.OfficeFax;
                    objCompany.LocationID = companyRequest.DestinationID;

                    objCompany.TaxRate = companyRequest.TaxRate;
                    objCompany.CompanyEmail = companyRequest.CompanyEmail;
                    objCompany.ContactName= companyRequest.ContactName;
                    objCompany.ContactEmail= companyRequest.ContactEmail;
                    objCompany.ContactCellPhone = companyRequest.ContactCellPhone;
                    // A new CompanyEntity instance performs the save. The object was created or
                    // loaded through _companyEntity.
                    new CompanyEntity().Save(objCompany);
                    companyResponse.StatusCode = ServicesConstant.StatusCode;
                    // The message depends on the request ID, not on what Save did. An ID above
                    // zero reports an update, and anything else reports a new record.
                    if (companyRequest.ID > 0)
                    {
                        companyResponse.Message = ServicesConstant.RecordUpdateSuccess;
                    }
                    else
                    {
                        companyResponse.Message = ServicesConstant.RecordSuccess;  
                    }

                    // Read after Save, so a newly inserted company returns whatever ID the save
                    // gave the object.
                    companyResponse.ID = objCompany.ID;
                }
                return companyResponse;
            }
            catch (Exception ex)
            {
                companyResponse.StatusCode = string.Empty;
                companyResponse.Message = ServicesConstant.SomeErrorOccure;
                // Only the stack trace is returned here, not the exception message.
                companyResponse.ErrorMessage = (ex == null ? string.Empty : Convert.ToString(ex.StackTrace));
                return companyResponse;
            }
        }
        #endregion

        /// <summary>
        /// Copies a Compor record's ID, name, email and cell number into a ComporResponse. A
        /// missing record gives NoRecord, and exceptions give SomeErrorOccure with the full
        /// exception text.
        /// </summary>
        public ComporResponse GetComporByID(long comporID)
        {
            ComporResponse comporResponse = new ComporResponse();
            try
            {
                ComporEntity _comporEntity = new ComporEntity();
                Compor objCompor = _comporEntity.GetComporByID(comporID);
                if (objCompor != null)
                {
                    comporResponse.ID = objCompor.ID;
                    comporResponse.ComporEmail = objCompor.EmailAddress;
                    comporResponse.FirstName = objCompor.FirstName;
                    comporResponse.LastName = objCompor.LastName;
                    comporResponse.ComporCellNumber = objCompor.CellNumber;
                    comporResponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    comporResponse.StatusCode = string.Empty;
                    comporResponse.Message = ServicesConstant.NoRecord;
                }
                return comporResponse;

            }
            catch (Exception ex)
            {
                comporResponse.StatusCode = string.Empty;
                comporResponse.Message = ServicesConstant.SomeErrorOccure;
                comporResponse.ErrorMessage = (ex == null ? string.Empty : Convert.ToString(ex));
                return comporResponse;
            }
        }
        /// <summary>
        /// Updates only FirstName, LastName and CellNumber of the Compor loaded by the request ID.
        /// Email and every other stored field keep their values. An exception, for example from
        /// working on a record that was not loaded, is caught and returned as SomeErrorOccure with
        /// the stack trace.
        /// </summary>
        public ComporResponse SaveCompor(ComporRequest comporRequest)
        {
            ComporResponse comporResponse = new ComporResponse();
            try
            {
                ComporEntity _comporEntity = new ComporEntity();
                Compor objCompor = _comporEntity.GetComporByID(comporRequest.ID);

                objCompor.FirstName = comporRequest.FirstName;
                objCompor.LastName = comporRequest.LastName;
                objCompor.CellNumber = comporRequest.ComporCellNumber;

                new ComporEntity().Save(objCompor);
                comporResponse.StatusCode = ServicesConstant.StatusCode;
                // As in SaveCompany, the message is chosen from the request ID alone. An ID above
                // zero gives RecordUpdateSuccess and anything else gives RecordSuccess.
                if (comporRequest.ID > 0)
                {
                    comporResponse.Message = ServicesConstant.RecordUpdateSuccess;
                }
                else
                {
                    comporResponse.Message = ServicesConstant.RecordSuccess;
                }
                comporResponse.ID = objCompor.ID;
                return comporResponse;
            }
            catch (Exception ex)
            {
                comporResponse.StatusCode = string.Empty;
                comporResponse.Message = ServicesConstant.SomeErrorOccure;
                comporResponse.ErrorMessage = (ex == null ? string.Empty : Convert.ToString(ex.StackTrace));
                return comporResponse;
            }
        }

        #region ForgetComporPassword
        /// <summary>
        /// Looks up a Compor by email and, when one is found, sends the password reset email
        /// through ComporEntity. It returns the Compor's identity fields, access level and
        /// associated company name. An unknown email gives EmailNotRegistered.
        /// </summary>
        public ForgetComporPasswordResponse GetComporByEmail(string email)
        {
            ForgetComporPasswordResponse comporResponse = new ForgetComporPasswordResponse();
            try
            {
                ComporEntity _comporEntity = new ComporEntity();
                Compor objCompor = _comporEntity.GetComporByEmailAddress(email);
                
                if (objCompor != null)
                {
                    comporResponse.ID = objCompor.ID;
                    comporResponse.FirstName = objCompor.FirstName;
                    comporResponse.LastName = objCompor.LastName;
                    comporResponse.EmailAddress = objCompor.EmailAddress;
                    comporResponse.UserAccessLevelID = objCompor.UserAccessLevelID;
                    comporResponse.AssociatedCompanyName = objCompor.AssociatedCompanyName;
                    // The status is set before the email is sent. If sending throws, the catch
                    // below overwrites it with an empty StatusCode and SomeErrorOccure, so the
                    // caller sees a failure even though the record was found.
                    comporResponse.StatusCode = ServicesConstant.StatusCode;
                    // MapPath turns the configured EmailTemplate path into a physical path using
                    // the current HTTP request. Outside a web request HttpContext.Current is null,
                    // and the resulting exception ends up in the catch block.
                    _comporEntity.SendResetComporPasswordEmail(System.Web.HttpContext.Current.Server.MapPath(CommonLogic.GetConfigValue("EmailTemplate")), objCompor);
                }
                else
                {
                    comporResponse.StatusCode = string.Empty;
                    comporResponse.Message = ServicesConstant.EmailNotRegistered;
                }

                return comporResponse;

            }
            catch (Exception ex)
            {
                comporResponse.StatusCode = string.Empty;
                comporResponse.Message = ServicesConstant.SomeErrorOccure;
                comporResponse.ErrorMessage = (ex == null ? string.Empty : Convert.ToString(ex));
                return comporResponse;
            }
        }
        #endregion

        #region app version validation
        /// <summary>
        /// Returns the minimum Android and iOS app versions and their messages from configuration,
        /// always with a success StatusCode. There is no try block, so a version setting that is
        /// not a valid integer makes Convert.ToInt32 throw a FormatException to the caller. A null
        /// setting becomes 0.
        /// </summary>
        public AppVersionValidation AppVersionValidate()
        {
            return new AppVersionValidation
            {
                StatusCode = ServicesConstant.StatusCode,
                AndroidAppVersionRequired = Convert.ToInt32(CommonLogic.GetConfigValue("AndroidAppVersionRequired")),
                IosAppVersionRequired = Convert.ToInt32(CommonLogic.GetConfigValue("IosAppVersionRequired")),
                AndroidAppVersionMessage = Convert.ToString(CommonLogic.GetConfigValue("AndroidAppVersionValidationMessage")),
                IosAppVersionMessage = Convert.ToString(CommonLogic.GetConfigValue("IosAppVersionValidationMessage"))
            };
        }
        #endregion

        /// <summary>
        /// Customer login with two paths. With PrimaryOrderId above zero it checks that the order
        /// can still be extended and that the email and password match the order's primary
        /// customer. Otherwise it looks the customer up by email and encrypted password. Both paths
        /// refuse blacklisted customers and, on success, return the customer's name, RewardTurn,
        /// the web portal admin ID and a new Customer token.
        /// </summary>
        public AuthenticationResponse CustomerLogin(LoginRequest loginRequest)
        {
            AuthenticationResponse response = new AuthenticationResponse();
            try
            {
                CustomerEntity cusEntity = new CustomerEntity();
                Customer objCustomer = null;
                if (loginRequest.PrimaryOrderId > 0)
                {
                    #region Extend Customer Login
                    EquipmentOrder order = new EquipmentOrderEntity().GetCustomerEquipmentOrderByID(loginRequest.PrimaryOrderId);
                    var orderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByOrderID(loginRequest.PrimaryOrderId);
                    DateTime departDate = orderDetail.DepartureDate;
                    // The order is closed to extension one hour after departure, or once it is
                    // returned or has a returned image. For example, with departure at 10:00, a
                    // login at 10:45 continues (11:00 is not before 10:45) and one at 11:05 is
                    // refused with ExtendOrderPassed.
                    if (departDate.AddHours(1) < DateTime.Now || orderDetail.Returned || order.ReturnedImage == true)
                    {
                        response.Message = ServicesConstant.ExtendOrderPassed;
                        response.StatusCode = string.Empty;
                        return response;
                    }
                    else if (!order.IsCreditBilled || !order.IsCashBilled)
                    {
                        if (order.BillAtLaterDate)
                        {
                            response.Message = ServicesConstant.OrderIsUnPaid;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                    }
                    objCustomer = new EquipmentOrderEntity().GetPrimaryOrderCustomerDetail(loginRequest.PrimaryOrderId);
                    // Email is compared case-insensitively through ToLower. The password is
                    // compared by running it through EncryptStringAES with sharedSecret and
                    // matching the stored string, so the stored Password must hold that same
                    // encrypted form.
                    if (objCustomer.EmailAddress.ToLower() == loginRequest.Email.ToLower() && objCustomer.Password == Cryptography.EncryptStringAES(loginRequest.Password, CommonLogic.GetConfigValue("sharedSecret")))
                    {
                        // Checked only after the credentials match, so a wrong user gets WrongUser
                        // even for a refunded order.
                        if (order.IsRefundCash || order.IsRefundCredit)
                        {
                            response.Message = ServicesConstant.AttestationCanNotSignedDuetocancelorder;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                        // A non-empty result from CheckAttestationSigningStatus blocks the
                        // extension with CompleteElectronicAttestationToExtendOrder. Only a null
                        // or empty result lets the login go on.
                        string AttestationSignature = new OrderHistoryEntity().CheckAttestationSigningStatus(loginRequest.PrimaryOrderId);
                        if (!string.IsNullOrEmpty(AttestationSignature))
                        {
                            response.Message = ServicesConstant.CompleteElectronicAttestationToExtendOrder;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                        // IsBlacklisted can be null, which is treated as not blacklisted.
                        if (objCustomer.IsBlacklisted != null && Convert.ToBoolean(objCustomer.IsBlacklisted))
                        {
                            response.Message = ServicesConstant.CustomerIsBlackListed;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                        response.ID = objCustomer.ID;
                        response.AdminID = new UsersEntity().GetWebPortalUserID();
                        response.StatusCode = ServicesConstant.StatusCode;
                        response.FirstName = objCustomer.FirstName;
                        response.MiddleName = objCustomer.MiddleName;
                        response.LastName = objCustomer.LastName;
                        response.RewardTurn = objCustomer.RewardTurn;
                        response.Token = new UserAuthorizationEntity().GenerateToken(response.ID, Convert.ToInt32(UserAccessType.Customer));
                        return response;
                    }
                    else
                    { response.Message = ServicesConstant.WrongUser;
                        response.StatusCode = string.Empty;
                        return response;
                    }

                    #endregion
                }
                else
                {
                    // Normal login needs no order. The encrypted password goes straight into the
                    // lookup, and a null result means the email and password pair did not match.
                    objCustomer = cusEntity.GetCustomerByEmailAndPassword(loginRequest.Email, Cryptography.EncryptStringAES(loginRequest.Password, CommonLogic.GetConfigValue("sharedSecret")));
                }
                if (objCustomer == null)
                {
                    response.Message = ServicesConstant.PlsChkCredential;
                    response.StatusCode = string.Empty;
                    return response;
                }
                if (objCustomer.IsBlacklisted != null && Convert.ToBoolean(objCustomer.IsBlacklisted))
                {
                    response.Message = ServicesConstant.CustomerIsBlackListed;
                    response.StatusCode = string.Empty;
                    return response;
                }
                response.ID = objCustomer.ID;
                response.AdminID = new UsersEntity().GetWebPortalUserID();
                response.StatusCode = ServicesConstant.StatusCode;
                response.FirstName = objCustomer.FirstName;
                response.MiddleName = objCustomer.MiddleName;
                response.LastName = objCustomer.LastName;
                response.RewardTurn = objCustomer.RewardTurn;
                response.Token = new UserAuthorizationEntity().GenerateToken(response.ID, Convert.ToInt32(UserAccessType.Customer));
                return response;

            }
            catch (Exception ex)
            {
                // The message is set only when the exception text contains the LINQ error
                // "Sequence contains more than one element", which a single-result query raises
                // when several records match. That case becomes MsgToManyEmail. For any other
                // exception Message stays empty and the details go only to ErrorMessage.
                response.StatusCode = string.Empty;
                string message = string.Empty;
                if (ex != null)
                {
                    if (Convert.ToString(ex).Contains("Sequence contains more than one element"))
                    {
                        message = ServicesConstant.MsgToManyEmail;
                    }
                }
                else
                {
                    message = ServicesConstant.SomeErrorOccure;
                }
                response.Message = message;
                response.ErrorMessage = (ex == null ? string.Empty : Convert.ToString(ex));
                return response;
            }

        }

        /// <summary>
        /// Returns an empty response and does not touch any token. Expiretoken is the method that
        /// calls RemoveToken.
        /// </summary>
        public AuthenticationResponse CustomerLogout()
        {
            AuthenticationResponse response = new AuthenticationResponse();
            return response;
        }

        #region Mobile OTP
        /// <summary>
        /// Starts a mobile login. It finds the customer by cell number, refuses a blacklisted one,
        /// generates an OTP for the MobileCustomer access type and texts it through Clickatell. An
        /// empty cell number returns empty StatusCode and Message. An unregistered number returns
        /// CellNumberNotRegisterd.
        /// </summary>
        public AuthenticationResponse GenerateOTP(string CellNumber)
        {
            AuthenticationResponse response = new AuthenticationResponse();
            try
            {
                if (!string.IsNullOrEmpty(CellNumber))
                {
                    CustomerEntity cusEntity = new CustomerEntity();
                    Customer objCustomer = cusEntity.GetCustomerByCellNumber(CellNumber);
                    if (objCustomer != null)
                    {
                        if (objCustomer.IsBlacklisted != null && Convert.ToBoolean(objCustomer.IsBlacklisted))
                        {
                            response.Message = ServicesConstant.CustomerIsBlackListed;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                        response.StatusCode = ServicesConstant.StatusCode;
                        // The OTP is created and put in the response before the SMS is built. If
                        // building or sending the SMS throws, the catch replaces StatusCode and
                        // Message, but the OTP value already set stays on the response.
                        response.OTP = new UserAuthorizationEntity().GenerateOTP(objCustomer.ID, Convert.ToInt32(UserAccessType.MobileCustomer));
                        if (objCustomer != null)
                        {
                            // When the stored customer has no cell number, the OTP is generated
                            // but no SMS is sent, and the response still reports success.
                            if (!string.IsNullOrEmpty(objCustomer.CellNumber))
                            {
                                ClickatellRequest request = new ClickatellRequest();
                                // Builds the destination from the configured country code and the
                                // stored number after RemoveSpecialChars. This replaces the
                                // CellNumber parameter. For example, a code of "+1" and a stripped
                                // number of 5551234567 give "+15551234567".
                                CellNumber = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(objCustomer.CellNumber);
                                // The SMS body comes from the EqOrderPasswordMsgOTP receipt
                                // template with HTML removed. The ##OTP## placeholder is then
                                // replaced, and the OtpReadUnicode setting is appended at the end.
                                string messageBody = CommonLogic.RemoveHtmlforSMS(new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode((int)EmailTemplateType.EqOrderPasswordMsgOTP).TemplateContent);
                                messageBody = messageBody.Replace("##OTP##", response.OTP);
                                request.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                                request.toPhoneNumber = CellNumber;
                                request.messageContent = messageBody + Convert.ToString(CommonLogic.GetConfigValue("OtpReadUnicode"));
                                request.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();
                                new APIBaseCall().CallClickatell(request);
                            }
                        }
                        return response;
                    }
                    else
                    {
                        response.Message = ServicesConstant.CellNumberNotRegisterd;
                        response.StatusCode = string.Empty;
                        return response;
                    }
                }
                else
                {
                    response.Message = string.Empty;
                    response.StatusCode = string.Empty;
                    return response;
                }
            }
            catch (Exception ex)
            {
                response.StatusCode = string.Empty;
                string message = string.Empty;
                if (ex != null)
                {
                    if (Convert.ToString(ex).Contains("Sequence contains more than one element"))
                    {
                        message = ServicesConstant.MsgToManyEmail;
                    }
                }
                else
                {
                    message = ServicesConstant.SomeErrorOccure;
                }
                response.Message = message;
                response.ErrorMessage = (ex == null ? string.Empty : Convert.ToString(ex));
                return response;
            }
        }
        /// <summary>
        /// Emails a registered customer their login details and returns a message with the cell
        /// number masked. There is no try block, so template, configuration or mail errors reach
        /// the caller. An unknown email sets only Message to EmailNotRegistered and leaves
        /// StatusCode unset.
        /// </summary>
        public AuthenticationResponse RetriveCellNumber(string EmailAddress)
        {
            AuthenticationResponse response = new AuthenticationResponse();
            Customer customer = new CustomerEntity().GetCustomerByEmailAddress(EmailAddress);
            if (customer != null)
            {
                string CellNumber = CommonLogic.RemoveSpecialChars(customer.CellNumber);
                // Only the last four characters stay visible, and only when the stripped number is
                // longer than four. For example, 5551234567 becomes "***-***-4567". A number of
                // four or fewer characters is shown unmasked.
                if (CellNumber.Length > 4)
                {
                    CellNumber = "***-***-" + CellNumber.Substring(CellNumber.Length - 4);
                }
                response.Message = ServicesConstant.MsgRetriveCellNumber;
                response.Message = response.Message.Replace("##CellNumber##", CellNumber);
                response.StatusCode = ServicesConstant.StatusCode;
                string messageBody = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode((int)EmailTemplateType.RetrieveMobileOTP).TemplateContent;
                messageBody = messageBody.Replace("##CustomerName##", customer.FirstName + " " + customer.LastName);
                // The email body receives the stored cell number in full and unstripped. Only the
                // response message is masked.
                messageBody = messageBody.Replace("##CellNumber##", customer.CellNumber);
                messageBody = messageBody.Replace("##EmailAdress##", customer.EmailAddress);
                MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                MailAddress toAddress = new MailAddress(customer.EmailAddress, customer.FirstName + " " + customer.LastName);
                // The subject is the configured LANVOLIOMailSubject followed by a fixed suffix.
                // Both CC and BCC are passed as null.
                CommonLogic.SendMail(fromAddress, toAddress, null, null, messageBody, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your login information", "Retrive Cell Number", 0);
                
            }
            else
            {
                response.Message = ServicesConstant.EmailNotRegistered;
            }

            return response;
        }
        /// <summary>
        /// Completes an OTP login. A non-empty value returned by UserAuthorizationEntity.VarifyOTP
        /// means the OTP was accepted, and that same value is returned as Token instead of a newly
        /// generated token. It follows the same order-extension and blacklist rules as
        /// CustomerLogin but identifies the customer by cell number. There is no try block, so
        /// exceptions reach the caller.
        /// </summary>
        public AuthenticationResponse VarifyOTP(ValidateOTP validateOTP)
        {
            AuthenticationResponse response = new AuthenticationResponse();
            CustomerEntity cusEntity = new CustomerEntity();
            string OTP = new UserAuthorizationEntity().VarifyOTP(validateOTP);
            if (!string.IsNullOrEmpty(OTP))
            {
                #region Extend Customer Login
                if (validateOTP.PrimaryOrderId > 0)
                {
                    EquipmentOrder order = new EquipmentOrderEntity().GetCustomerEquipmentOrderByID(validateOTP.PrimaryOrderId);
                    var orderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByOrderID(validateOTP.PrimaryOrderId);
                    DateTime departDate = orderDetail.DepartureDate;
                    if (departDate.AddHours(1) < DateTime.Now || orderDetail.Returned || order.ReturnedImage == true)
                    {
                        response.Message = ServicesConstant.ExtendOrderPassed;
                        response.StatusCode = string.Empty;
                        return response;
                    }
                    else if (!(bool)order.IsCreditBilled || !(bool)order.IsCashBilled)
                    {
                        if (order.BillAtLaterDate==true)
                        {
                            response.Message = ServicesConstant.OrderIsUnPaid;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                    }
                    Customer objCustomer = new EquipmentOrderEntity().GetPrimaryOrderCustomerDetail(validateOTP.PrimaryOrderId);
                    // The cell number must match the stored one exactly, with no stripping or
                    // normalising. A different format is refused with WrongUser.
                    if (objCustomer.CellNumber == validateOTP.CellNumber)
                    {
                        if (order.IsRefundCash || order.IsRefundCredit)
                        {
                            response.Message = ServicesConstant.AttestationCanNotSignedDuetocancelorder;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                        string AttestationSignature = new OrderHistoryEntity().CheckAttestationSigningStatus(validateOTP.PrimaryOrderId);
                        if (!string.IsNullOrEmpty(AttestationSignature))
                        {
                            response.Message = ServicesConstant.CompleteElectronicAttestationToExtendOrder;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                        if (objCustomer.IsBlacklisted != null && Convert.ToBoolean(objCustomer.IsBlacklisted))
                        {
                            response.Message = ServicesConstant.CustomerIsBlackListed;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                        response.ID = objCustomer.ID;
                        response.AdminID = new UsersEntity().GetWebPortalUserID();
                        response.StatusCode = ServicesConstant.StatusCode;
                        response.FirstName = objCustomer.FirstName;
                        response.MiddleName = objCustomer.MiddleName;
                        response.LastName = objCustomer.LastName;
                        response.RewardTurn = objCustomer.RewardTurn;
                        response.Token = OTP;
                        return response;
                    }
                    else
                    {
                        response.Message = ServicesConstant.WrongUser;
                        response.StatusCode = string.Empty;
                        return response;
                    }

                    #endregion
                }
                // Reached only when PrimaryOrderId is zero or below, because every branch of the
                // extension block returns.
                Customer objCustomer2 = cusEntity.GetCustomerByCellNumber(validateOTP.CellNumber);
                if (objCustomer2 == null)
                {
                    response.Message = ServicesConstant.PlsChkCredential;
                    response.StatusCode = string.Empty;
                    return response;
                }
                if (objCustomer2.IsBlacklisted != null && Convert.ToBoolean(objCustomer2.IsBlacklisted))
                {
                    response.Message = ServicesConstant.CustomerIsBlackListed;
                    response.StatusCode = string.Empty;
                    return response;
                }
                response.ID = objCustomer2.ID;
                response.AdminID = new UsersEntity().GetWebPortalUserID();
                response.StatusCode = ServicesConstant.StatusCode;
                response.FirstName = objCustomer2.FirstName;
                response.MiddleName = objCustomer2.MiddleName;
                response.LastName = objCustomer2.LastName;
                response.RewardTurn = objCustomer2.RewardTurn;
                response.Token = OTP;
                return response;
            }
            else
            {
                response.Message = ServicesConstant.PlsChkOtp;
                response.StatusCode = string.Empty;
                return response;
            }
        }
        /// <summary>
        /// Delegates to UserAuthorizationEntity.RemoveToken. No argument is passed, so any choice
        /// of which token to remove is made there.
        /// </summary>
        public void Expiretoken()
        {
            new UserAuthorizationEntity().RemoveToken();
        }
        #endregion

        #region CompanyLogin
        /// <summary>
        /// Logs a company in by email and encrypted password. It returns the account name, company
        /// email, admin ID and a CompanyUser token. A null lookup gives PlsChkCredential, and the
        /// catch follows the same rule as CustomerLogin: only a multiple-match error gets
        /// MsgToManyEmail.
        /// </summary>
        public AuthenticationResponse CompanyLogin(LoginRequest loginRequest)
        {
                AuthenticationResponse authenticationResponse = new AuthenticationResponse();
                try
                {
                    CompanyEntity _companyEntity = new CompanyEntity();
                    Company objCompany = _companyEntity.GetCompanyByEmailAndPassword(loginRequest.Email, Cryptography.EncryptStringAES(loginRequest.Password, CommonLogic.GetConfigValue("sharedSecret")));
                    if (objCompany == null)
                    {
                        authenticationResponse.Message = ServicesConstant.PlsChkCredential;
                        authenticationResponse.StatusCode = string.Empty;
                        return authenticationResponse;
                    }
                    authenticationResponse.StatusCode = ServicesConstant.StatusCode;
                    authenticationResponse.AccountName = objCompany.AccountName;
                    authenticationResponse.CompanyEmail = objCompany.CompanyEmail;
                    authenticationResponse.AdminID = new UsersEntity().GetWebPortalUserID();

                    authenticationResponse.ID = objCompany.ID;

                    authenticationResponse.Token = new UserAuthorizationEntity().GenerateToken(authenticationResponse.ID, Convert.ToInt32(UserAccessType.CompanyUser));
                    return authenticationResponse;
                }
                catch (Exception ex)
                {
                    authenticationResponse.StatusCode = string.Empty;
                    string message = string.Empty;
                    if (ex != null)
                    {
                        if (Convert.ToString(ex).Contains("Sequence contains more than one element"))
                        {
                            message = ServicesConstant.MsgToManyEmail;
                        }
                    }
                    else
                    {
                        message = ServicesConstant.SomeErrorOccure;
                    }
                    authenticationResponse.Message = message;
                    authenticationResponse.ErrorMessage = (ex == null ? string.Empty : Convert.ToString(ex));
                    return authenticationResponse;
                }

        }

        #endregion

        #region ComporLogin
        /// <summary>
        /// Logs in a Compor. With PrimaryOrderId above zero it checks that the company order can
        /// still be extended and that the credentials match the Compor named on the order detail.
        /// Otherwise it looks the Compor up by email and encrypted password. On success it returns
        /// the associated company name, the CompanyID from the Compor account detail and a
        /// CompanyEmployee token. It has no blacklist check; inactive Compors are refused by the
        /// check at the end.
        /// </summary>
        public AuthenticationResponse ComporLogin(LoginRequest loginRequest)
        {
            AuthenticationResponse response = new AuthenticationResponse();
            try
            {
                ComporEntity _comporEntity = new ComporEntity();
                Compor objCompor = null;
                if (loginRequest.PrimaryOrderId > 0)
                {
                    #region Extend Compor Login
                    EquipmentOrder order = new EquipmentOrderEntity().GetCompanyEquipmentOrderByID(loginRequest.PrimaryOrderId);
                    var orderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByOrderID(loginRequest.PrimaryOrderId);
                    DateTime departDate = orderDetail.DepartureDate;
                    if (departDate.AddHours(1) < DateTime.Now || orderDetail.Returned || order.ReturnedImage == true)
                    {
                        response.Message = ServicesConstant.ExtendOrderPassed;
                        response.StatusCode = string.Empty;
                        return response;
                    }
                    else if (!order.IsPOCharged && order.BillAtLaterDate)
                    {
                        response.Message = ServicesConstant.OrderIsUnPaid;
                        response.StatusCode = string.Empty;
                        return response;
                    }
                    // The Compor is taken from ComporID on the order detail, not from the login
                    // email. The email and password below must then match that record.
                    objCompor = _comporEntity.GetComporByID(Convert.ToInt64(orderDetail.ComporID));
                    if (objCompor.EmailAddress.ToLower() == loginRequest.Email.ToLower() && objCompor.Password == Cryptography.EncryptStringAES(loginRequest.Password, CommonLogic.GetConfigValue("sharedSecret")))
                    {
                        if (order.IsRefundCredit || order.IsRefundCash)
                        {
                            response.Message = ServicesConstant.AttestationCanNotSignedDuetocancelorder;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                        string AttestationSignature = new OrderHistoryEntity().CheckAttestationSigningStatus(loginRequest.PrimaryOrderId);
                        if (!string.IsNullOrEmpty(AttestationSignature))
                        {
                            response.Message = ServicesConstant.CompleteElectronicAttestationToExtendOrder;
                            response.StatusCode = string.Empty;
                            return response;
                        }
                        // A null InActive counts as active.
                        response.InActive = objCompor.InActive ?? false;
                        response.StatusCode = ServicesConstant.StatusCode;
                        response.AccountName = objCompor.AssociatedCompanyName;
                        response.CompanyEmail = objCompor.EmailAddress;
                        response.AdminID = new UsersEntity().GetWebPortalUserID();
                        response.ID = objCompor.ID;
                        response.FirstName = objCompor.FirstName;
                        response.LastName = objCompor.LastName;
                        ComporAccountDetailEntity comporAccountDetailEntity = new ComporAccountDetailEntity();
                        var comporAccountDetail = comporAccountDetailEntity.GetComporAccountDetailByComporID(objCompor.ID);
                        response.CompanyID = comporAccountDetail.CompanyID;
                        response.Token = new UserAuthorizationEntity().GenerateToken(response.ID, Convert.ToInt32(UserAccessType.CompanyEmployee));
                        return response;
                    }
                    else
                    {
                        // This branch does not return. Control falls through to the InActive check
                        // and the final return with WrongUser still in Message.
                        response.Message = ServicesConstant.WrongUser;
                        response.StatusCode = string.Empty;

                    }
                    #endregion
                }
                else
                {
                    objCompor = _comporEntity.GetComporByEmailAndPassword(loginRequest.Email, Cryptography.EncryptStringAES(loginRequest.Password, CommonLogic.GetConfigValue("sharedSecret")));
                    if (objCompor == null)
                    {
                        response.Message = ServicesConstant.PlsChkCredential;
                        response.StatusCode = string.Empty;
                    }
                    else
                    {
                        response.InActive = objCompor.InActive ?? false;
                        response.StatusCode = ServicesConstant.StatusCode;
                        response.AccountName = objCompor.AssociatedCompanyName;
                        response.CompanyEmail = objCompor.EmailAddress;
                        response.AdminID = new UsersEntity().GetWebPortalUserID();
                        response.ID = objCompor.ID;
                        response.FirstName = objCompor.FirstName;
                        response.LastName = objCompor.LastName;
                        ComporAccountDetailEntity comporAccountDetailEntity = new ComporAccountDetailEntity();
                        var comporAccountDetail = comporAccountDetailEntity.GetComporAccountDetailByComporID(objCompor.ID);
                        response.CompanyID = comporAccountDetail.CompanyID;
                        // On the normal path an inactive Compor gets no token. The block below
                        // then marks the response as failed.
                        if (response.InActive != true)
                        {
                            response.Token = new UserAuthorizationEntity().GenerateToken(response.ID, Convert.ToInt32(UserAccessType.CompanyEmployee));
                        }
                    }
                }
                // Runs for both paths. An inactive Compor always ends with an empty StatusCode and
                // ComporIsInActive, which replaces any earlier message.
                if (response.InActive==true)
                {
                    response.Message = ServicesConstant.ComporIsInActive;
                    response.StatusCode = string.Empty;

                }
                return response;
            }
            catch (Exception ex)
            {
                response.StatusCode = string.Empty;
                string message = string.Empty;
                // Only the LINQ multiple-match error gets a message (MsgToManyEmail). Any other
                // exception leaves Message empty and puts the details in ErrorMessage.
                if (ex != null)
                {
                    if (Convert.ToString(ex).Contains("Sequence contains more than one element"))
                    {
                        message = ServicesConstant.MsgToManyEmail;
                    }
                }
                else
                {
                    message = ServicesConstant.SomeErrorOccure;
                }
                response.Message = message;
                response.ErrorMessage = (ex == null ? string.Empty : Convert.ToString(ex));
                return response;
            }

        }
        #endregion




      
    }
}
