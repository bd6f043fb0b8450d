using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;

namespace LANVOLIO.BAL
{
    public class ComporEntity : BaseEntity
    {
        #region Validate Compor's detail(Validation)
        /// <summary>
        /// Method to validate the duplicate compor which uses email address
        /// </summary>
        /// <param name="emailAddress">emailaddress</param>
        /// <param name="comporID">compor Identification number</param>
        /// <returns>If it existes returns true as a result else it returns false</returns>
        public bool IsDuplicateEmailAddress(string emailAddress, long comporID)
        {
            if (db.Compors.Where(x => x.EmailAddress.Equals(emailAddress, StringComparison.OrdinalIgnoreCase) && x.ID != comporID && x.IsDeleted == false).FirstOrDefault() != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Method to validate the duplicate compor which uses cell number
        /// </summary>
        /// <param name="cellNumber">cell number</param>
        /// <param name="comporID">compor Identification number</param>
        /// <returns>If it existes returns true as a result else it returns false</returns>
        public bool IsDuplicateCellNumberOfCompor(string cellNumber, long comporID)
        {
            if (db.Compors.Where(x => x.CellNumber.Equals(cellNumber, StringComparison.OrdinalIgnoreCase) && x.ID != comporID && x.IsDeleted == false).FirstOrDefault() != null)
                return true;
            else
                return false;
        }
        #endregion
        
        /// <summary>
        /// Method to get ComporDetail using comporID
        /// </summary>
        /// <param name="comporID">compor id</param>
        /// <returns>Returns compor detail as  a result</returns>
        public Compor GetComporByID(long comporID)
        {
            return db.Compors.Where(x => x.ID == comporID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Method to add compor in Compor entitiy object
        /// This method is created to seperate the Data Object logic into Business Object
        /// </summary>
        /// <returns>compor</returns>
        public Compor Create()
        {
            return this.db.Compors.CreateObject();
        }

        /// <summary>
        /// Method to save the compor detail
        /// </summary>
        /// <param name="compor">compor</param>
        public void Save(Compor compor)
        {
            if (compor.EntityState == System.Data.Entity.EntityState.Detached)
            {
                compor.CreatedDate = DateTime.Now; compor.UpdatedDate = DateTime.Now;
                db.AddToCompors(compor);
            }
            else
            {
                compor.UpdatedDate = DateTime.Now;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Method to get the compor Id using the compor details
        /// </summary>
        /// <param name="compor">compor</param>
        /// <returns>compor</returns>
        public Compor GetComporIdUsingComporDetails(Compor compor)
        {
            return db.Compors.Where(x => x.FirstName == compor.FirstName && x.LastName == compor.LastName && x.EmailAddress == compor.EmailAddress && x.UserAccessLevelID == compor.UserAccessLevelID).FirstOrDefault();
        }

        /// <summary>
        /// Method to Assign Organization and Clients to Users
        /// </summary>
        /// <param name="compor">compor</param>
        /// <param name="AccountIds">Account id</param>
        /// <param name="emailpath">Email path</param>
        public void SaveUserWithComporUserAssignment(Compor compor, List<long> AccountIds, string emailpath)
        {
            bool IsNew = false;
            if (compor.EntityState == System.Data.Entity.EntityState.Detached)
            {
                IsNew = true;
            }
            Save(compor);
            ComporAccountDetailEntity comporAccountDetailEntity = new ComporAccountDetailEntity();
            comporAccountDetailEntity.SaveComporAccountAssignment(AccountIds, compor.ID);

            if (IsNew)
            {
                WelcomeEmail(emailpath, compor);
            }
        }

        /// <summary>
        /// Method to Send Welcome Email To New User
        /// </summary>
        /// <param name="emailTemplatePath">email template path</param>
        /// <param name="compor">compor</param>
        private void WelcomeEmail(string emailTemplatePath, Compor compor)
        {
            if (File.Exists(emailTemplatePath))
            {
                string mailMessage = File.ReadAllText(emailTemplatePath);
                mailMessage = mailMessage.Replace("##UserFirstName##", compor.FirstName + " " + compor.LastName);
                mailMessage = mailMessage.Replace("##UserEmailAddress##", compor.EmailAddress);
                mailMessage = mailMessage.Replace("##UserPassword##", Cryptography.DecryptStringAES(compor.Password, CommonLogic.GetConfigValue("sharedSecret")));
                mailMessage = mailMessage.Replace("##SiteURL##", CommonLogic.GetConfigValue("CompreservationsiteUrl"));
                mailMessage = mailMessage.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));

                MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                MailAddress toAddress = new MailAddress(compor.EmailAddress, compor.FirstName + " " + compor.LastName);
                CommonLogic.SendMail(fromAddress, toAddress, null, null, mailMessage, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your login information", "Welcome Email", 0);
            }
        }

        /// <summary>
        /// Method to get compor detail using Search Filters - for Search Panel Filter
        /// </summary>
        /// <param name="sortField">sort field name</param>
        /// <param name="sortDirection">sort direction</param>
        /// <param name="searchText">search text</param>
        /// <param name="pageSize">page size</param>
        /// <param name="pageIndex">page index/param>
        /// <returns>Return list of Compor</returns>
        public List<GetComporDetail_Result> GetComporDetailBySearch(string sortField, string sortDirection, string searchText, int pageSize, int pageIndex)
        {
            System.Data.Entity.Core.Objects.ObjectParameter TotalRecordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            List<GetComporDetail_Result> result = db.GetComporDetail("Data", pageIndex, pageSize, sortField, sortDirection, searchText, TotalRecordCount).ToList();
            return result;
        }

        /// <summary>
        /// Method to get the total number of compor detail using Search Filters - for Search Panel Filter
        /// </summary>
        /// <param name="searchText">search text</param>
        /// <returns>Return total number of Compor</returns>
        public int GetNoOfComporDetailBySearch(string searchText)
        {
            System.Data.Entity.Core.Objects.ObjectParameter TotalRecordCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            List<GetComporDetail_Result> result = db.GetComporDetail("Count", null, null, null, null, searchText, TotalRecordCount).ToList();
            return Convert.ToInt32(TotalRecordCount.Value);
        }

        /// <summary>
        /// Method to get compor using email address and password - for Login
        /// </summary>
        /// <param name="email">email</param>
        /// <param name="password">password</param>
        /// <returns>Returns the compor information</returns>
        public Compor GetComporByEmailAndPassword(string email, string password)
        {
            return db.Compors.Where(x => x.EmailAddress == email && x.Password == password && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// This method is used to change the password of the current logged in compor
        /// </summary>
        /// <param name="comporID">compor identification number</param>
        /// <param name="oldPassword">old password</param>
        /// <param name="newPassword">new password</param>
        public string ChangePassword(long comporID, string oldPassword, string newPassword)
        {
            Compor currentCompor = GetComporByID(comporID);
            string message = string.Empty;
            if (currentCompor != null)
            {
                if (currentCompor.Password == oldPassword)
                {
                    currentCompor.Password = newPassword;
                    Save(currentCompor);
                }
                else
                {
                    message = "The Current password you entered does not match your saved password.";
                }
            }
            return message;
        }
        

        /// <summary>
        /// Method to delete the comporuser (Soft Delete)
        /// </summary>    
        /// <param name="comporID">compor id</param>
        /// <returns>Message for deleted successfully or not</returns>
        public string DeleteCompor(int comporID)
        {
            if (db.EquipmentOrderDetails.Where(x => x.ComporID == comporID).FirstOrDefault() != null)
            {
                if (db.ElectronicAttestations.Where(x => x.ComporId == comporID).FirstOrDefault() != null)
                {
                    return "Record not deleted successfully due to it's reference in Equipment Order record.";
                }
            }
            db.DeleteCompor(comporID);
            return "";
        }

        /// <summary>
        /// Method to get compor using email address
        /// </summary>
        /// <param name="emailAddress">compor email address</param>
        /// <returns>Returns the Compor object</returns>
        public Compor GetComporByEmailAddress(string emailAddress)
        {
            return db.Compors.Where(x => x.EmailAddress.Equals(emailAddress, StringComparison.OrdinalIgnoreCase) && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Method to Reset Compor Password
        /// </summary>
        /// <param name="compor">compor</param>
        /// <param name="emailTemplatePath">email template path</param>
        public void ResetComporPassword(Compor compor, string emailTemplatePath)
        {
            Save(compor);
            SendResetComporPasswordEmail(emailTemplatePath, compor);
        }

        /// <summary>
        /// Method to Send Reset Compor Password Email
        /// </summary>
        /// <param name="emailTemplatePath">email template path</param>
        /// <param name="compor">compor</param>
        public void SendResetComporPasswordEmail(string emailTemplatePath, Compor compor)
        {
            if (File.Exists(emailTemplatePath))
            {
                string mailMessage = File.ReadAllText(emailTemplatePath);
                mailMessage = mailMessage.Replace("##UserFirstName##", compor.FirstName);
                mailMessage = mailMessage.Replace("##UserEmailAddress##", compor.EmailAddress);
                mailMessage = mailMessage.Replace("##UserPassword##", Cryptography.DecryptStringAES(compor.Password, CommonLogic.GetConfigValue("sharedSecret")));
                mailMessage = mailMessage.Replace("##SiteURL##", CommonLogic.GetConfigValue("CompreservationsiteUrl"));
                mailMessage = mailMessage.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));

                MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                MailAddress toAddress = new MailAddress(compor.EmailAddress, compor.FirstName + " " + compor.LastName);
                CommonLogic.SendMail(fromAddress, toAddress, null, null, mailMessage, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your login information", "Send Reset Password Email", 0);
            }
        }

        /// <summary>
        /// This method is used to inactivate the newly selected inactive compor and activate the newly selected active compor
        /// </summary>
        /// <param name="NewInActiveComporList">list to new inactive compor</param>
        /// <param name="NewActiveComporList">list to new active compor</param>
        public void GetCurrentInActiveCompor(List<long> NewInActiveComporList, List<long> NewActiveComporList)
        {
            //note: below code is for inacitve the newly selected inactive compor
            foreach (var item in NewInActiveComporList)
            {
                Compor compor = GetComporByID(item);
                compor.InActive = true;
                Save(compor);
            }

            //note: below code is for active the newly selected active compor
            foreach (var item in NewActiveComporList)
            {
                Compor compor = GetComporByID(item);
                compor.InActive = false;
                Save(compor);
            }
        }
    }
}
