/*
 * Creates, saves and looks up GPS tracking records. Save inserts a record whose ID is 0 and
 * otherwise just commits changes on a record already tracked. Both lookups return only records
 * whose ExpirationDateTime lies between now and one hour from now.
 */
using System;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// GPSTrackingEntity
    /// </summary>
    public class GPSTrackingEntity : BaseEntity
    {
        /// <summary>
        /// create GPSTrackingMaster Object
        /// </summary>
        /// <returns></returns>
        public GPSTrackingMaster Create()
        {
            return db.GPSTrackingMasters.CreateObject();
        }

        /// <summary>
        /// Save GPSTrackingMaster 
        /// </summary>
        /// <returns></returns>
        public void Save(GPSTrackingMaster gpsTrackingMaster)
        {
            if (gpsTrackingMaster.ID == 0)
            {
                db.AddToGPSTrackingMasters(gpsTrackingMaster);
            }

            db.SaveChanges();
        }


        /// <summary>
        /// GetGPSTrackingMasterByGuid
        /// </summary>
        /// <returns></returns>
        public GPSTrackingMaster GetGPSTrackingMasterByGuid(string gpsTrackingGuid)
        {
            DateTime dateTimeNow = System.DateTime.Now;
            // Example: at 10:00, a record expiring at 10:30 is found, while one expiring at 09:59
            // or 11:30 is not. DateTime.Now is read twice, so the upper bound can sit a moment
            // past the hour.
            DateTime oneHourPlus = System.DateTime.Now.AddHours(1);
            return db.GPSTrackingMasters.Where(x => x.GUID == gpsTrackingGuid && x.ExpirationDateTime >= dateTimeNow && x.ExpirationDateTime <= oneHourPlus).FirstOrDefault();
        }

        /// <summary>
        /// getGuidByInventoryIDAndUserID
        /// </summary>
        /// <param name="InventoryID"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public GPSTrackingMaster getGuidByInventoryIDAndUserID(long InventoryID, long UserID)
        {
            DateTime dateTimeNow = System.DateTime.Now;
            DateTime oneHourPlus = System.DateTime.Now.AddHours(1);
            // Returns the first record for the inventory and user inside that window, or null.
            return db.GPSTrackingMasters.Where(x => x.InventoryID == InventoryID && x.UserID == UserID && x.ExpirationDateTime >= dateTimeNow && x.ExpirationDateTime <= oneHourPlus).FirstOrDefault();
        }
    }
}
