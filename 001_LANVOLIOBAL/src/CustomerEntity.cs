/*
 * Handles the business side of Customer records through the db context inherited from BaseEntity.
 * It covers lookups (most of them skip soft-deleted rows), reward-point updates, paged and
 * free-text search through stored procedures, duplicate checks, license validation and account
 * emails. Most methods that change data end in Save. On a customer's first save, Save stamps
 * dates, generates and encrypts a password if none is set, adds the row and may register the
 * customer on an external site before SaveChanges. Deletes are soft. DeleteWithOperator first runs
 * CustomerCheck and then removes operators and customer inside one TransactionScope.
 */
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Transactions;
using System.Web;
namespace LANVOLIO.BAL
{
    /// <summary>
    /// Every query and Save here share the inherited db context, so an entity fetched through one
    /// instance should be saved through that same instance.
    /// </summary>
    public class CustomerEntity : BaseEntity
    {
        /// <summary>
        /// Get a customer By CellNumber
        /// </summary>
        public Customer GetCustomerByCellNumber(string CellNumber)
        {
            // ToList loads every customer row before filtering, so the Where runs in memory with
            // C# ordinal == comparison; returns the first non-deleted match or null.
            return db.Customers.ToList().Where(x => x.CellNumber == CellNumber && x.IsDeleted == false).FirstOrDefault();
        }

        public Boolean CheckCustomerIsBlackListed(Int64 Id)
        {
            // No IsDeleted filter here, so soft-deleted customers are checked as well.
            Customer c = db.Customers.Where(x => x.ID == Id).FirstOrDefault();
            bool isBlackListed = false;

            // IsBlacklisted is nullable; a null value counts as not blacklisted, otherwise the
            // stored flag is returned.
            if (!c.IsBlacklisted.HasValue)
            {
                return isBlackListed;
            }
            else
            {
                return Convert.ToBoolean(c.IsBlacklisted);
            }


        }


        /// <summary>
        /// Get a customer By Id
        /// </summary>
        public Customer GetCustomerByID(long customerID)
        {
            return db.Customers.Where(x => x.ID == customerID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Get Deleted Customer By ID
        /// </summary>
        public Customer GetDeletedCustomerByID(long customerID)
        {
            // Mirror of GetCustomerByID that finds only rows with IsDeleted set, returning null
            // for live or unknown IDs.
            return db.Customers.Where(x => x.ID == customerID && x.IsDeleted == true).FirstOrDefault();
        }
        /// <summary>
        /// Get Customer list from view
        /// </summary>
        public List<CustomerShortInfo> GetCustomerShirtInfoList()
        {
            // Reads the CustomerShortInfoes set sorted by CustomerName; no IsDeleted filter is
            // applied at this level.
            return db.CustomerShortInfoes.OrderBy(x => x.CustomerName).ToList();
        }

        public decimal GetCustomerRewardPointByID(long customerID)
        {
            // Unknown and soft-deleted customers both yield 0, so callers cannot tell them apart
            // from a real zero balance.
            Customer customer = db.Customers.Where(x => x.ID == customerID && x.IsDeleted == false).FirstOrDefault();
            if (customer != null)
            {
                return customer.RewardsPoint;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Create Duplicate Operator By OperatorID, CustomerID
        /// </summary>
        /// <param name="existingOperatorID">Operator ID of existing Operator </param>
        /// <param name="customerID">Customer ID, where to copy all properties of existing Operator </param>
        /// <returns></returns>
        public long CreateDuplicateOperatorByID(long existingOperatorID, long customerID)
        {
            // Copies an operator into another customer unless an operator with the same first and
            // last name already exists there, and returns whichever ID ends up under the target
            // customer.
            long operatorID;
            OperatorEntity operatorEntity = new OperatorEntity();
            var eOperator = operatorEntity.GetOperatorByID(existingOperatorID);
            // A non-zero result means a matching operator already exists for customerID; its ID is
            // returned and nothing is copied.
            operatorID = operatorEntity.CheckOperatorExistsByFirstLastNameAndCustID(eOperator.FirstName, eOperator.LastName,
                                                                                        customerID);
            if (operatorID == 0)
            {
                var cOperator = operatorEntity.Create();
                cOperator.CustomerID = customerID;
                cOperator.EmailId = eOperator.EmailId;
                cOperator.LicenceNo = eOperator.LicenceNo;
                cOperator.DOB = eOperator.DOB;
                cOperator.ExpiryDate = eOperator.ExpiryDate;
                cOperator.FirstName = eOperator.FirstName;
                cOperator.LastName = eOperator.LastName;
                cOperator.CellNumber = eOperator.CellNumber;
                cOperator.HomeNumber = eOperator.HomeNumber;
                cOperator.HeightFeet = eOperator.HeightFeet;
                cOperator.HeightInch = eOperator.HeightInch;
                cOperator.Weight = eOperator.Weight;
                cOperator.DeviceTypeID = eOperator.DeviceTypeID;
                cOperator.DeviceStyle = eOperator.DeviceStyle;
                cOperator.AccessoryTypeID = eOperator.AccessoryTypeID;
                cOperator.IsSignOnFile = eOperator.IsSignOnFile;
                cOperator.SignedDate = eOperator.SignedDate;
                cOperator.Note = eOperator.Note;
                // The copy is never marked default, so the target customer's existing default
                // operator is left unchanged.
                cOperator.IsDefault = false;
                new OperatorEntity().Save(cOperator); //operator added
                // The ID is read after Save, which is where the database assigns it.
                operatorID = cOperator.ID; //operator ID
                // Sign-on data is copied only for a newly created operator, never for one found by
                // the name check.
                ApplySignOnFileLocation(operatorID, existingOperatorID);
            }
            return operatorID;
        }

        /// <summary>
        /// Copy Data from Existing  Sign On File Location to New )
        /// </summary>
        /// <param name="newOperatorID">Operator ID of new Operator </param>
        /// <param name="existingOperatorID">Operator ID of existing Operator </param>
        /// <returns></returns>
        public void ApplySignOnFileLocation(long newOperatorID, long existingOperatorID)
        {
            OperatorSignOnFileEntity operatorSignOnFileEntity = new OperatorSignOnFileEntity();
            operatorSignOnFileEntity.SetNewOperatorSignOnData(newOperatorID, existingOperatorID);
        }
        public bool CheckCustomerExistsByFirstAndLastName(string FirstName, string MiddleName, string LastName)
        {
            // Calls the duplicate-name procedure with ID 0, treats a null result as false, then
            // inverts it: a procedure result of true (duplicate) returns false, and false or null
            // returns true.
            return (db.IsDuplicateCustomerName(FirstName, MiddleName, LastName, 0).FirstOrDefault() ?? false) == false ? true : false;
        }

        /// <summary>
        /// Update existing Customer's Reward point By CustomerID.
        /// </summary>
        public void UpdateCustomerRewardPointByID(long customerID, decimal rewardPoint)
        {
            // Overwrites the balance rather than adding to it; a missing or soft-deleted customer
            // is ignored silently.
            Customer customer = db.Customers.Where(x => x.ID == customerID && x.IsDeleted == false).FirstOrDefault();
            if (customer != null)
            {
                customer.RewardsPoint = rewardPoint;
                Save(customer);
            }
        }

        /// <summary>
        /// Update existing Customer's Reward point By CustomerID.
        /// </summary>
        public decimal AdjustCustomerRewardPointAndSetRewardTurnByID(long customerID, decimal rewardPoint, bool isAdded, bool rewardTurn)
        {
            // Example: RewardsPoint 100, rewardPoint 25, isAdded false gives 75, which is saved
            // and returned. Nothing stops the balance going below zero.
            Customer customer = db.Customers.Where(x => x.ID == customerID && x.IsDeleted == false).FirstOrDefault();
            if (customer != null)
            {
                if (isAdded)
                    customer.RewardsPoint += rewardPoint;
                else
                    customer.RewardsPoint -= rewardPoint;

                customer.RewardTurn = rewardTurn;

                Save(customer);

                return customer.RewardsPoint;
            }
            else
            {
                // Unlike UpdateCustomerRewardPointByID, an unknown or soft-deleted customer raises
                // an exception here.
                throw new Exception("Customer Not found for Adjust Customer Reward Point");
            }
        }
        /// <summary>
        /// Get list of Customer.
        /// </summary>
        public List<Customer> GetAllCustomer()
        {
            return db.Customers.Where(x => x.IsDeleted == false).OrderBy(x => x.FirstName).ToList();
        }
        /// <summary>
        /// Get list of Customer.
        /// </summary>
        public List<GetCustomerDetail_Result> GetAllCustomerBySearch(string sortField, string sortDirection, string searchText, int pageSize, int pageIndex)
        {
            // A non-numeric search text leaves number at 0; "1042" gives 1042 and "Smith" gives 0.
            // The procedure receives both the number and the raw text.
            int number;
            int.TryParse(searchText, out number);
            // The output parameter is required by the procedure signature; its value is not read
            // in this data overload.
            ObjectParameter TotalRecordCount = new ObjectParameter("TotalRecordCount", Type.GetType("System.Int32"));
            // The "Data" mode returns one page of rows. Distinct is applied to that page after the
            // procedure has paged it.
            return db.GetCustomerDetail("Data", number, searchText, pageIndex, pageSize, sortField, sortDirection, TotalRecordCount).Distinct().ToList();
        }

        /// <summary>
        /// Records count of customer search.
        /// </summary>
        public int GetNoOfCustomerBySearch(string searchText)
        {
            int number;
            int.TryParse(searchText, out number);
            ObjectParameter TotalRecordCount = new ObjectParameter("TotalRecordCount", Type.GetType("System.Int32"));
            // The "Count" mode needs no paging or sort arguments. ToList forces the procedure to
            // run and its result to be consumed, which is when EF fills the output parameter read
            // next.
            db.GetCustomerDetail("Count", number, searchText, null, null, null, null, TotalRecordCount).ToList();
            return Convert.ToInt32(TotalRecordCount.Value);
        }

        /// <summary>
        /// Get list of Customer for search.
        /// </summary>
        public List<GetCustomerSearchDetail_Result> GetAllCustomerBySearch(string searchText)
        {
            return db.GetCustomerSearchDetail(searchText).ToList();
        }
        /// <summary>
        /// Get list of Customer for search.
        /// </summary>
        public List<GetCustomerSearchShortDetail_Result> GetAllCustomerSearchShortDetail(string searchText)
        {
            return db.GetCustomerSearchShortDetail(searchText).ToList();
        }

        /// <summary>
        /// Is Duplicate CellNumber of Customer
        /// </summary>
        public bool IsDuplicateCellNumberOfCustomer(string cellNumber, long customerID)
        {
            // The customer's own ID is excluded so that an edit keeping the same number is not
            // flagged; a new customer passes its default ID 0.
            Customer customer = db.Customers.Where(x => x.CellNumber.Equals(cellNumber, StringComparison.OrdinalIgnoreCase)
                                                   && x.ID != customerID && x.IsDeleted == false).FirstOrDefault();
            if (customer != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Create An New Entity
        /// </summary>
        public Customer Create()
        {
            // CreateObject returns a detached entity, which is the state Save uses to decide to
            // insert.
            return db.Customers.CreateObject();
        }
        /// <summary>
        /// Save Customer
        /// </summary>
        public long Save(Customer customer)
        {
            // Detached means not yet tracked by the context, so this branch inserts; tracked
            // customers only get UpdatedDate refreshed.
            if (customer.EntityState == System.Data.Entity.EntityState.Detached)
            {
                customer.CreatedDate = DateTime.Now;
                customer.UpdatedDate = DateTime.Now;
                // New customers always start with RewardTurn true, whatever the caller set.
                customer.RewardTurn = true;

                // Example: FirstName "Jo", LastName "Smith" gives "JoSm" + 32 hex GUID digits +
                // "12#", which is then encrypted with the sharedSecret config value.
                if (string.IsNullOrEmpty(customer.Password))
                {
                    string year = "12#";
                    // Math.Min keeps Substring in range for one-letter names, so "A" stays "A".
                    string firstName = customer.FirstName.Substring(0, Math.Min(2, customer.FirstName.Length));
                    string lastname = customer.LastName.Substring(0, Math.Min(2, customer.LastName.Length));
                    // Empty names fall back to fixed letters, so the generated value always has a
                    // four-character prefix.
                    if (firstName == "")
                    {
                        firstName = "AB";
                    }
                    if (lastname == "")
                    {
                        lastname = "YZ";
                    }
                    string generatedPassword = firstName + lastname + Guid.NewGuid().ToString("N") + year;
                    customer.Password = Cryptography.EncryptStringAES(generatedPassword, CommonLogic.GetConfigValue("sharedSecret"));
                }

                db.AddToCustomers(customer);
                // Only the exact config string "True" enables the external registration; any other
                // value, including "true", skips it.
                if (CommonLogic.GetConfigValue("LANVOLIOToWPCustomerIsActive") == "True")
                {
                    RegistrationRequest registrationRequest = new RegistrationRequest();
                    registrationRequest.FirstName = customer.FirstName;
                    registrationRequest.LastName = customer.LastName;
                    registrationRequest.Email = customer.EmailAddress;
                    // The request receives Password as it is currently held, which is the
                    // encrypted value when it was generated above.
                    registrationRequest.Password = customer.Password;
                    // This external call runs before SaveChanges, so it happens even if the
                    // database save then fails.
                    StoreCustomerToWp(registrationRequest);
                }

            }
            else
            {
                customer.UpdatedDate = DateTime.Now;
            }
            // SaveChanges commits every pending change in the shared context, not only this
            // customer.
            db.SaveChanges();
            // For inserts the ID is populated only after SaveChanges.
            return customer.ID;
        }

        public void CustomerWelcomeEmail(Customer customer)
        {
            // HttpContext.Current must be available, so this works only within a web request.
            string welcomeEmailHtml = File.ReadAllText(HttpContext.Current.Server.MapPath("~/EmailTemplate/WelcomeUser.html"));

            // An empty template file means no mail is sent.
            if (!string.IsNullOrEmpty(welcomeEmailHtml))
            {
                welcomeEmailHtml = welcomeEmailHtml.Replace("##UserFirstName##", customer.FirstName);
                welcomeEmailHtml = welcomeEmailHtml.Replace("##UserEmailAddress##", customer.EmailAddress);
                welcomeEmailHtml = welcomeEmailHtml.Replace("##UserPassword##", customer.Password);
                welcomeEmailHtml = welcomeEmailHtml.Replace("##SiteURL##", CommonLogic.GetConfigValue("WebsiteUrl"));
                welcomeEmailHtml = welcomeEmailHtml.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOTitle"));

                var fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                var receiptAddress = new MailAddress(customer.EmailAddress, customer.FirstName + " " + customer.LastName);

                CommonLogic.SendMail(fromAddress, receiptAddress, null, null, welcomeEmailHtml, CommonLogic.GetConfigValue("LANVOLIOTitle") + " – Your login information", "Welcome Email", 0);
            }
        }

        /// <summary>
        /// Save Customer
        /// </summary>
        public void SaveCustomerWithOperator(Customer customer, Operator defaultOpeartor, List<Operator> anotherOperatorList)
        {
            // The customer insert or update and both operator saves commit together; an exception
            // before Complete rolls all of them back when the scope is disposed.
            using (TransactionScope transaction = new TransactionScope())
            {
                // IsCompleted is set before Save so that it is written in the same SaveChanges.
                customer.IsCompleted = true;
                Save(customer);
                OperatorEntity operatorEntity = new OperatorEntity();
                operatorEntity.SaveDefaultOperator(defaultOpeartor, customer.ID);
                operatorEntity.SaveAnotherOperator(anotherOperatorList, defaultOpeartor, customer.ID);
                transaction.Complete();
            }
        }
        /// <summary>
        /// CustomerCheck runs before the transaction opens, so a referenced customer throws before
        /// any operator is touched.
        /// </summary>
        public void DeleteWithOperator(Customer customer)
        {
            //first check in Equipment Order and Equipment Order Detail WITH CUSTOMER ID
            CustomerCheck(customer.ID);

            using (TransactionScope transaction = new TransactionScope())
            {
                OperatorEntity operatorEntity = new OperatorEntity();
                operatorEntity.DeleteOperatorsByCustomerId(customer.ID);
                Delete(customer);
                transaction.Complete();
            }
        }

        /// <summary>
        /// Throws on the first reference found, checking EquipmentOrder before
        /// EquipmentOrderDetail; it returns normally when neither exists.
        /// </summary>
        public void CustomerCheck(long customerID)
        {
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            EquipmentOrder equipmentOrder = equipmentOrderEntity.GetEquipmentOrderByCustomerID(customerID);

            if (equipmentOrder != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in Equipment Order record.");
            }

            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            EquipmentOrderDetail equipmentOrderDetail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByCustomerID(customerID);

            if (equipmentOrderDetail != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in Equipment Order Detail record.");
            }
        }

        /// <summary>
        /// Delete Customer
        /// </summary>
        public void Delete(Customer customer)
        {
            // Soft delete: the row stays with IsDeleted set. The customer must be tracked by this
            // context, because Save treats a detached one as new and inserts it.
            customer.IsDeleted = true;
            Save(customer);
        }
        /// <summary>
        /// Check Is Duplicate Customer Name
        /// </summary>
        public bool IsDuplicateCustomerName(string firstName, string middleName, string lastName, long ID)
        {
            // A null procedure result counts as not duplicate. Passing the customer's own ID lets
            // an edit keep its name.
            bool? result = db.IsDuplicateCustomerName(firstName, middleName, lastName, ID).FirstOrDefault();
            if (result == null)
                return false;
            else
                return (bool)result;

        }
        /// <summary>
        /// Get Customer list for custom Search.
        /// </summary>
        public List<string> GetCustomerSearchText(string searchText, bool IsBlackListCheck)
        {
            // Builds "First Middle Last" with a space only after non-empty parts; First "Ana",
            // Middle "", Last "Lee" gives "Ana Lee". The match is a substring match on that full
            // string.
            return db.Customers.Where(x => (((x.FirstName.Length > 0 ? x.FirstName + " " : "") + (x.MiddleName.Length > 0 ? x.MiddleName + " " : "") + (x.LastName)).Contains(searchText))
                && x.IsDeleted == false).Select(x => ((x.FirstName.Length > 0 ? x.FirstName + " " : "") + (x.MiddleName.Length > 0 ? x.MiddleName + " " : "") + x.LastName)).ToList();
        }

        /// <summary>
        /// Get Last Name For search.
        /// </summary>
        public List<string> GetCustomerLastNameSearchText(string searchText)
        {
            // Matching last names are returned once per customer, so repeated names appear
            // repeatedly.
            return db.Customers.Where(x => x.LastName.Contains(searchText) && x.IsDeleted == false).Select(x => x.LastName).ToList();
        }

        //Check Email For Duplicate
        public bool IsDuplicateEmail(string email, long id)
        {
            // Only the input is trimmed, and the comparison is plain equality against the stored
            // address; the customer's own ID is excluded.
            return db.Customers.Where(x => x.EmailAddress == email.Trim() && x.ID != id && x.IsDeleted == false).Any();
        }
        public ValidateLicenseMapper ValiDateCustomerLicense()
        {
            // The customer is taken from the current token, not from a parameter.
            long CusTomerID = new UserAuthorizationEntity().GetCustomerIDFromToken();
            ValidateLicenseMapper validateLicenseMapper = new ValidateLicenseMapper();

            //Increase command time out
            db.CommandTimeout = 500;

            //first check Payor Customer
            Customer customer = db.Customers.Where(x => x.ID == CusTomerID).FirstOrDefault();

            //find customer document
            CustomerDocument customerDocument = db.CustomerDocuments.Where(x => x.CustomerId == CusTomerID && x.IsDelete == false).FirstOrDefault();

            // If the token's customer is not found, the mapper is returned with default values and
            // no StatusCode.
            if (customer != null)
            {
                //Check License of Payor Customer
                if (customer.ExpiryDate == null || customerDocument == null)
                {
                    // A license counts as available only when ExpiryDate is set and a non-deleted
                    // CustomerDocument exists.
                    validateLicenseMapper.IsLicenseAvailableForPayor = false;
                    validateLicenseMapper.IsValidLicenseForPayor = false;
                }
                else
                {
                    validateLicenseMapper.IsLicenseAvailableForPayor = true;
                    // Valid means the expiry lies strictly after the current time.
                    validateLicenseMapper.IsValidLicenseForPayor = customer.ExpiryDate > DateTime.Now ? true : false;
                }
                //Check License of Default Operator
                List<long> validateOperator = new List<long>();
                List<long> notAvailableOperator = new List<long>();
                // Only the customer's default operator is checked; it is wrapped in a one-item
                // list for the loop.
                var defaultOperator = new OperatorEntity().GetDefaultOperatorByCustomerID(CusTomerID);
                if (defaultOperator != null)
                {
                    List<Operator> Operators = new List<Operator> { defaultOperator };

                    foreach (var item in Operators)
                    {
                        if (item != null)
                            if (item.ExpiryDate == null)
                            {
                                // An operator with no ExpiryDate is recorded as having no license
                                // and skips the expiry check.
                                notAvailableOperator.Add(item.ID);
                                continue;
                            }
                        if (item.ExpiryDate < DateTime.Now)
                        {
                            // validateOperator collects expired operators, and is later assigned
                            // to NotValidLicenseForOperator.
                            validateOperator.Add(item.ID);
                        }
                    }
                }

                //get active order for customer
                var activeOrder = db.GetActiveOrderForCustomer(CusTomerID, Convert.ToString(DateTime.Now), "DataValidate").ToList();
                // True when the procedure returns at least one active order for the current time.
                validateLicenseMapper.IsActiveOrderAval = activeOrder != null && activeOrder.Count > 0 ? true : false;

                //Assign
                validateLicenseMapper.NotValidLicenseForOperator = validateOperator;
                validateLicenseMapper.lstLicenseNotAvailableForOperator = notAvailableOperator;

                validateLicenseMapper.StatusCode = ServicesConstant.StatusCode;
            }


            return validateLicenseMapper;
        }

        /// <summary>
        /// Returns an empty string on success and also when the customer is unknown or deleted; a
        /// message is returned only when oldPassword differs from the stored value.
        /// </summary>
        public string ChangePassword(long customerID, string oldPassword, string newPassword)
        {
            var customer = GetCustomerByID(customerID);
            string errorMsg = string.Empty;
            if (customer != null)
            {
                if (customer.Password == oldPassword)
                {
                    // newPassword is stored exactly as passed in.
                    customer.Password = newPassword;
                    Save(customer);
                }
                else
                {
                    errorMsg = "The Current password you entered does not match your saved password.";
                }
            }
            return errorMsg;
        }

        public Customer GetCustomerByEmailAddress(string emailAddress) {
            // Case-insensitive address match among non-deleted customers; the first match or null
            // is returned.
            return db.Customers.Where(x => x.EmailAddress.Equals(emailAddress, StringComparison.OrdinalIgnoreCase)
                                                   && x.IsDeleted == false).FirstOrDefault();
        }
        public void UpdateBounceBackOffer(long customerID, long adminID)
        {

            // The fetch and the Save run through the same new instance, so the customer stays
            // tracked and Save updates it instead of inserting it.
            CustomerEntity customerEntity = new CustomerEntity();
            Customer customer = customerEntity.GetCustomerByID(Convert.ToInt64(customerID));
            customer.UpdatedBy = adminID;
            customer.IsGivenBounceBack = true;
            customerEntity.Save(customer);


        }

        public Customer GetCustomerByEmailAndPassword(string email, string password) {
            // SingleOrDefault throws if more than one live customer matches. The password is
            // compared with the stored column value directly.
            return db.Customers.Where(x => x.EmailAddress == email && x.Password == password && x.IsDeleted == false).SingleOrDefault();
        }
        public EmailByCustomerName GetEmailByCustomerName(string firstName, string middleName, string lastName)
        {

            var emailByCustomerName = new EmailByCustomerName();
            // The newly constructed object is replaced by the procedure's first row, or by null
            // when it returns none.
            emailByCustomerName= db.GetEmailByCustomerName(firstName, middleName, lastName).FirstOrDefault();


            return emailByCustomerName;
        }
        public List<Customer> customerRecordWithNullPassword()
        {
            // Deleted customers are included as well.
            return db.Customers.Where(x => x.Password ==null).ToList();
        }

        public bool ChangeCustomerPassword(long userId, string newPassword)
        {
            try
            {
                // Any exception from encryption or the procedure is swallowed and reported only as
                // false.
                string generatedPasswordEncrypted = Cryptography.EncryptStringAES(newPassword, CommonLogic.GetConfigValue("sharedSecret"));
                db.changeCustomerPasswordWherePasswordIsNull(Convert.ToInt64(userId), generatedPasswordEncrypted);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
           
        }
        public void ForgotCellNumberEmail(Customer customer)
        {
            string forgotEmailHtml = string.Empty;

            // The template text comes from ReceiptTemplateEntity rather than a file, so this
            // method does not need HttpContext.
            forgotEmailHtml = new ReceiptTemplateEntity().GetReceiptTemplateByTemplateCode(31).TemplateContent;
            forgotEmailHtml = forgotEmailHtml.Replace("##CustomerName##", customer.FirstName + " " + customer.LastName);
            forgotEmailHtml = forgotEmailHtml.Replace("##CellNumber##", customer.CellNumber);
            // The placeholder keys must match the template text exactly, including the spelling
            // "##EmailAdress##".
            forgotEmailHtml = forgotEmailHtml.Replace("##EmailAdress##", customer.EmailAddress);

            var fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
            var receiptAddress = new MailAddress(customer.EmailAddress, customer.FirstName + " " + customer.LastName);


            CommonLogic.SendMail(fromAddress, receiptAddress, null, null, forgotEmailHtml, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your login information", "Retrive Cell Number", 0);
        }

        /// <summary>
        /// Mails the customer's password to the customer's own address
        /// </summary>
        public void ForgotPasswordEmail(Customer customer)
        {
            // The template path is read from the EmailTemplate config value and mapped through the
            // current HTTP request.
            string forgotEmailHtml = File.ReadAllText(HttpContext.Current.Server.MapPath(CommonLogic.GetConfigValue("EmailTemplate")));
            forgotEmailHtml = forgotEmailHtml.Replace("##UserFirstName##", customer.FirstName);
            forgotEmailHtml = forgotEmailHtml.Replace("##UserEmailAddress##", customer.EmailAddress);
            // Password must hold a value encrypted with the same sharedSecret, such as the one
            // written by Save or ChangeCustomerPassword.
            forgotEmailHtml = forgotEmailHtml.Replace("##UserPassword##", Cryptography.DecryptStringAES(customer.Password, CommonLogic.GetConfigValue("sharedSecret")));
            forgotEmailHtml = forgotEmailHtml.Replace("##SiteURL##", CommonLogic.GetConfigValue("WebsiteUrl"));
            forgotEmailHtml = forgotEmailHtml.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));

            var fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
            var receiptAddress = new MailAddress(customer.EmailAddress, customer.FirstName + " " + customer.LastName);

            CommonLogic.SendMail(fromAddress, receiptAddress, null, null, forgotEmailHtml, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your login information", "Forgot Password Mail", 0);
        }

        public void StoreCustomerToWp(RegistrationRequest registraionRequest)
        {
            WordPressRegistrationRequest WPregistraionRequest = new WordPressRegistrationRequest();
            // The username is first and last name joined by a space.
            WPregistraionRequest.username = registraionRequest.FirstName + " " + registraionRequest.LastName;
            WPregistraionRequest.first_name = registraionRequest.FirstName;
            WPregistraionRequest.last_name = registraionRequest.LastName;
            WPregistraionRequest.email = registraionRequest.Email;
            WPregistraionRequest.password = registraionRequest.Password;
            WPregistraionRequest.insecure = "cool";
            APIBaseCall wordpressApi = new APIBaseCall();
            // Sends the mapped request through APIBaseCall.SaveCustomerToWP.
            wordpressApi.SaveCustomerToWP(WPregistraionRequest);
        }
    }
}
