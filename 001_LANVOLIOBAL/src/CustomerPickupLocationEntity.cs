using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Customer pick-up locations and the rental sites they are shown for. Reads skip rows with
    /// IsDeleted set, and deletion sets that flag.
    /// </summary>
    public class CustomerPickupLocationEntity : BaseEntity
    {
        public CustomerPickupLocation GetCustomerPickupLocationByID(long customerPickupLocationID)
        {
            return db.CustomerPickupLocations.Where(x => x.ID == customerPickupLocationID).FirstOrDefault();
        }

        public List<CustomerPickupLocation> GetAllCustomerPickupLocation()
        {
            return db.CustomerPickupLocations.Where(x => x.IsDeleted == false).OrderBy(x => x.CustomerPickupLocationName).ToList();
        }

        /// <summary>
        /// One page of pick-up locations, sorted on CustomerPickupLocationName or Description.
        /// </summary>
        public List<CustomerPickupLocationDetail> GetAllPickupLocation(string sortField, string sortDirection, int pageSize, int pageIndex)
        {
            var query = db.CustomerPickupLocations.Where(x => x.IsDeleted == false);
            bool asc = sortDirection.Equals("ASC", StringComparison.OrdinalIgnoreCase);
            var page = sortField.Equals("Description", StringComparison.OrdinalIgnoreCase)
                ? query.Page(pageIndex, pageSize, x => x.Description, asc)
                : query.Page(pageIndex, pageSize, x => x.CustomerPickupLocationName, asc);
            return page.ToList().Select(x => new CustomerPickupLocationDetail { ID = (int)x.ID, CustomerPickupLocationName = x.CustomerPickupLocationName, Description = x.Description }).ToList();
        }

        public int GetNoOfPickupLocation()
        {
            return db.CustomerPickupLocations.Count(x => x.IsDeleted == false);
        }

        /// <summary>
        /// Pick-up locations configured for a rental site, shown in the back office (isMMS) or on
        /// the portal and app. IsAvailableOrNot tells whether the device type can be picked up
        /// there.
        /// </summary>
        public List<CustomerPickupLocationByDestination> GetCustomerPickupLocationByDestination(int destinationID, int deviceTypeID, bool isMMS)
        {
            var configurations = db.DestinationConfigurations.Where(x => x.RentalSiteLocationID == destinationID);
            configurations = isMMS ? configurations.Where(x => x.MMSDisplay) : configurations.Where(x => x.PortalDisplay);
            List<long> customerPickupLocationIDs = configurations.Select(x => (long)x.CustomerPickupLocationID).ToList();
            List<long> availableIDs = db.PickupLocationConfigurations.Where(x => x.DestinationLocationID == destinationID && x.DeviceTypeID == deviceTypeID).Select(x => x.CustomerPickupLocationID).ToList();

            return db.CustomerPickupLocations.Where(x => customerPickupLocationIDs.Contains(x.ID) && x.IsDeleted == false).OrderBy(x => x.CustomerPickupLocationName).ToList()
                .Select(x => new CustomerPickupLocationByDestination { ID = x.ID, CustomerPickupLocationName = x.CustomerPickupLocationName, IsShippingAddress = x.IsShippingAddress, IsAvailableOrNot = availableIDs.Contains(x.ID) }).ToList();
        }

        /// <summary>
        /// Rental sites under a parent location with the display flags of one pick-up location.
        /// Non super admins see only the sites assigned to them.
        /// </summary>
        public List<DestinationPickupConfigurationData> GetDestinationPickupConfigurationData(int parentLocationID, int customerPickupLocationID, bool isSuperAdmin, long userID)
        {
            List<int> rentalSiteIDs = GetRentalSiteIDs(parentLocationID, isSuperAdmin, userID);
            List<DestinationConfiguration> configurations = db.DestinationConfigurations.Where(x => x.ParentLocationID == parentLocationID && x.CustomerPickupLocationID == customerPickupLocationID).ToList();

            return db.Locations.Where(x => rentalSiteIDs.Contains(x.ID) && x.IsDeleted == false).OrderBy(x => x.LocationName).ToList()
                .Select(x => new DestinationPickupConfigurationData
                {
                    ID = x.ID,
                    LocationName = x.LocationName,
                    MMSDisplay = configurations.Any(d => d.RentalSiteLocationID == x.ID && d.MMSDisplay),
                    PortalDisplay = configurations.Any(d => d.RentalSiteLocationID == x.ID && d.PortalDisplay)
                }).ToList();
        }

        /// <summary>
        /// Replaces the display flags of one pick-up location for the rental sites of a parent
        /// that the user can see. The list is "siteID:mms:portal" items separated by commas, with
        /// 1 for shown.
        /// </summary>
        public void SetDestinationPickupConfiguration(int parentLocationID, int customerPickupLocationID, string locationIDWithDisplayFlags, bool isSuperAdmin, long userID)
        {
            List<int> rentalSiteIDs = GetRentalSiteIDs(parentLocationID, isSuperAdmin, userID);
            foreach (DestinationConfiguration destinationConfiguration in db.DestinationConfigurations.Where(x => x.ParentLocationID == parentLocationID && x.CustomerPickupLocationID == customerPickupLocationID && rentalSiteIDs.Contains(x.RentalSiteLocationID)).ToList())
            {
                db.DestinationConfigurations.DeleteObject(destinationConfiguration);
            }

            foreach (string item in locationIDWithDisplayFlags.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] values = item.Split(':');
                DestinationConfiguration destinationConfiguration = db.DestinationConfigurations.CreateObject();
                destinationConfiguration.ParentLocationID = parentLocationID;
                destinationConfiguration.RentalSiteLocationID = Convert.ToInt32(values[0]);
                destinationConfiguration.CustomerPickupLocationID = customerPickupLocationID;
                destinationConfiguration.MMSDisplay = values[1] == "1";
                destinationConfiguration.PortalDisplay = values[2] == "1";
                db.AddToDestinationConfigurations(destinationConfiguration);
            }
            db.SaveChanges();
        }

        private List<int> GetRentalSiteIDs(int parentLocationID, bool isSuperAdmin, long userID)
        {
            List<int> rentalSiteIDs = db.LocationConfigurations.Where(x => x.ParentLocationID == parentLocationID).Select(x => x.RentalSiteLocationID).ToList();
            if (!isSuperAdmin)
            {
                List<int> assignedIDs = new LocationEntity().GetAllAccessibleRentalLocationByUserID(userID).Select(x => x.ID).ToList();
                rentalSiteIDs = rentalSiteIDs.Where(x => assignedIDs.Contains(x)).ToList();
            }
            return rentalSiteIDs;
        }

        /// <summary>
        /// Pass the location's own ID when editing so it doesn't count as its own duplicate.
        /// </summary>
        public bool IsDuplicateCustomerLocationName(string customerPickupLocationName, long customerPickupLocationID)
        {
            // The name column compares without regard to case in the database.
            string name = customerPickupLocationName.Trim();
            return db.CustomerPickupLocations.Where(x => x.CustomerPickupLocationName == name && x.ID != customerPickupLocationID && x.IsDeleted == false).Any();
        }

        public CustomerPickupLocation Create()
        {
            return db.CustomerPickupLocations.CreateObject();
        }

        /// <summary>
        /// New locations get both timestamps and are added; tracked ones only get UpdatedDate.
        /// </summary>
        public void Save(CustomerPickupLocation customerPickupLocation)
        {
            if (customerPickupLocation.EntityState == System.Data.Entity.EntityState.Detached)
            {
                customerPickupLocation.CreatedDate = DateTime.Now;
                customerPickupLocation.UpdatedDate = DateTime.Now;
                db.AddToCustomerPickupLocations(customerPickupLocation);
            }
            else
            {
                customerPickupLocation.UpdatedDate = DateTime.Now;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// A location used by an order item cannot be deleted; the caller gets an exception.
        /// </summary>
        public void Delete(CustomerPickupLocation customerPickupLocation)
        {
            if (db.EquipmentOrderDetails.Any(x => x.PickupLocationID == customerPickupLocation.ID))
            {
                throw new Exception("Record not deleted successfully due to it's reference in Customer Order record.");
            }
            customerPickupLocation.IsDeleted = true;
            Save(customerPickupLocation);
        }
    }
}
