/*
 * Manages which device types, accessory types and billing profiles are allowed at each location.
 * Most reads pass through database functions. Inserts and removals go through
 * LocationRestrictionInsertNDelete, which also writes a timestamp onto the acting user.
 * checklastupdatedlocationRestiction compares a caller's last-reload text with those user
 * timestamps to tell whether restrictions changed since then.
 */
using LANVOLIO.DAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class LocationRestrictionEntity : BaseEntity
    {
        /// <summary>
        /// A Detached restriction is added as new before committing; tracked ones just have their
        /// changes saved.
        /// </summary>
        public void Save(LocationRestriction locationRestriction)
        {
            if (locationRestriction.EntityState == System.Data.Entity.EntityState.Detached)
            {
                db.AddToLocationRestrictions(locationRestriction);
            }
            db.SaveChanges();
        }
        public List<GetLocationRestriction_Result> GetLocationRestriction(int? parentLocationID, string restrictedType, int? restrictedFor, bool isSuperAdmin, long userID)
        {
            return db.GetLocationRestriction(parentLocationID, restrictedType, restrictedFor, isSuperAdmin, userID).ToList<GetLocationRestriction_Result>();
        }

        /// <summary>
        /// LastReload is expected as space-separated tokens: an id first, then four tokens that
        /// parse together as a date and time. Five seconds are added to that time, so a stored time
        /// must be more than five seconds later to count.
        /// </summary>
        public bool checklastupdatedlocationRestiction(string LastReload)
        {
            bool updated = false;
            DateTime dt = Convert.ToDateTime(LastReload.Split(' ')[1] + " " + LastReload.Split(' ')[2] + " " + LastReload.Split(' ')[3] + " " + LastReload.Split(' ')[4]).AddSeconds(5);
            long userid = int.Parse(LastReload.Split(' ')[0]);
            // Every user's timestamp is scanned. Each stored value is read as three date-time
            // tokens followed by a fourth numeric token, the form written by
            // LocationRestrictionInsertNDelete.
            List<string> timeStampList = db.Users.Select(x => x.LocationRestrictionTimeStamp).ToList();
            foreach (var item in timeStampList)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    DateTime dt1 = Convert.ToDateTime(item.Split(' ')[0] + " " + item.Split(' ')[1] + " " + item.Split(' ')[2]);
                    // This is true only when the fourth token equals the id from LastReload and
                    // the stored time is later than the shifted reload time. The loop stops at the
                    // first true, so the result is true if any entry qualifies.
                    updated = Convert.ToInt32(item.Split(' ')[3]) == userid ? dt < dt1 ? true : false : false;
                    if (updated)
                    {
                        break;
                    }
                }
            }
            return updated;
        }
        public void LocationRestrictionInsertNDelete(string restrictedType, int? restrictedFor, string addedLocation, string removedLocation, bool isSuperAdmin, long userID)
        {
            // The timestamp is the current time's default string plus the restrictedFor value. It
            // is saved before the database function runs.
            User User = new UsersEntity().GetUserByID(userID);
            User.LocationRestrictionTimeStamp = Convert.ToString(System.DateTime.Now) + " " + Convert.ToString(restrictedFor);
            new UsersEntity().Save(User);
            db.LocationRestrictionInsertNDelete(restrictedType, restrictedFor, addedLocation, removedLocation, isSuperAdmin, userID);
        }
        public List<GetRestrictedAnonymousLocation_Result> GetRestrictedAnonymousLocation(string restrictedType, int? restrictedFor)
        {
            return db.GetRestrictedAnonymousLocation(restrictedType, restrictedFor).ToList<GetRestrictedAnonymousLocation_Result>();
        }

        public List<RestrictedDeviceByLocationID> GetRestrictedDeviceByLocationID(int? locationID)
        {
            return db.GetRestrictedDeviceByLocationID(locationID).ToList<RestrictedDeviceByLocationID>();
        }

        public List<RestrictedAccessoryByLocationID> GetRestrictedAccessoryByLocationID(int? locationID)
        {
            return db.GetRestrictedAccessoryByLocationID(locationID).ToList<RestrictedAccessoryByLocationID>();
        }

        public List<RestrictedBillingProfileByLocationID> GetRestrictedBillingProfileByLocationID(int? locationID, bool? isBonusDayProfile, int? deviceTypeID)
        {
            return db.GetRestrictedBillingProfileByLocationID(locationID, isBonusDayProfile, deviceTypeID).ToList<RestrictedBillingProfileByLocationID>();
        }

        public string GetItemNameToRestictByIDAndRestrictedType(int restrictedFor, string restrictedType)
        {
            string itemNameToRestictByIDAndRestrictedType = string.Empty;
            // Kinds are matched exactly and case-sensitively here; any other kind returns the
            // empty string.
            if (restrictedType == "device")
            {
                itemNameToRestictByIDAndRestrictedType = db.DeviceTypes.Where(x => x.ID == restrictedFor).Select(x => x.DeviceTypeName).SingleOrDefault().ToString();
            }
            else if (restrictedType == "accessory")
            {
                itemNameToRestictByIDAndRestrictedType = db.AccessoryTypes.Where(x => x.ID == restrictedFor).Select(x => x.AccessoryTypeName).SingleOrDefault().ToString();
            }
            else if (restrictedType == "billing")
            {
                itemNameToRestictByIDAndRestrictedType = db.BillingProfiles.Where(x => x.ID == restrictedFor).Select(x => x.ItemName).SingleOrDefault().ToString();
            }
            return itemNameToRestictByIDAndRestrictedType;
        }


        public LocationRestriction GetCancellationPermissionByLocationAndDeviceId(long locationId, long restrictedFor)
        {
            // Returns the first device restriction for this location and device type, or null when
            // the type is not linked there.
            return db.LocationRestrictions.Where(x => x.LocationID == locationId && x.RestrictedFor == restrictedFor && x.RestrictedType == "device").FirstOrDefault();
        }

        public List<RestrictedDeviceDetailByLocationID> GetRestrictedDeviceDetailByLocationID(int? locationID)
        {
            return db.GetRestrictedDeviceDetailByLocationID(locationID).ToList<RestrictedDeviceDetailByLocationID>();
        }

        public LocationRestriction GetLocationRestrictionById(int Id)
        {
            return db.LocationRestrictions.Where(x => x.ID == Id).FirstOrDefault();
        }

        public List<ManageDeviceSequenceModel> GetAllDeviceBasedOnLocationId(int locationID)
        {
            // Pairs each live device type restricted at the location with its restriction row,
            // ordered by the row's DisplaySequence.
            return db.LocationRestrictions
            .Join(
                db.DeviceTypes,
                lr => lr.RestrictedFor,
                d => d.ID,
                (lr, d) => new { lr, d })
            .Where(j => j.lr.LocationID == locationID && j.lr.RestrictedType == "device" && j.d.IsDeleted == false)
            .OrderBy(j => j.lr.DisplaySequence)
            .Select(j => new ManageDeviceSequenceModel
            {
                DeviceType = j.d,
                LocationRestriction = j.lr
            })
            .ToList();
        }
    }

    /// <summary>
    /// Result row of GetAllDeviceBasedOnLocationId, holding a device type and its restriction at
    /// one location.
    /// </summary>
    public class ManageDeviceSequenceModel
    {
        public DeviceType DeviceType { get; set; }
        public LocationRestriction LocationRestriction { get; set; }
    }
}
