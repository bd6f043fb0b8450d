/*
 * Maintains which parental locations a driver is linked to. AddUpdateDriverParentalLocationMapping
 * makes the stored set match a given list. It loads the driver's rows once, deletes those whose
 * location is absent from the list, then adds a row for each listed location not yet stored. Every
 * delete and insert is saved immediately, one row at a time.
 */
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// DriverParentalLocationMappingEntity
    /// </summary>
    public class DriverParentalLocationMappingEntity : BaseEntity
    {
        /// <summary>
        /// Delete a driver parental location mapping based on driver id and parental location id.
        /// </summary>
        /// <param name="driverId"></param>
        /// <param name="driverParentalLocationId"></param>
        public void DeleteDriverParentalLocationMapping(long driverId, long driverParentalLocationId)
        {
            // Only the first matching row is removed, so a duplicated driver and location pair
            // would need another call.
            var session = db.DriverParentalLocationMappings.Where(x => x.DriverId == driverId && x.ParentalLocationId == driverParentalLocationId).FirstOrDefault();
            if (session != null)
            {
                db.DriverParentalLocationMappings.DeleteObject(session);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Get mapping by driver id
        /// </summary>
        /// <param name="driverId"></param>
        /// <returns></returns>
        public List<DriverParentalLocationMapping> GetMappingByDriverId(long driverId)
        {
            return db.DriverParentalLocationMappings.Where(x => x.DriverId == driverId).ToList();
        }

        /// <summary>
        /// Get mapping by locationid
        /// </summary>
        /// <param name="locationid"></param>
        /// <returns></returns>
        public DriverParentalLocationMapping GetLocationMappingByLocationId(long locationid)
        {
            // Returns the first mapping for the location, whichever driver it belongs to, or null
            // when there is none.
            return db.DriverParentalLocationMappings.Where(x => x.ParentalLocationId == locationid).FirstOrDefault();
        }

        /// <summary>
        /// Add/update a driver parental location mapping record based on passing values.
        /// </summary>
        /// <param name="driverId"></param>
        /// <param name="lstParentalLocationId"></param>
        public void AddUpdateDriverParentalLocationMapping(long driverId, List<int> lstParentalLocationId)
        {
            List<DriverParentalLocationMapping> lstDriverParentalLocationMapping = GetMappingByDriverId(driverId);
            // This deferred query is checked against the list loaded above, which the deletions do
            // not change. Example: stored {1, 2} and requested {2, 3} add 3, delete 1 and leave 2.
            // A location listed twice but not yet stored is added twice.
            var newDriverParentalLocationMappings = lstParentalLocationId.Where(x => !lstDriverParentalLocationMapping.Any(y => y.ParentalLocationId == x && y.DriverId == driverId));

            var deleteMappings = lstDriverParentalLocationMapping.Where(x => !lstParentalLocationId.Any(y => y == x.ParentalLocationId) && x.DriverId == driverId);
            if (deleteMappings != null)
            {
                foreach (DriverParentalLocationMapping item in deleteMappings)
                {
                    // Deletes by driver and location, looking the row up afresh and saving
                    // straight away.
                    DeleteDriverParentalLocationMapping(item.DriverId, item.ParentalLocationId);
                }
            }

            if (newDriverParentalLocationMappings != null)
            {
                foreach (int item in newDriverParentalLocationMappings)
                {
                    DriverParentalLocationMapping driverParentalLocationMapping = new DriverParentalLocationMapping();
                    driverParentalLocationMapping.DriverId = driverId;
                    driverParentalLocationMapping.ParentalLocationId = item;
                    db.DriverParentalLocationMappings.AddObject(driverParentalLocationMapping);
                    // Saved per row, so an error partway leaves the earlier inserts committed.
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// RemoveUserAccessRefrence
        /// </summary>
        /// <param name="UserID"></param>
        public void RemoveUserAccessRefrence(long UserID)
        {
            // Removes every mapping of the user as a driver, saving after each one; an empty list
            // changes nothing.
            List<DriverParentalLocationMapping> lstDriverParentalLocationMapping = GetMappingByDriverId(UserID);
            if (lstDriverParentalLocationMapping != null && lstDriverParentalLocationMapping.Count > 0)
            {
                foreach (var item in lstDriverParentalLocationMapping)
                {
                    db.DriverParentalLocationMappings.DeleteObject(item);
                    db.SaveChanges();
                }
            }
        }
    }
}
