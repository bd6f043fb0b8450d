using System.Collections.Generic;
using LANVOLIO.DAL;
using System.Linq;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Data access for same-day reservation rows, which are hard-deleted and have no soft-delete
    /// flag.
    /// </summary>
    public class SamedayReservationEntity : BaseEntity
    {
        /// <summary>
        /// function to create an sameday object
        /// </summary>
        /// <returns>SameDayReservation object created</returns>
        public SameDayReservation Create()
        {
            return db.SameDayReservations.CreateObject();
        }
        /// <summary>
        /// function to save samedayreservation object
        /// </summary>
        /// <param name="samedayreservation"></param>
        public void Save(SameDayReservation samedayreservation)
        {
            if (samedayreservation.EntityState == System.Data.Entity.EntityState.Detached)
            {
                // CreatedDate is set on insert and ModifyDate on update, so a new row's ModifyDate
                // stays unset until its first edit.
                samedayreservation.CreatedDate = System.DateTime.Now;
                db.SameDayReservations.AddObject(samedayreservation);
            }
            else
            {
                samedayreservation.ModifyDate = System.DateTime.Now;
            }
            db.SaveChanges();
        }
        /// <summary>
        /// function to delete an object from samedayreservation
        /// </summary>
        /// <param name="samedayreservation"></param>
        public void Delete(SameDayReservation samedayreservation)
        {
            // A null argument is ignored, so no delete or save happens.
            if (samedayreservation != null)
            {
                // DeleteObject needs the entity to be attached to this context; the delete is
                // written by SaveChanges straight away.
                db.SameDayReservations.DeleteObject(samedayreservation);
                this.db.SaveChanges();
            }
        }
        /// <summary>
        /// function to get sameday reservation  by day, deviceTypeId and  locationId
        /// </summary>
        ///  <param name="Day"></param>
        ///  <param name="DeviceTypeId"></param>
        ///  <param name="LocationId"></param>
        /// <returns>Sameday reservation object</returns>
        public SameDayReservation getReservationsByDayDeviceTypeIdAndLocationId(string Day,long DeviceTypeId, long LocationId)
        {
            // Day is matched as an exact string, so case and format must match the stored value.
            // Returns the first match, or null.
            SameDayReservation obj = db.SameDayReservations.Where(x => x.Day == Day && x.DeviceTypeId == DeviceTypeId && x.LocationId == LocationId).FirstOrDefault();
            return obj;
        }

        /// <summary>
        /// function to get all sameday reservations reservation object
        /// </summary>
        /// <param name="DeviceTypeId"></param>
        /// <param name="LocationId"></param>
        /// <returns>List of Sameday reservation </returns>
        public List<SameDayReservation> getAllReservationsByDeviceTypeAndLocationID(long DeviceTypeId, long LocationId)
        {
            // Returns every day's row for the device type and location; the list is empty when
            // none exist.
            return db.SameDayReservations.Where(x => x.DeviceTypeId == DeviceTypeId && x.LocationId == LocationId).ToList();
        }
    }
}
