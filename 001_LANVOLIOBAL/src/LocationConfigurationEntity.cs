using LANVOLIO.DAL;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// Represents LocationConfigurationEntity
    /// </summary>
    public class LocationConfigurationEntity : BaseEntity
    {
        /// <summary>
        /// Gets list of location configurations by parent location id.
        /// </summary>
        /// <param name="ParentID">Parent location id.</param>
        /// <returns>Returns list of location configurations by parent location id.</returns>
        public List<LocationConfiguration> GetLocationCongurationByParentID(int ParentID)
        {
            return db.LocationConfigurations.Where(x => x.ParentLocationID == ParentID).ToList();
        }
        /// <summary>
        /// Gets location configuration by location id.
        /// </summary>
        /// <param name="locationID">location id.</param>
        /// <returns>Returns location configuration by location id.</returns>
        public LocationConfiguration GetLocationCongurationByLocationID(int locationID)
        {
            // Matches the ID as either a rental site or a parent, so for a parent site this
            // returns any one of its rows; which one is returned is not ordered.
            return db.LocationConfigurations.Where(x => x.RentalSiteLocationID == locationID || x.ParentLocationID == locationID).FirstOrDefault();
        }
        /// <summary>
        /// Update Parent PickUpSite Configuration
        /// </summary>
        /// <param name="parentSiteID">parent SiteID.</param>
        /// <param name="IsGenerateAcceptBonusDay">Used to set generate acceptance for days bonus facility.</param>
        /// <param name="selectedRentalSiteLocationList">Selected RentalSiteLocation LIst.</param>
        /// <param name="unAssignedRentalIDs">Unassigned RentalSiteID for Generate AcceptBonus Day Flag to false.</param>
        public void UpdateParentRentalSiteConfiguration(int parentSiteID, bool IsGenerateAcceptBonusDay, List<Location> selectedRentalSiteLocationList, List<int> unAssignedRentalIDs)
        {
            List<int> selectedSiteIDs = selectedRentalSiteLocationList.Select(x => x.ID).ToList();
            List<LocationConfiguration> availableList = GetLocationCongurationByParentID(parentSiteID);
            List<int> availableSiteIDs = availableList.Select(x => x.RentalSiteLocationID).ToList();
            // Sites selected but not yet linked to this parent; each gets a new configuration row.
            List<int> newSiteIds = selectedSiteIDs.Except(availableSiteIDs).ToList();
            // Sites linked to this parent but no longer selected; their configuration rows are
            // removed. Sites in both lists are left as they are.
            List<int> removeSiteId = availableSiteIDs.Except(selectedSiteIDs).ToList();

            foreach (int item in newSiteIds)
            {
                LocationConfiguration locationConfiguration = this.Create();
                locationConfiguration.ParentLocationID = parentSiteID;
                locationConfiguration.RentalSiteLocationID = item;
                // Each Save and Delete calls SaveChanges on its own, so the links are stored one
                // at a time and a failure midway leaves the earlier changes in place.
                this.Save(locationConfiguration);
            }
            foreach (int item in removeSiteId)
            {
                LocationConfiguration removeSite = availableList.Where(x => x.ParentLocationID == parentSiteID && x.RentalSiteLocationID == item).FirstOrDefault();
                if (removeSite != null)
                {
                    this.Delete(removeSite);
                }
            }
            //Update Parent Flag
            LocationEntity locationBAL = new LocationEntity();
            // Flags are set after the links are rebuilt: first the parent's own flag, then each
            // selected rental site's own value.
            locationBAL.UpdateLocationForGenerateAcceptBonusDay(parentSiteID, IsGenerateAcceptBonusDay);
            //Update for Rental Flag
            foreach (Location loctationItem in selectedRentalSiteLocationList)
            {
                locationBAL.UpdateLocationForGenerateAcceptBonusDay(loctationItem.ID, loctationItem.IsGenerateAcceptBonusDay);
            }

            //Unassigned Rental ID Update
            foreach (int rentalID in unAssignedRentalIDs)
            {
                // Runs last, so an ID in both unAssignedRentalIDs and the selected list ends up
                // false.
                locationBAL.UpdateLocationForGenerateAcceptBonusDay(rentalID, false);
            }
        }

        /// <summary>
        /// Create  
        /// </summary>
        /// <returns>Returns LocationConfiguration</returns>
        public LocationConfiguration Create()
        {
            return db.LocationConfigurations.CreateObject();
        }

        /// <summary>
        /// Save LocationConfiguration
        /// </summary>
        /// <param name="locationConfiguration">locationConfiguration</param>
        public void Save(LocationConfiguration locationConfiguration)
        {
            // Only Detached rows are added; a row already tracked by the context is just saved
            // with SaveChanges.
            if (locationConfiguration.EntityState == System.Data.Entity.EntityState.Detached)
            {
                db.AddToLocationConfigurations(locationConfiguration);
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Delete LocationConfiguration
        /// </summary>
        /// <param name="locationConfiguration">LocationConfiguration</param>
        public void Delete(LocationConfiguration locationConfiguration)
        {
            db.DeleteObject(locationConfiguration);
            db.SaveChanges();
        }
    }
}
