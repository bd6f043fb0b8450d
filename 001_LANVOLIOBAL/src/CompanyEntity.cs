/*
 * Reads and maintains company (account) records. Most reads skip rows flagged IsDeleted, so a
 * deleted company stays in the table but is hidden from lookups. Save stamps the dates and
 * commits, and both Delete and ChangePassword go through it. Duplicate checks for name, PO number
 * and email leave out the account being edited. Paged search calls the GetAccountDetail procedure
 * in "Data" mode for one page and in "Count" mode for the total.
 */
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class CompanyEntity : BaseEntity
    {
        /// <summary>
        /// Returns null for an unknown or soft-deleted ID, which ChangePassword treats as nothing
        /// to change.
        /// </summary>
        public Company GetCompanyByID(long companyID)
        {
            return db.Companies.Where(x => x.ID == companyID && x.IsDeleted == false).FirstOrDefault();
        }

        public List<Company> GetAllCompany()
        {
            return db.Companies.Where(x=>x.IsDeleted==false).OrderBy(x => x.AccountName).ToList();
        }

        /// <summary>
        /// True as soon as one non-deleted company points at the location.
        /// </summary>
        public bool IsLocationUsedInCompany(int locationID)
        {
            var company = db.Companies.Where(x => x.IsDeleted == false && x.LocationID == locationID).FirstOrDefault();
            if (company != null)
            {
                return true;
            }
            return false;
        }

        public void UpdateQBPaidBalance(long companyID,decimal qbTotalBalance)
        {
            // The procedure's result set is read by ToList and discarded; SaveChanges then commits
            // whatever tracked changes are pending on the context.
            db.UpdateCompOrderBalanceFromQB(companyID,qbTotalBalance).ToList();
            db.SaveChanges();
        }

        public bool IsDuplicatePONumber(string poNumber, long accountID)
        {
            // Excluding accountID lets an existing account keep its own PO number. For example,
            // account 5 holding "AB-1" checked with accountID 5 gives false, but with 0 gives
            // true.
            var company = db.Companies.Where(x => x.PONumber.Equals(poNumber, StringComparison.OrdinalIgnoreCase) && x.ID != accountID && x.IsDeleted == false).FirstOrDefault();
            if (company != null)
            {
                return true;
            }
            return false;
        }


        public bool IsDuplicateCompanyEmail(string companyEmail, long accountID)
        {
            // Same rule as the PO number check: the match uses OrdinalIgnoreCase, and the edited
            // account's own row is left out.
            var company = db.Companies.Where(x => x.CompanyEmail.Equals(companyEmail, StringComparison.OrdinalIgnoreCase) && x.ID != accountID && x.IsDeleted == false).FirstOrDefault();
            if(company != null)
            {
                return true;
            }
            return false;
        }

        public List<AccountDetail> GetAllAccountDetailBySearch(string sortField, string sortDirection, string searchText, int pageSize, int pageIndex)
        {
            // This output parameter is required by the procedure signature, but in "Data" mode its
            // value is not read here.
            var count = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));
            return db.GetAccountDetail("Data", pageIndex, pageSize, sortField, sortDirection, searchText, count).ToList();
        }

        public int GetNoOfAccountDetailBySearch(string searchText)
        {
            var count = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", typeof(int));
            // The null paging and sort arguments go with "Count" mode. The rows are materialized
            // first because an output parameter is filled only after the result has been read.
            var accountDetails = db.GetAccountDetail("Count", null, null, null, null, searchText, count).ToList();
            return Convert.ToInt32(count.Value);
        }

        public List<GetCompanySearchDetail_Result> GetAllAccountDetailSearch(string searchText, bool isSuperAdmin, string locationIds)
        {        
            // The super admin flag and the location ID string go to the procedure unchanged.
            return db.GetCompanySearchDetail(searchText, isSuperAdmin, locationIds).ToList();
        }        

        public Company Create()
        {
            return db.Companies.CreateObject();
        }

        public void Save(Company company)
        {
            // A detached company is new, so both dates are set. A tracked one only gets
            // UpdatedDate, and CreatedDate is kept.
            if (company.EntityState == System.Data.Entity.EntityState.Detached)
            {
                company.CreatedDate = System.DateTime.Now;
                company.UpdatedDate = System.DateTime.Now;
                db.AddToCompanies(company);
            }
            else
            {
                company.UpdatedDate = System.DateTime.Now;
            }
            db.SaveChanges();
        }

        public void Delete(Company company)
        {

            EquipmentOrderEntity equipmentOrderController = new EquipmentOrderEntity();
            // The company is kept while any equipment order references it. Callers get an
            // Exception with this message instead of a soft delete.
            if(equipmentOrderController.GetEquipmentOrderByCompanyID(company.ID) != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in Equipment Order record.");
            }
            // The soft delete is committed through Save, so UpdatedDate also changes.
            company.IsDeleted = true;
            this.Save(company);
        }

        public bool IsDuplicateAccountName(string accountName, int ID)
        {
            // The name must be unused by other non-deleted companies and by non-deleted customers.
            // Customer names are tried in two forms, spaced and trimmed, or run together. First
            // "Ann", middle "B", last "Lee" blocks both "Ann B Lee" and "AnnBLee".
            if (db.Companies.Any(x => x.AccountName.Equals(accountName, StringComparison.OrdinalIgnoreCase) && x.ID != ID && x.IsDeleted == false) || 
                db.Customers.Any(x=> (x.FirstName + " " + x.MiddleName+ " " + x.LastName).Trim().Equals(accountName, StringComparison.OrdinalIgnoreCase) && x.IsDeleted == false ) ||
                db.Customers.Any(x => (x.FirstName + x.MiddleName + x.LastName).Trim().Equals(accountName, StringComparison.OrdinalIgnoreCase) && x.IsDeleted == false))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public Company GetCompanyByEmailAndPassword(string email, string password)
        {
            // Email and password must both match exactly on a non-deleted company; otherwise null.
            return db.Companies.Where(x => x.CompanyEmail == email && x.Password == password && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// An empty string means the password changed or no such company exists. Only a wrong old
        /// password yields a message.
        /// </summary>
        public string ChangePassword(long companyID, string oldPassword, string newPassword)
        {
            Company company = GetCompanyByID(companyID);
            string message = string.Empty;
            if (company != null)
            {
                if (company.Password == oldPassword)
                {
                    company.Password = newPassword;
                    Save(company);
                }
                else
                {
                    message = "The Current password you entered does not match your saved password.";
                }
            }

            return message;
        }

        public List<string> GetAllUniqueAssociatedCompanyUsingId(long companyId)
        {
            List<string> lstCompanyAssociated = new List<string>();
            // The ID filter leaves at most one row, so the list holds zero or one non-empty
            // AssociatedCompany value.
            return db.Companies.Where(x => x.IsDeleted == false && x.ID == companyId && x.AssociatedCompany != null && x.AssociatedCompany != "")
                  .Select(x => x.AssociatedCompany).Distinct().ToList();          
        }

        public List<string> GetAllUniqueAssociatedCompany()
        {
            List<string> lstCompanyAssociated = new List<string>();
            // Blank or null values are dropped, and the rest are de-duplicated across all
            // non-deleted companies.
            return db.Companies.Where(x => x.IsDeleted == false && x.AssociatedCompany != null && x.AssociatedCompany != "")
                  .Select(x => x.AssociatedCompany).Distinct().ToList();
    
        }

        public List<Company> GetAllCompanyByAssociatedCompany(string associatedCompany)
        {
            // Only the stored value is trimmed before comparing; the argument is used as given.
            return db.Companies.Where(x => x.AssociatedCompany.Trim() == associatedCompany && x.IsDeleted == false)
                  .OrderBy(x => x.AccountName).ToList();
        }
    }
}
