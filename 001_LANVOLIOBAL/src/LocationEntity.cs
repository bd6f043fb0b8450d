namespace LANVOLIO.BAL
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data.Entity.Core.Objects;
    using System.Data;
    using LANVOLIO.DAL;
    using LANVOLIO.Utility;

    /// <summary>
    /// Site lookups and writes. Reads skip rows with IsDeleted set, and deletion sets that flag
    /// instead of removing the row.
    /// </summary>
    public class LocationEntity : BaseEntity
    {
        /// <summary>
        /// Gets the location by location ID.
        /// </summary>
        /// <param name="locationID">The Location ID.</param>
        /// <returns>Returns Location object.</returns>
        public Location GetByLocationID(int locationID)
        {
            // Soft-deleted sites are treated as absent and come back as null.
            return db.Locations.Where(x => x.ID == locationID && x.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Gets all the locations.
        /// </summary>
        ///<returns>Returns all location object in List.</returns>
        public List<Location> GetAllLocation()
        {
            return db.Locations.Where(x => x.IsDeleted == false).OrderBy(x => x.LocationName).ToList();
        }

        /// <summary>
        /// Gets all the parent locations.
        /// </summary>
        ///<returns>Returns all parent location object in List.</returns>
        public List<Location> GetAllParentLocation()
        {
            // Dispatch sites count as parents alongside ParentLocation, here and in the other
            // parent lookups below.
            return db.Locations.Where(x => (x.LocationTypeID == (int)LocationType.ParentLocation || x.LocationTypeID == (int)LocationType.DispatchSite) && x.IsDeleted == false).OrderBy(x => x.LocationName).ToList();
        }

        /// <summary>
        /// Gets all the locations that has child locations.
        /// </summary>
        /// <returns>Returns all parent location that has child locations.</returns>
        public List<Location> GetAllLocationThatHasChildLocation()
        {
            var query = from l in db.Locations
                        join lc in db.LocationConfigurations
                        on l.ID equals lc.ParentLocationID
                        where (l.LocationTypeID == (int)LocationType.ParentLocation || l.LocationTypeID == (int)LocationType.DispatchSite) && l.IsDeleted == false
                        orderby l.LocationName
                        select l;

            // A parent that appears in several configurations joins once for each of them.
            // Distinct collapses these repeats so each site is listed once.
            return query.Distinct().ToList();
        }

        /// <summary>
        /// Gets the parent locations assigned to the user.
        /// </summary>
        /// <param name="userID">The User ID.</param>
        /// <returns>Returns the parent locations of the user.</returns>
        public List<Location> GetParentLocationByUserID(long userID)
        {
            // Drivers get their parent sites through the driver-to-parent mapping table and may
            // have several. Every other access level is joined on the user's own ParentLocationID,
            // so at most one site comes back. The user lookup must return a user, or reading the
            // access level fails.
            if (new UsersEntity().GetUserByID(userID).UserAccessLevelID == Convert.ToInt32(UserAccessType.Driver))
            {
                var query = from l in db.Locations
                            join dplm in db.DriverParentalLocationMappings
                            on l.ID equals dplm.ParentalLocationId
                            where (l.LocationTypeID == (int)LocationType.ParentLocation || l.LocationTypeID == (int)LocationType.DispatchSite) && l.IsDeleted == false &&
                            dplm.DriverId == userID
                            select l;

                return query.ToList();
            }
            var query1 = from l in db.Locations
                         join u in db.Users
                         on l.ID equals u.ParentLocationID
                         where (l.LocationTypeID == (int)LocationType.ParentLocation || l.LocationTypeID == (int)LocationType.DispatchSite) && l.IsDeleted == false &&
                         u.ID == userID
                         select l;

            return query1.ToList();
        }

        /// <summary>
        /// Check for duplicate for same location name.
        /// </summary>
        /// <param name="locationName">The location name.</param>
        /// <param name="locationID">The location ID to exclude.</param>
        ///<returns>Returns true if record exists otherwise false.</returns>
        public bool IsDuplicateLocation(string locationName, long locationID)
        {
            // The name match ignores case and skips soft-deleted rows, so a deleted site's name
            // can be used again. Passing the edited site's own ID excludes it; a new site can pass
            // an ID that matches no row.
            Location location = db.Locations.Where(x => x.LocationName.Equals(locationName, StringComparison.OrdinalIgnoreCase) && x.ID != locationID && x.IsDeleted == false).FirstOrDefault();

            if (location != null)
                return true;

            return false;
        }

        /// <summary>
        /// Updates the Location for GenerateAcceptBonusDay flag.
        /// </summary>
        /// <param name="locationID">The location ID.</param>
        /// <param name="generateAcceptBonusDay">The GenerateAcceptBonusDay flag.</param>
        public void UpdateLocationForGenerateAcceptBonusDay(int locationID, bool generateAcceptBonusDay)
        {
            //Get the location object.
            Location location = GetByLocationID(locationID);

            //Set the AcceptBonusDays flag.
            location.IsGenerateAcceptBonusDay = generateAcceptBonusDay;

            //Save the Record.
            Save(location);
        }

        /// <summary>
        /// Gets all the locations.
        /// </summary>
        ///<returns>Returns all location object in List.</returns>
        public List<Location> GetAllRentalLocation()
        {
            // Only type 1 sites are included, sorted by name.
            return db.Locations.Where(x => x.LocationTypeID == 1 && x.IsDeleted == false).OrderBy(x => x.LocationName).ToList();
        }

        /// <summary>
        /// Gets all the locations.
        /// </summary>
        ///<returns>Returns all location object in List.</returns>
        public List<Location> GetAllRentalAndDispatchLocation()
        {
            // Type 1 and type 2 sites are included together, sorted by name.
            return db.Locations.Where(x => (x.LocationTypeID == 1 || x.LocationTypeID == 2) && x.IsDeleted == false).OrderBy(x => x.LocationName).ToList();
        }

        /// <summary>
        /// Gets all the locations.
        /// </summary>
        ///<returns>Returns all location object in List.</returns>
        public List<Location> GetAllUnassingedRentalLocation()
        {
            var query = from l in db.Locations
                        join lc in db.LocationConfigurations
                        on l.ID equals lc.RentalSiteLocationID
                        select new { l, lc };

            // The IDs of type 1 sites that appear as a RentalSiteLocationID in any configuration
            // are gathered first. The next query then returns the type 1 sites that are not in
            // that list. An empty list returns every undeleted type 1 site.
            List<int> assingedRentalLocationIDs = query.Where(x => x.l.IsDeleted == false && x.l.LocationTypeID == 1).Select(x => x.l.ID).Distinct().ToList();
            return db.Locations.Where(x => x.IsDeleted == false && x.LocationTypeID == 1 && !assingedRentalLocationIDs.Contains(x.ID)).ToList();
        }

        /// <summary>
        /// Gets all the locations.
        /// </summary>
        ///<returns>Returns all location object in List.</returns>
        public List<LocationDetail> GetAllLocationDetail(string sortField, string sortDirection, int pageSize, int pageIndex)
        {
            // The total-count output parameter has to be supplied even though this method returns
            // only the page of rows and discards the count.
            ObjectParameter totalRecordCount = new ObjectParameter("TotalRecordCount", Type.GetType("System.Int32"));

            return db.GetLocationDetail("Data", pageIndex, pageSize, sortField, sortDirection, totalRecordCount).ToList();
        }

        /// <summary>
        /// Gets number of record for Locations.
        /// </summary>
        /// <returns>Returns number of record for Locations.</returns>
        public int GetNoOfLocationDetail()
        {
            ObjectParameter totalRecordCount = new ObjectParameter("TotalRecordCount", Type.GetType("System.Int32"));

            // In Count mode the paging and sort arguments are passed as null. The procedure result
            // is enumerated so that the output parameter is filled before its value is read.
            db.GetLocationDetail("Count", null, null, null, null, totalRecordCount).ToList();

            // The output parameter is read only after enumeration. An unset value would come
            // through as DBNull, which Convert.ToInt32 does not accept.
            return Convert.ToInt32(totalRecordCount.Value);
        }

        /// <summary>
        /// Creates a Location Detail Entity.
        /// </summary>
        /// <returns>Returns a empty Location Detail Entity.</returns>
        public LANVOLIO.DAL.Location Create()
        {
            return db.Locations.CreateObject();
        }

        /// <summary>
        /// Save the Location detail.
        /// </summary>
        /// <param name="location">The Location object.</param>
        public void Save(LANVOLIO.DAL.Location location)
        {
            // A detached object has not been added to this context yet, so it is stamped with both
            // dates and added. An attached one only gets a new UpdatedDate. Both branches then
            // save in a single SaveChanges.
            if (location.EntityState == System.Data.Entity.EntityState.Detached)
            {
                //Set Created date.
                location.CreatedDate = DateTime.Now;

                //Set Updated date.
                location.UpdatedDate = DateTime.Now;

                //Add the object.
                db.AddToLocations(location);
            }
            else
            {
                //Set Updated date.
                location.UpdatedDate = DateTime.Now;
            }

            db.SaveChanges();
        }

        /// <summary>
        /// Delete the Location.
        /// </summary>
        /// <param name="location">The Parent Location object.</param>
        public void Delete(LANVOLIO.DAL.Location location)
        {
            //Check for reference invoice against Inventory.
            InventoryEntity inventoryEntity = new InventoryEntity();
            // Each reference check throws before any change is made, so a refused delete leaves
            // IsDeleted untouched and nothing is saved. The checks run in a fixed order, and the
            // first reference found decides the message the caller sees.
            if (inventoryEntity.GetInventoryByLocationID(location.ID) != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in Inventory record.");
            }

            //Check for reference invoice against Location in Company.
            CompanyEntity companyEntity = new CompanyEntity();
            if (companyEntity.IsLocationUsedInCompany(location.ID))
            {
                throw new Exception("Record not deleted successfully due to it's reference in Inventory record.");
            }
            //Check for reference invoice against EquipmentOrder.
            EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
            if (equipmentOrderEntity.GetEquipmentOrderByLocationID(location.ID) != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in Customer Order record.");
            }

            //Check for reference against LocationConfiguration.
            LocationConfigurationEntity locationConfigurationEntity = new LocationConfigurationEntity();
            if (locationConfigurationEntity.GetLocationCongurationByLocationID(location.ID) != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in Location Configuration record.");
            }

            //Check for reference invoice against Location in User.
            UserRentalSiteAssignmentEntity userRentalSiteAssignmentEntity = new UserRentalSiteAssignmentEntity();
            if (userRentalSiteAssignmentEntity.GetUserRentalSiteAssignmentByLocationID(location.ID) != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in User record.");
            }

            UsersEntity usersEntity = new UsersEntity();
            LANVOLIO.DAL.User user = usersEntity.GetUserByLocationID(location.ID);
            DriverParentalLocationMappingEntity driverParentalLocationMappingEntity = new DriverParentalLocationMappingEntity();
            LANVOLIO.DAL.DriverParentalLocationMapping driverParentalLocationMapping = driverParentalLocationMappingEntity.GetLocationMappingByLocationId(location.ID);
            // Deletion is refused here when a user or a driver parent-site mapping
            // references the site; either one alone blocks the soft delete.
            if (user != null || driverParentalLocationMapping != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in User record.");
            }

            //Set flag IsDeleted = true.
            location.IsDeleted = true;

            //Save the record.
            Save(location);
        }

        /// <summary>
        /// Checks of the user is Super Administrator.
        /// </summary>
        /// <param name="userID">The user id.</param>
        /// <returns>Returns true if user is super administrator, otherwise false.</returns>
        public bool IsSuperAdministrator(long userID)
        {
            // The role is compared through the enum cast. An unknown user ID gives false, not an
            // error.
            if (db.Users.Where(x => x.ID == userID && (UserAccessType)x.UserAccessLevelID == UserAccessType.Administrator).ToList().Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if the user is a Driver.
        /// </summary>
        /// <param name="userID">The user id.</param>
        /// <returns>Returns true if user is a driver, otherwise false.</returns>
        public bool IsDriver(long userID)
        {
            // An unknown user ID gives false, as in the check above.
            if (db.Users.Where(x => x.ID == userID && (UserAccessType)x.UserAccessLevelID == UserAccessType.Driver).ToList().Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets all the destinations.
        /// </summary>
        /// <returns>Returns List of All Destination.</returns>
        public List<AllDestination> GetAllDestination()
        {
            return db.GetAllDestination().ToList();
        }

        /// <summary>
        /// Check for Mapping with Locations for LocationCategory.
        /// </summary>
        ///<returns>Returns true if record Mapping exists otherwise false.</returns>
        public bool IsLocationMappedWithCategory(long locationCategoryID)
        {
            // Only undeleted sites count, so a category used only by deleted sites reports no
            // mapping.
            return db.Locations.Where(x => x.LocationCategoryID == locationCategoryID && x.IsDeleted == false).Any();
        }

        /// <summary>
        /// Gets the rental locations the user can work with.
        /// </summary>
        /// <param name="userID">The user id.</param>
        /// <returns>Returns the rental locations of the user.</returns>
        public List<Location> GetAllAccessibleRentalLocationByUserID(long userID)
        {
            // Super administrators get every rental site. Admins and users (levels 2 and 3) get
            // the sites assigned to them; everyone else the sites of their parent sites.
            if (IsSuperAdministrator(userID))
            {
                return GetAllRentalLocation();
            }
            int userAccessLevelID = new UsersEntity().GetUserByID(userID).UserAccessLevelID;
            if (userAccessLevelID == (int)UserAccessType.ADMIN || userAccessLevelID == (int)UserAccessType.USER)
            {
                List<int> assignedIDs = db.UserRentalSiteAssignments.Where(x => x.UserID == userID).Select(x => x.RentalSiteLocationID).ToList();
                return GetRentalLocationByIDs(assignedIDs);
            }
            List<int> parentIDs = GetParentLocationByUserID(userID).Select(x => x.ID).ToList();
            return GetRentalLocationByIDs(db.LocationConfigurations.Where(x => parentIDs.Contains(x.ParentLocationID)).Select(x => x.RentalSiteLocationID).ToList());
        }

        /// <summary>
        /// Gets the rental locations of a parent location assigned to the user.
        /// </summary>
        /// <param name="userID">The user id.</param>
        /// <param name="parentLocationID">The parent location id.</param>
        /// <returns>Returns the assigned rental locations.</returns>
        public List<Location> GetAllAssigedRentalLocationByUserID(long userID, int parentLocationID)
        {
            List<int> rentalSiteIDs = db.LocationConfigurations.Where(x => x.ParentLocationID == parentLocationID).Select(x => x.RentalSiteLocationID).ToList();
            return GetRentalLocationByIDs(db.UserRentalSiteAssignments.Where(x => x.UserID == userID && rentalSiteIDs.Contains(x.RentalSiteLocationID)).Select(x => x.RentalSiteLocationID).ToList());
        }

        /// <summary>
        /// Gets the rental locations configured under a parent location.
        /// </summary>
        /// <param name="parentLocationID">The parent location id.</param>
        /// <returns>Returns the rental locations of the parent.</returns>
        public List<Location> GetAllRentalLocationByParentID(int parentLocationID)
        {
            return GetRentalLocationByIDs(db.LocationConfigurations.Where(x => x.ParentLocationID == parentLocationID).Select(x => x.RentalSiteLocationID).ToList());
        }

        /// <summary>
        /// Gets the rental locations that share a parent location with the given one, itself
        /// included.
        /// </summary>
        /// <param name="locationID">The location id.</param>
        /// <returns>Returns the sibling rental locations.</returns>
        public List<Location> GetSiblingRentalLocationByLocationID(int locationID)
        {
            return GetRentalLocationByIDs(GetSiblingRentalLocationIDs(locationID));
        }

        /// <summary>
        /// Gets the IDs of the sibling rental locations and of their parent locations.
        /// </summary>
        /// <param name="locationID">The location id.</param>
        /// <returns>Returns the location IDs.</returns>
        public List<int> GetSiblingRentalLocationIDWithParentByLocationID(int locationID)
        {
            List<int> parentIDs = db.LocationConfigurations.Where(x => x.RentalSiteLocationID == locationID).Select(x => x.ParentLocationID).ToList();
            return GetSiblingRentalLocationIDs(locationID).Union(parentIDs).ToList();
        }

        /// <summary>
        /// Gets the IDs of the user's parent locations and of the rental locations under them.
        /// </summary>
        /// <param name="userID">The user id.</param>
        /// <returns>Returns the location IDs.</returns>
        public List<int> GetSiblingRentalLocationIDWithParentByUserID(long userID)
        {
            List<int> parentIDs = GetParentLocationByUserID(userID).Select(x => x.ID).ToList();
            return db.LocationConfigurations.Where(x => parentIDs.Contains(x.ParentLocationID)).Select(x => x.RentalSiteLocationID).ToList().Union(parentIDs).ToList();
        }

        private List<int> GetSiblingRentalLocationIDs(int locationID)
        {
            List<int> parentIDs = db.LocationConfigurations.Where(x => x.RentalSiteLocationID == locationID).Select(x => x.ParentLocationID).ToList();
            List<int> rentalSiteIDs = db.LocationConfigurations.Where(x => parentIDs.Contains(x.ParentLocationID)).Select(x => x.RentalSiteLocationID).ToList();
            rentalSiteIDs.Add(locationID);
            return rentalSiteIDs.Distinct().ToList();
        }

        private List<Location> GetRentalLocationByIDs(List<int> locationIDs)
        {
            // Only undeleted rental sites (type 1), sorted by name.
            return db.Locations.Where(x => locationIDs.Contains(x.ID) && x.LocationTypeID == 1 && x.IsDeleted == false).OrderBy(x => x.LocationName).ToList();
        }
    }
}
