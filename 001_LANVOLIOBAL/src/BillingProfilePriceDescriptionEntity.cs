/*
 * Reads and saves billing profile price description rows through the db context inherited from
 * BaseEntity. Both lookups filter on device type and location and return the first match, or null
 * when none exists. Save adds new objects before committing.
 */
using log4net;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class BillingProfilePriceDescriptionEntity : BaseEntity
    {
        public BillingProfilePriceDescription GetBillingProfilePriceDesciptionByID(int deviceTypeID, int locationId)
        {
            return db.BillingProfilePriceDescriptions.Where(x => x.DeviceTypeID == deviceTypeID && x.LocationID == locationId).FirstOrDefault();
        }

        public BillingProfilePriceDescription GetBillingProfilePriceDesciptionByPriceDescriptionID(int deviceTypeId, int locationId)
        {
            return db.BillingProfilePriceDescriptions.Where(x => x.DeviceTypeID == deviceTypeId && x.LocationID == locationId).FirstOrDefault();
        }
        /// <summary>
        /// A detached object is not yet tracked by the context, so it is added as a new row; a
        /// tracked one is only committed.
        /// </summary>
        public void Save(BillingProfilePriceDescription billingprofilepricedescription)
        {
            if (billingprofilepricedescription.EntityState == System.Data.Entity.EntityState.Detached)
            {
                db.AddToBillingProfilePriceDescriptions(billingprofilepricedescription);
            }
            db.SaveChanges();
        }
    }
}
