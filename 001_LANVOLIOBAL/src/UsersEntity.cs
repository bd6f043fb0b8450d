/*
 * Manages user records: lookups that skip soft-deleted rows, password change and recovery,
 * dashboard settings, saving with rental site assignments, paged search through the GetUsersDetail
 * procedure, and account emails. Every user write goes through Save, which stamps the dates and
 * calls SaveChanges, and Delete only sets IsDeleted. The three email paths fill the same
 * placeholders from a template file and send through CommonLogic.SendMail, doing nothing when the
 * file does not exist. ChangePassword stores passwords as EncryptStringAES output keyed by the
 * sharedSecret config value, and the email paths decrypt them with the same key.
 */
using log4net;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.IO;
using System.Data.Entity.Core.Objects;

namespace LANVOLIO.BAL
{
    public class UsersEntity : BaseEntity
    {

        /// <summary>
        /// Get User By ID
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public User GetUserByID(long userID)
        {
            // Soft-deleted users count as missing, and null is returned when nothing matches.
            return db.Users.Where(x => x.ID == userID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Get User By Location ID
        /// </summary>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public User GetUserByLocationID(int locationID)
        {
            // Returns the first non-deleted user whose ParentLocationID matches, or null. Other
            // users of the location are not returned.
            return db.Users.Where(x => x.ParentLocationID == locationID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Get User By Email Address
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        public User GetUserByEmailAddress(string emailAddress)
        {
            // Matches the address ignoring case and skips soft-deleted users. ForgotPasswordMail
            // uses it to find the account.
            return db.Users.Where(x => x.EmailAddress.Equals(emailAddress, StringComparison.OrdinalIgnoreCase) && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// IsDuplicateEmailAddress
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool IsDuplicateEmailAddress(string emailAddress, long userID)
        {
            // The user's own ID is excluded, so re-saving a user with an unchanged address is not
            // a duplicate, and soft-deleted users never count. Example: an address held only by
            // user 7 gives false when checked with userID 7 and true with userID 8.
            if (db.Users.Where(x => x.EmailAddress.Equals(emailAddress, StringComparison.OrdinalIgnoreCase) && x.ID != userID && x.IsDeleted == false).FirstOrDefault() != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get User Email Address And Password
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public User GetUserByUsernameAndPassword(string emailAddress, string password)
        {
            // The password is compared exactly as passed, so it must already be in the stored form
            // that ChangePassword writes.
            return db.Users.Where(x => x.EmailAddress == emailAddress && x.Password == password && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// ChangePassword by user
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        public void ChangePassword(long userId, string oldPassword, string newPassword)
        {
            User user = GetUserByID(userId);
            // An unknown or soft-deleted user makes this a silent no-op. Only a wrong old password
            // throws.
            if (user != null)
            {
                // The old password is encrypted again and compared with the stored text. This
                // matches only when EncryptStringAES gives the same output for the same input and
                // sharedSecret.
                if (user.Password == Cryptography.EncryptStringAES(oldPassword, CommonLogic.GetConfigValue("sharedSecret")))
                {
                    user.Password = Cryptography.EncryptStringAES(newPassword, CommonLogic.GetConfigValue("sharedSecret"));
                    Save(user);
                }
                else
                {
                    throw new Exception("The password you entered does not match your saved password.");
                }
            }
        }

        /// <summary>
        /// Change dashboard auto refresh settings of user
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="seconds"></param>
        /// <param name="autoRefreshDashboard"></param>
        public void ChangeDashboardRefreshSecond(long userId, int seconds, bool autoRefreshDashboard)
        {
            User user = GetUserByID(userId);
            if (user != null)
            {
                // The seconds value is stored as given, without any range check.
                user.AutoRefreshDashboard = autoRefreshDashboard;
                user.DashboardRefreshSeconds = seconds;
                Save(user);
            }
        }

        /// <summary>
        /// ForgotPassword by user
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <param name="securityQuesID"></param>
        /// <param name="securityAnswer"></param>
        public void ForgotPasswordMail(string emailAddress, int securityQuesID, string securityAnswer, string emailTemplatePath)
        {
            User user = GetUserByEmailAddress(emailAddress);

        
            // Checks run in order: the user exists, a security question is set, then the question
            // ID and answer match. A missing question and a wrong answer give the same message, so
            // the caller cannot tell them apart.
            if (user != null)
            {
                if(user.SecurityQuestionID != null)
                {
                    // The answer is compared ignoring case. A null stored answer with a set
                    // question throws NullReferenceException.
                    if (user.SecurityQuestionID.Value == Convert.ToInt32(securityQuesID) && user.SecurityQuestionAnswer.Equals(securityAnswer, StringComparison.OrdinalIgnoreCase))
                    {
                        // With no template file, nothing is sent and no error is raised, even
                        // though the answer matched.
                        if (File.Exists(emailTemplatePath))
                        {
                            string emailBody = File.ReadAllText(emailTemplatePath);
                            // Replace swaps every occurrence literally. A placeholder absent from
                            // the template is skipped, and one used twice is filled both times.
                            emailBody = emailBody.Replace("##UserFirstName##", user.FirstName);
                            emailBody = emailBody.Replace("##UserEmailAddress##", user.EmailAddress);
                            emailBody = emailBody.Replace("##UserPassword##",Cryptography.DecryptStringAES(user.Password, CommonLogic.GetConfigValue("sharedSecret"))); //Password is already coming encrpted and need to decrypt it to send in email
                            emailBody = emailBody.Replace("##SiteURL##", CommonLogic.GetSiteURL() + "Login.aspx"); 
                            emailBody = emailBody.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));

                            MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                            MailAddress toAddress = new MailAddress(user.EmailAddress, user.FirstName + " " + user.LastName);

                            // The subject is the LANVOLIOMailSubject value with " – Your login
                            // information" appended. The last argument is the only SendMail input
                            // that differs between the three email methods.
                            CommonLogic.SendMail(fromAddress, toAddress, null, null, emailBody, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your login information", "Forgot Password Mail");
                        }
                    }
                    else
                    {
                        throw new Exception("The answer you provided to the security question does not match our records.");
                    }
                }
                else
                {
                    throw new Exception("The answer you provided to the security question does not match our records.");
                }


               


            }
            else
            {
                throw new Exception("The email address you provided does not match any record.");
            }
        }

        /// <summary>
        /// save user with rental site assignment
        /// </summary>
        /// <param name="user"></param>
        /// <param name="rentalSiteIds"></param>
        public void SaveUserWithRentalSiteAssignment(User user, List<int> rentalSiteIds, string emailpath)
        {
           
            // This check has to come before Save, which adds the user to the context and changes
            // its state. After that, new and existing users can no longer be told apart.
            bool isNewUserCreation = false;
            if (user.EntityState == System.Data.Entity.EntityState.Detached)
            {
                isNewUserCreation = true;
            }
            // The user is saved first, so the assignment sync below reads user.ID as it stands
            // after SaveChanges. Each step commits on its own, so if the sync throws, the user
            // stays saved and no welcome email is sent.
            Save(user);
            UserRentalSiteAssignmentEntity userRentalSiteAssignmentEntity = new UserRentalSiteAssignmentEntity();
            userRentalSiteAssignmentEntity.SaveUserRentalSiteAssignment(rentalSiteIds, user.ID);
            
            if (isNewUserCreation)
            {
                // Only newly created users get the welcome email, and edits to existing users send
                // nothing.
                this.WelcomeEmail(emailpath, user);
            }
        }


        /// <summary>
        /// Save user and send reset password email
        /// </summary>
        /// <param name="user"></param>
        public void ResetPassword(User user, string emailTemplatePath)
        {
            // The caller sets the new password on the user beforehand. It is saved first, and the
            // email then decrypts the stored value, so a failed save sends no email.
            Save(user);
            SendResetPasswordEmail(emailTemplatePath, user);
        }
        /// <summary>
        /// Same template filling and sender as ForgotPasswordMail, with no security checks. A
        /// missing template file means no email.
        /// </summary>
        private void SendResetPasswordEmail(string emailTemplatePath, User user)
        {
            if (File.Exists(emailTemplatePath))
            {
                string emailBody = File.ReadAllText(emailTemplatePath);
                emailBody = emailBody.Replace("##UserFirstName##", user.FirstName);
                emailBody = emailBody.Replace("##UserEmailAddress##", user.EmailAddress);
                emailBody = emailBody.Replace("##UserPassword##", Cryptography.DecryptStringAES(user.Password, CommonLogic.GetConfigValue("sharedSecret")));
                emailBody = emailBody.Replace("##SiteURL##", CommonLogic.GetSiteURL() + "Login.aspx");
                emailBody = emailBody.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));

                MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                MailAddress toAddress = new MailAddress(user.EmailAddress, user.FirstName + " " + user.LastName);
 
                CommonLogic.SendMail(fromAddress, toAddress, null, null, emailBody, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your login information", "Send Reset Password Email");
            }
        }

        /// <summary>
        /// Identical to SendResetPasswordEmail except for the final argument passed to SendMail.
        /// </summary>
        private void WelcomeEmail(string emailTemplatePath, User user)
        {
            if (File.Exists(emailTemplatePath))
            {
                string emailBody = File.ReadAllText(emailTemplatePath);
                emailBody = emailBody.Replace("##UserFirstName##", user.FirstName);
                emailBody = emailBody.Replace("##UserEmailAddress##", user.EmailAddress);
                emailBody = emailBody.Replace("##UserPassword##", Cryptography.DecryptStringAES(user.Password, CommonLogic.GetConfigValue("sharedSecret")));
                emailBody = emailBody.Replace("##SiteURL##", CommonLogic.GetSiteURL() + "Login.aspx");
                emailBody = emailBody.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));

                MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                MailAddress toAddress = new MailAddress(user.EmailAddress, user.FirstName + " " + user.LastName);

                CommonLogic.SendMail(fromAddress, toAddress, null, null, emailBody, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your login information", "Welcome Email");
            }
        }


        /// <summary>
        /// A searchText that parses as a positive integer becomes a customer ID filter, and the
        /// text search is cleared. Example: "1234" gives customerId 1234 and empty text, "smith"
        /// gives 0 and keeps the text, and "-5" gives -5 and keeps "-5" as text.
        /// </summary>
        public List<GetUsersDetail_Result> GetAllUserDetailBySearch(string sortField, string sortDirection, string searchText, string parentLocationIDs, int pageSize, int pageIndex, bool isSuperAdmin)
        {
            int customerId = 0;
            int.TryParse(searchText, out customerId);
            if (customerId > 0)
            {
                searchText = string.Empty;
            }

            // Runs the procedure in "Data" mode for one page. The TotalRecordCount output is
            // supplied but not read here, while GetNoOfUserDetailBySearch reads it.
            var query = db.GetUsersDetail("Data", pageIndex, pageSize, customerId, parentLocationIDs, isSuperAdmin, sortField, sortDirection, searchText, new ObjectParameter("TotalRecordCount", typeof(Int32)));

            return query.ToList();
        }

        public int GetNoOfUserDetailBySearch(string searchText, string parentLocationIDs, bool isSuperAdmin)
        {
            int customerId = 0;
            int.TryParse(searchText, out customerId);
            if (customerId > 0)
            {
                searchText = string.Empty;
            }

            ObjectParameter totalRecordCount = new ObjectParameter("TotalRecordCount", typeof(Int32));
            // Same filters in "Count" mode, with no paging or sorting.
            var query = db.GetUsersDetail("Count", default(int?), default(int?), customerId, parentLocationIDs, isSuperAdmin, null, null, searchText, totalRecordCount);

            // The results must be enumerated before the output parameter is filled, so this ToList
            // is needed even though its rows are discarded.
            query.ToList();
            return Convert.ToInt32(totalRecordCount.Value);
        }

        /// <summary>
        /// Create User
        /// </summary>
        /// <returns></returns>
        public User Create()
        {
            // The new user stays Detached until saved, which is how Save and
            // SaveUserWithRentalSiteAssignment recognise it as new.
            return db.Users.CreateObject();
        }

        /// <summary>
        /// Save User
        /// </summary>
        /// <param name="user"></param>
        public void Save(User user)
        {

            if (user.EntityState == System.Data.Entity.EntityState.Detached)
            {
                // New users get both dates from DateTime.Now in local time, while existing users
                // only get UpdatedDate.
                user.CreatedDate = DateTime.Now;
                user.UpdatedDate = DateTime.Now;
                db.AddToUsers(user);
            }
            else
            {
                user.UpdatedDate = DateTime.Now;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Delete User
        /// </summary>
        /// <param name="user"></param>
        public void Delete(User user)
        {
            // Soft delete: the row stays, and the lookups above that filter IsDeleted stop
            // returning it.
            user.IsDeleted = true;
            Save(user);
        }

        /// <summary>
        /// Get ID of the web portal user (customer admin)
        /// </summary>
        /// <returns></returns>
        public int GetWebPortalUserID()
        {
            // Returns the ID of the first user with IsCustomerAdmin set, or 0 when there is none,
            // and IsDeleted is not filtered here. Convert.ToInt32 throws for an ID outside the int
            // range.
            return Convert.ToInt32(db.Users.Where(x => x.IsCustomerAdmin == true).Select(x => x.ID).FirstOrDefault());
        }
    }
}
