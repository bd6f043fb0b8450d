/*
 * Business access for billing profile details, the billing profiles tied to a device type and a
 * location. Paged listing, counting, bulk insert/delete and display ordering go through stored
 * procedures on the inherited per-request context. Single rows are read and saved through the
 * entity set, and reads skip rows flagged isDeleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class BillingProfileDetailEntity : BaseEntity
    {
        /// <summary>
        /// Runs the procedure in "Data" mode for one page. The total-count output parameter is
        /// required by the procedure's signature but is not read here; GetNoOfBillingBySearch
        /// provides the count.
        /// </summary>
        public List<DAL.BillingProfileDetailByDeviceandLocation> GetAllBillingDetailBySubmit(string sortField, string sortDirection, int profileType, int pageSize, int pageIndex, int deviceTypeID, int locationID)
        {
            System.Data.Entity.Core.Objects.ObjectParameter totalRowCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            return db.GetBillingProfileDetailByDeviceandLocation("Data", pageIndex, pageSize, sortField, sortDirection, profileType, deviceTypeID, locationID, totalRowCount).ToList();
        }
        public int GetNoOfBillingBySearch(int profileType, int deviceTypeID, int locationID)
        {
            System.Data.Entity.Core.Objects.ObjectParameter totalRowCount = new System.Data.Entity.Core.Objects.ObjectParameter("TotalRecordCount", System.Type.GetType("System.Int32"));
            // Runs the procedure in "Count" mode with no paging or sorting. ToList is needed
            // because the output parameter is only populated after the result set has been fully
            // read.
            db.GetBillingProfileDetailByDeviceandLocation("Count", null, null, null, null, profileType, deviceTypeID, locationID, totalRowCount).ToList();
            return Convert.ToInt32(totalRowCount.Value);
        }

        public void BillingProfileDetailInsertNDelete(int deviceTypeID, int locationID, string BillingProfileIDlist)
        {
            db.BillingProfileDetailInsertNDelete(deviceTypeID, locationID, BillingProfileIDlist);
        }

        public DAL.BillingProfileDetails GetBillingProfileDetailByID(int billingProfileDetailID)
        {
            return db.BillingProfileDetails.Where(x => x.ID == billingProfileDetailID && x.isDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Detached entities are treated as new and added. Attached ones only get UpdatedDate
        /// stamped, so a new row is saved without UpdatedDate set here.
        /// </summary>
        public void Save(DAL.BillingProfileDetails billingprofiledetail)
        {
            if (billingprofiledetail.EntityState == System.Data.Entity.EntityState.Detached)
                db.AddToBillingProfileDetails(billingprofiledetail);
            else
                billingprofiledetail.UpdatedDate = DateTime.Now;
            db.SaveChanges();
        }

        /// <summary>
        /// Removes the row outright, unlike the reads, which hide rows through the isDeleted flag.
        /// </summary>
        public void Delete(DAL.BillingProfileDetails billingprofiledetail)
        {
            db.DeleteObject(billingprofiledetail);
            db.SaveChanges();
        }

        public DAL.BillingProfileDetails GetBillingProfileDetailByIDAndDeviceTypeAndLocation(int billingID, int deviceTypeID, int locationID)
        {
            // Excludes partial-refund rows, and returns the first match or null when none exists.
            return db.BillingProfileDetails.Where(x => x.BillingProfileID == billingID && x.isDeleted == false && x.IsForPartialRefund == false && x.DeviceTypeID == deviceTypeID && x.LocationID == locationID).FirstOrDefault();
        }


        public List<DAL.GetBillingProfileDetailDisplaySequence> GetBillingProfileDetailDisplaySequence(bool isSuperAdmin, long userID, int deviceTypeId, int locationId)
        {
            return db.GetBillingProfileDetailDisplaySequence(isSuperAdmin, userID, deviceTypeId, locationId).ToList();

        }


        public void SetBillingProfileDetailDisplaySequence(bool isSuperAdmin, long userID, string billingProfileDetailSequenceString)
        {
            db.SetBillingProfileDetailDisplaySequence(isSuperAdmin, userID, billingProfileDetailSequenceString);

        }

    }
}
