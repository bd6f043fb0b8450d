/*
 * Maintains the link rows between a compor and the companies assigned to it.
 * SaveComporAccountAssignment brings the stored links in line with a requested list by adding the
 * missing ones and deleting the extra ones. Each add or delete calls SaveChanges, so changes
 * commit one at a time. Other methods read the links, a stored procedure's detail rows, and
 * active, non-deleted compors by compor ID or by linked company.
 */
using log4net;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class ComporAccountDetailEntity : BaseEntity
    {
        public List<ComporAccountDetail> GetComporAccountAssignmentByComporID(long comporID)
        {
            return db.ComporAccountDetails.Where(x => x.ComporID == comporID).ToList();
        }

        public ComporAccountDetail Create()
        {
            return db.ComporAccountDetails.CreateObject();
        }


        public void Save(ComporAccountDetail comporAccountDetail)
        {
            if (comporAccountDetail.EntityState == System.Data.Entity.EntityState.Detached)
            {
                db.AddToComporAccountDetails(comporAccountDetail);
            }
            db.SaveChanges();
        }

        public void Delete(ComporAccountDetail comporAccountDetail)
        {
            db.DeleteObject(comporAccountDetail);
            db.SaveChanges();
        }

        /// <summary>
        /// For example, stored {1,2,3} and requested {2,3,4} give addIds {4} and removeIds {1},
        /// while 2 and 3 stay untouched. Except returns distinct values, so repeated IDs in the
        /// request add only one link.
        /// </summary>
        public void SaveComporAccountAssignment(List<long> AccountIds, long comporID)
        {
            List<ComporAccountDetail> comporAccountDetails = this.GetComporAccountAssignmentByComporID(comporID);
            List<long> dbAccountList = comporAccountDetails.Select(x => x.CompanyID).ToList();
            List<long> addIds = (from o in AccountIds
                                 select o).Except(dbAccountList).ToList();
            List<long> removeIds = (from o in dbAccountList
                                    select o).Except(AccountIds).ToList();
            foreach (var id in addIds)
            {
                int index = (int)id;
                ComporAccountDetail comporAccountDetail = this.Create();
                comporAccountDetail.ComporID = comporID;
                comporAccountDetail.CompanyID = index;
                this.Save(comporAccountDetail);
            }
            foreach (var removeId in removeIds)
            {
                // The row to delete is taken from the list loaded at the start, not queried again.
                var comporAccountDetail = comporAccountDetails.Where(x => x.ComporID == comporID && x.CompanyID == removeId).FirstOrDefault();
                if (comporAccountDetail != null)
                {
                    this.Delete(comporAccountDetail);
                }
            }
        }

        public ComporAccountDetail GetComporAccountDetailByComporID(long comporID)
        {
            // Returns the link with the lowest ID, or null if the compor has none.
            return db.ComporAccountDetails.Where(x => x.ComporID == comporID).OrderBy(x => x.ID).FirstOrDefault();
        }

        public List<GetComporAccountDetails_Result> GetComporAccountDetails(long comporID)
        {
            return db.GetComporAccountDetails(comporID).ToList();
        }

        public List<Compor> GetComporFromComporId(long ComporId)
        {
            // "!= true" keeps every compor whose InActive is not true.
            var ComporFromComporId = db.Compors.Where(CO => (CO.ID == ComporId) && CO.InActive != true && CO.IsDeleted == false).ToList();
            return ComporFromComporId;
        }

        public List<Compor> GetComporFromCompanyID(long CompanyId)
        {
            var ComporCompanyDetails = db.ComporAccountDetails.Where(x => x.CompanyID == CompanyId).ToList();

            // The join yields each compor linked to the company that is neither inactive nor
            // deleted.
            var ComporFromCompanyID = db.Compors.Join(db.ComporAccountDetails, CO => CO.ID, CAD => CAD.ComporID,
                        (CO, CAD) => new { CO, CAD }).Where(h => h.CAD.CompanyID == CompanyId && h.CO.InActive != true && h.CO.IsDeleted == false).Select(h => h.CO).ToList();
            return ComporFromCompanyID;
        }
    }
}
