namespace LANVOLIO.BAL
{
    #region References
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LANVOLIO.DAL;
    using System.Data.Entity.Core.Objects;
    #endregion References

    /// <summary>
    /// Entity for BillingProfile
    /// </summary>
    public class BillingProfileEntity : BaseEntity
    {
        /// <summary>
        /// Get billing profile by id
        /// </summary>
        /// <param name="billingID">Billing ID</param>
        /// <returns>Returns  BillingProfile</returns>
        public BillingProfile GetBillingProfileByID(long billingID)
        {
            // Partial-refund profiles are hidden from normal lookups. A null IsForPartialRefund
            // counts as a regular profile.
            return db.BillingProfiles.Where(x => x.ID == billingID && x.IsDeleted == false && (x.IsForPartialRefund == false || x.IsForPartialRefund == null)).FirstOrDefault();
        }
        /// <summary>
        /// Get billing profile by id
        /// </summary>
        /// <param name="billingID">Billing ID</param>
        /// <returns>Returns  BillingProfile</returns>
        public BillingProfile GetBillingProfileByIDWithDummy(long billingID)
        {
            // Unlike GetBillingProfileByID, this also returns partial-refund profiles. Deleted
            // ones are still excluded.
            return db.BillingProfiles.Where(x => x.ID == billingID && x.IsDeleted == false).FirstOrDefault();
        }
        /// <summary>
        /// Gets all billing profile
        /// </summary>
        /// <returns>List of Billing Profile</returns>
        public List<BillingProfile> GetAllBillingProfile()
        {
            return db.BillingProfiles.Where(x => x.IsDeleted == false && (x.IsForPartialRefund == false || x.IsForPartialRefund == null)).OrderBy(x => x.ItemName).ToList();
        }
        /// <summary>
        /// Get rate information by devicetyoe and location id
        /// </summary>
        /// <param name="deviceTypeID">Device Type ID</param>
        /// <param name="locationID">Location ID</param>
        /// <returns></returns>
        public List<GetRateInformationByDeviceTypeandLocationID> GetRateInformationByDeviceTypeAndLocation(int deviceTypeID, int locationID)
        {
            return db.GetRateInformationByDeviceTypeandLocationID(deviceTypeID, locationID).ToList();
        }
        /// <summary>
        /// Gets all billing detail by submit
        /// </summary>
        /// <param name="sortField">Sort Field</param>
        /// <param name="sortDirection">Sort Direction</param>
        /// <param name="profileType">Profile type</param>
        /// <param name="pageSize">page size</param>
        /// <param name="pageIndex">Page Index</param>
        /// <returns>List of Billing Profile detail</returns>
        public List<BillingProfileDetail> GetAllBillingDetailBySubmit(string sortField, string sortDirection, bool profileType, int pageSize, int pageIndex)
        {
            ObjectParameter TotalRecordCount = new ObjectParameter("TotalRecordCount", typeof(Int32));
            // The "Data" mode returns one page of rows. The total count is written to the output
            // parameter here too, but this method ignores it. GetNoOfBillingBySearch gives the
            // count.
            return db.GetBillingProfileDetail("Data", pageIndex, pageSize, sortField, sortDirection, profileType, TotalRecordCount).ToList();

        }
        /// <summary>
        /// Gets no of Billing Profile by search
        /// </summary>
        /// <param name="profileType">Profile type</param>
        /// <returns>No of Billing profile</returns>
        public int GetNoOfBillingBySearch(bool profileType)
        {
            ObjectParameter TotalRecordCount = new ObjectParameter("TotalRecordCount", typeof(Int32));
            // The stored procedure fills the TotalRecordCount output parameter only after its
            // result set has been read. ToList forces that read, and its rows are not used
            // otherwise.
            var data = db.GetBillingProfileDetail("Count", null, null, null, null, profileType, TotalRecordCount).ToList();
            // Convert.ToInt32 turns a DBNull output value into 0.
            return Convert.ToInt32(TotalRecordCount.Value);
        }

        /// <summary>
        /// Create blanked Billing Profile Entity
        /// </summary>
        /// <returns>instance of Billing Profile</returns>
        public BillingProfile Create()
        {
            // The profile is created through the context but stays detached until Save adds it.
            return db.BillingProfiles.CreateObject();
        }

        /// <summary>
        /// Saving billing profile
        /// </summary>
        /// <param name="billingprofile">Billing Profile</param>
        public void Save(BillingProfile billingprofile)
        {
            // A detached profile is treated as new, so it gets both timestamps and is added to the
            // context. An attached one only has UpdatedDate refreshed. Both paths commit at once.
            if (billingprofile.EntityState == System.Data.Entity.EntityState.Detached)
            {
                billingprofile.CreatedDate = DateTime.Now;
                billingprofile.UpdatedDate = DateTime.Now;
                db.AddToBillingProfiles(billingprofile);
            }
            else
            {
                billingprofile.UpdatedDate = DateTime.Now;
            }
            db.SaveChanges();
        }

        /// <summary>
        /// Deleting Billing Profile
        /// </summary>
        /// <param name="billingprofile">Billing profile</param>        
        public void Delete(BillingProfile billingprofile)
        {
            EquipmentOrderDetailEntity equipmentOrderDetail = new EquipmentOrderDetailEntity();
            // A profile that any equipment order detail still points at cannot be deleted. The
            // check runs before IsDeleted is set, so a refused delete leaves the entity unchanged.
            if (equipmentOrderDetail.GetEquipmentOrderDetailByBillingProfileID(billingprofile.ID) != null)
            {
                throw new Exception("Record not deleted successfully due to it's reference in Equipment Order Detail record.");
            }
            // This is a soft delete. The row stays in the table and every lookup here filters on
            // IsDeleted. Going through Save also stamps UpdatedDate.
            billingprofile.IsDeleted = true;
            Save(billingprofile);
        }

        /// <summary>
        /// Checking duplicate item name
        /// </summary>
        /// <param name="itemName">Item name</param>
        /// <param name="ID">Billing Profile ID</param>
        /// <returns>True or False</returns>
        public bool IsDuplicateItemName(string itemName, int ID)
        {
            // The profile's own ID is excluded so that re-saving an unchanged name is not flagged.
            // Names of deleted profiles may be reused, and partial-refund profiles take part in
            // the check.
            if (db.BillingProfiles.Where(x => x.ItemName == itemName && x.ID != ID && x.IsDeleted == false).Count() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get Billing Profile Display Sequence
        /// </summary>
        /// <param name="isSuperAdmin">Is the user super admin true/false</param>
        /// <param name="userID">user ID</param>
        /// <returns></returns>
        public List<GetBillingProfileDisplaySequence> GetBillingProfileDisplaySequence(bool isSuperAdmin, long userID)
        {
            // isSuperAdmin and userID are passed straight to the stored procedure, which decides
            // whose ordering is returned.
            return db.GetBillingProfileDisplaySequence(isSuperAdmin, userID).ToList();
        }

        /// <summary>
        /// Set Billing Profile Display Sequence
        /// </summary>
        /// <param name="isSuperAdmin">Is the user super admin true/false</param>
        /// <param name="userID">user ID</param>
        /// <param name="billingProfileSequenceString"></param>
        /// <returns></returns>
        public void SetBillingProfileDisplaySequence(bool isSuperAdmin, long userID, string billingProfileSequenceString)
        {
            // The sequence string is passed to the stored procedure as given, with no parsing or
            // validation here.
            db.SetBillingProfileDisplaySequence(isSuperAdmin, userID, billingProfileSequenceString);
        }

        /// <summary>
        /// Get Rental Price List for given deviceType Id, rentalHours, LocationId
        /// </summary>
        /// <param name="deviceTypeId">DeviceTypeId</param>
        /// <param name="rentalHours">Rental Hours</param>
        /// <param name="locationId">LocationId</param>
        /// <returns>Rental Price List for corresponding to the device type and location and rental hours</returns>
        public List<BillingProfileDetails> GetRentalPriceList(int deviceTypeId, int rentalHours, int locationId, int fromhours, int tohours)
        {
            List<BillingProfileDetails> billingProfile = new List<BillingProfileDetails>();
            // A non-zero fromhours selects PER_HOUR_RATE tiers that start exactly at fromhours and
            // reach at least tohours. A zero value selects HOURLY_RATE tiers starting at hour 0
            // that cover rentalHours. Both branches return only enabled details shown on the
            // reservation portal.
            if (fromhours != 0)
            {
                billingProfile = db.BillingProfiles
                                     .Join(db.BillingProfileDetails, bp => bp.ID, bpd => bpd.BillingProfileID, (bp, bpd) => new { bp, bpd })
                                     .Where(h => h.bpd.DeviceTypeID == deviceTypeId && h.bpd.LocationID == locationId && h.bp.FromHour == fromhours && tohours <= h.bp.ToHour
                                     && (h.bp.IsForPartialRefund == false || h.bp.IsForPartialRefund == null) && (h.bp.IsForPartialRefund == false || h.bp.IsForPartialRefund == null) && h.bp.IsDeleted == false && h.bpd.BillingProfileType == (int)BILLING_PROFILE_TYPE.PER_HOUR_RATE && h.bpd.IsEnable == true && h.bpd.IsDispalyOnReservationPortal == true).OrderBy(h => h.bp.ToHour).Select(h => h.bpd).ToList();
            }
            else
            {
                // Tiers come back smallest ToHour first, so the first entry is the tightest fit.
                // For example, with rentalHours 5 and tiers ending at 4, 8 and 24, this returns
                // the 8 and 24 tiers in that order.
                billingProfile = db.BillingProfiles
                                   .Join(db.BillingProfileDetails, bp => bp.ID, bpd => bpd.BillingProfileID, (bp, bpd) => new { bp, bpd })
                                   .Where(h => h.bpd.DeviceTypeID == deviceTypeId && h.bp.FromHour == 0 && h.bpd.LocationID == locationId && rentalHours <= h.bp.ToHour && (h.bp.IsForPartialRefund == false || h.bp.IsForPartialRefund == null) && h.bp.IsDeleted == false && h.bpd.BillingProfileType == (int)BILLING_PROFILE_TYPE.HOURLY_RATE && h.bpd.IsEnable == true && h.bpd.IsDispalyOnReservationPortal == true).OrderBy(h => h.bp.ToHour).Select(h => h.bpd).ToList();
            }
            return billingProfile;
        }

        /// <summary>
        /// Count Previous Orde Hour
        /// </summary>
        /// <param name="OrderId">Latest Order Id</param>
        /// <returns>Previous Hours</returns>
        public int CountPreviousOrdeHour(long OrderId)
        {
            // The primary order's hour count is the ToHour of the billing profile on its first
            // order detail.
            long PrimaryOrderBillingProfileId = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == OrderId).Select(x => x.BillingProfileID).FirstOrDefault();
            int CurrentHour = Convert.ToInt32(db.BillingProfiles.Where(x => x.ID == PrimaryOrderBillingProfileId).FirstOrDefault().ToHour);

            // Extension orders point back to the primary order through PrimaryOrderId.
            List<EquipmentOrder> Equipmentorder = db.EquipmentOrders.Where(x => x.PrimaryOrderId == OrderId).OrderBy(x => x.ID).ToList();
            if (Equipmentorder != null && Equipmentorder.Count > 0)
            {
                // If extensions exist, the hours come from the last one in the list and the
                // primary order's hours are not used.
                EquipmentOrder item = Equipmentorder.LastOrDefault();
                int ExtendOrderBillingProfileId = db.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == item.ID).FirstOrDefault().BillingProfileID;
                int ExtendOrderHour = Convert.ToInt32(db.BillingProfiles.Where(x => x.ID == ExtendOrderBillingProfileId).FirstOrDefault().ToHour);

                return ExtendOrderHour;
            }
            else
            {
                // With no extensions, the primary order's ToHour is returned.
                return CurrentHour;
            }
        }

        /// <summary>
        /// Get Rental Price for given deviceType Id, rentalHours, LocationId
        /// </summary>
        /// <param name="deviceTypeId">DeviceTypeId</param>
        /// <param name="rentalHours">Rental Hours</param>
        /// <param name="locationId">LocationId</param>
        /// <returns>Rental Price  corresponding to the device type and location and rental hours</returns>
        public BillingProfileDetails GetRentalPrice(int deviceTypeId, int rentalHours, int locationId)
        {
            BillingProfileDetails billingProfile = new BillingProfileDetails();
            // ToHour must equal rentalHours exactly, unlike the range match in GetRentalPriceList.
            // The result is null when no tier matches, and the object created above is then
            // discarded.
            billingProfile = db.BillingProfiles
                               .Join(db.BillingProfileDetails, bp => bp.ID, bpd => bpd.BillingProfileID, (bp, bpd) => new { bp, bpd })
                               .Where(h => h.bpd.DeviceTypeID == deviceTypeId && h.bp.FromHour == 0 && h.bpd.LocationID == locationId && rentalHours == h.bp.ToHour && (h.bp.IsForPartialRefund == false || h.bp.IsForPartialRefund == null) && h.bp.IsDeleted == false && h.bpd.BillingProfileType == (int)BILLING_PROFILE_TYPE.HOURLY_RATE && h.bpd.IsEnable == true && h.bpd.IsDispalyOnReservationPortal == true).OrderBy(h => h.bp.ToHour).Select(h => h.bpd).FirstOrDefault();
            return billingProfile;
        }

        /// <summary>
        /// Get Bonus Day Rental Price for given deviceType Id, rentalHours, LocationId
        /// </summary>
        /// <param name="deviceTypeId">DeviceTypeId</param>
        /// <param name="rentalHours">Rental Hours</param>
        /// <param name="locationId">LocationId</param>
        /// <returns>Bonus day rental price whose ToHour equals the rental hours</returns>
        public BillingProfileDetails GetBonusDayBillingProfileInfo(int deviceTypeId, int rentalHours, int locationId)
        {
            // Same match as GetRentalPrice, on bonus day details.
            return db.BillingProfiles
                     .Join(db.BillingProfileDetails, bp => bp.ID, bpd => bpd.BillingProfileID, (bp, bpd) => new { bp, bpd })
                     .Where(h => h.bpd.DeviceTypeID == deviceTypeId && h.bp.FromHour == 0 && h.bpd.LocationID == locationId && rentalHours == h.bp.ToHour && (h.bp.IsForPartialRefund == false || h.bp.IsForPartialRefund == null) && h.bp.IsDeleted == false && h.bpd.BillingProfileType == (int)BILLING_PROFILE_TYPE.BONUS_DAY && h.bpd.IsEnable == true && h.bpd.IsDispalyOnReservationPortal == true).OrderBy(h => h.bp.ToHour).Select(h => h.bpd).FirstOrDefault();
        }

        /// <summary>
        /// Get Bonus Day Rental Price List for given deviceType Id, LocationId
        /// </summary>
        /// <param name="deviceTypeId">DeviceTypeId</param>
        /// <param name="rentalHours">Rental Hours</param>
        /// <param name="locationId">LocationId</param>
        /// <returns>Bonus day rental prices, smallest ToHour first</returns>
        public List<BillingProfileDetails> GetBonusDayBillingProfileInfoList(int deviceTypeId, int rentalHours, int locationId)
        {
            // Every bonus day tier is returned; the caller picks the first one covering the
            // rental hours.
            return db.BillingProfiles
                     .Join(db.BillingProfileDetails, bp => bp.ID, bpd => bpd.BillingProfileID, (bp, bpd) => new { bp, bpd })
                     .Where(h => h.bpd.DeviceTypeID == deviceTypeId && h.bp.FromHour == 0 && h.bpd.LocationID == locationId && (h.bp.IsForPartialRefund == false || h.bp.IsForPartialRefund == null) && h.bp.IsDeleted == false && h.bpd.BillingProfileType == (int)BILLING_PROFILE_TYPE.BONUS_DAY && h.bpd.IsEnable == true && h.bpd.IsDispalyOnReservationPortal == true).OrderBy(h => h.bp.ToHour).Select(h => h.bpd).ToList();
        }

        /// <summary>
        /// Get Extension Rental Price for given deviceType Id, from and to hours, LocationId
        /// </summary>
        /// <param name="deviceTypeId">DeviceTypeId</param>
        /// <param name="fromhours">First hour of the extension</param>
        /// <param name="tohours">Last hour of the extension</param>
        /// <param name="locationId">LocationId</param>
        /// <returns>The tightest PER_HOUR_RATE tier, as in GetRentalPriceList</returns>
        public BillingProfileDetails GetExtensionDayBillingProfileInfo(int deviceTypeId, int fromhours, int tohours, int locationId)
        {
            return db.BillingProfiles
                     .Join(db.BillingProfileDetails, bp => bp.ID, bpd => bpd.BillingProfileID, (bp, bpd) => new { bp, bpd })
                     .Where(h => h.bpd.DeviceTypeID == deviceTypeId && h.bpd.LocationID == locationId && h.bp.FromHour == fromhours && tohours <= h.bp.ToHour
                     && (h.bp.IsForPartialRefund == false || h.bp.IsForPartialRefund == null) && h.bp.IsDeleted == false && h.bpd.BillingProfileType == (int)BILLING_PROFILE_TYPE.PER_HOUR_RATE && h.bpd.IsEnable == true && h.bpd.IsDispalyOnReservationPortal == true).OrderBy(h => h.bp.ToHour).Select(h => h.bpd).FirstOrDefault();
        }
        /// <summary>
        /// Get Rental rates by device Id
        /// </summary>
        /// <param name="deviceTypeID">DeviceTypeId</param>
        /// <param name="locationId">LocationId</param>
        /// <returns>Rental rates corresponding to the device type and location and</returns>
        public List<GetRentalRatesByDeviceID_Result> GetRentalRatesByDeviceID(int deviceTypeID, int locationID, bool IsCompPriceRequested)
        {
            return db.GetRentalRatesByDeviceID(deviceTypeID, locationID, IsCompPriceRequested).ToList();
        }

        public string CheckBillingProfileAvailability(string itemName, int fromHour, int toHour, int billingProfileID)
        {
            // This returns the first string produced by the procedure, or null when it produces no
            // rows.
            return db.CheckBillingProfileAvailability(itemName, fromHour, toHour, billingProfileID).FirstOrDefault();
        }

        /// <summary>
        /// Get All Unassinged Billing Profile
        /// </summary>
        /// <param name="deviceTypeID">Device type ID</param>
        /// <param name="locationID">location ID</param>
        /// <returns>List of Billing Profile</returns>
        public List<BillingProfile> GetAllUnassingedBillingProfile(int deviceTypeID, int locationID)
        {
            // A profile counts as assigned when at least one detail row links it to this device
            // type and location. Partial-refund and deleted profiles are ignored.
            var billingprofiledetail = db.BillingProfiles
                                        .Join(db.BillingProfileDetails, bp => bp.ID, bpd => bpd.BillingProfileID, (bp, bpd) => new { bp, bpd })
                                        .Where(h => h.bp.IsDeleted == false && h.bpd.DeviceTypeID == deviceTypeID && h.bpd.LocationID == locationID && (h.bp.IsForPartialRefund == null || h.bp.IsForPartialRefund == false)).ToList();

            // The IDs are loaded into memory first, so that Contains in the next query becomes an
            // IN list sent to the database.
            List<int> assingedBillingProfileIDs = billingprofiledetail.Select(h => h.bp.ID).Distinct().ToList();

            // Only active profiles with no detail for this device type and location are offered.
            return db.BillingProfiles.Where(x => x.IsDeleted == false && (x.IsForPartialRefund == null || x.IsForPartialRefund == false) && x.IsActive == true && !assingedBillingProfileIDs.Contains(x.ID)).ToList();
        }

        /// <summary>
        /// Get All Assinged Billing Profile
        /// </summary>
        /// <param name="deviceTypeID">Device type ID</param>
        /// <param name="locationID">location ID</param>
        /// <returns>List of Billing Profile</returns>
        public List<BillingProfile> GetAllAssingedBillingProfile(int deviceTypeID, int locationID)
        {
            var billingprofiledetail = db.BillingProfiles
                                        .Join(db.BillingProfileDetails, bp => bp.ID, bpd => bpd.BillingProfileID, (bp, bpd) => new { bp, bpd })
                                        .Where(h => h.bp.IsDeleted == false && h.bpd.DeviceTypeID == deviceTypeID && h.bpd.LocationID == locationID && (h.bp.IsForPartialRefund == null || h.bp.IsForPartialRefund == false)).ToList();

            List<int> assingedBillingProfileIDs = billingprofiledetail.Select(h => h.bp.ID).Distinct().ToList();
            // Unlike the unassigned list, this does not filter on IsActive, so inactive profiles
            // that are already assigned are still returned.
            return db.BillingProfiles.Where(x => x.IsDeleted == false && (x.IsForPartialRefund == null || x.IsForPartialRefund == false) && assingedBillingProfileIDs.Contains(x.ID)).ToList();
        }

        /// <summary>
        /// Get All Unassinged Billing Profile By Profile Name
        /// </summary>
        /// <param name="deviceTypeID">Device type ID</param>
        /// <param name="locationID">location ID</param>
        /// <returns>List of Billing Profile</returns>
        public List<BillingProfile> GetAllUnassingedBillingProfileByProfileName(int deviceTypeID, int locationID, string billingProfileName)
        {
            // The name filter is a substring match, applied both here and in the final query, so
            // only matching profiles are considered.
            var billingprofiledetail = db.BillingProfiles
                                        .Join(db.BillingProfileDetails, bp => bp.ID, bpd => bpd.BillingProfileID, (bp, bpd) => new { bp, bpd })
                                        .Where(h => h.bp.IsDeleted == false && h.bpd.DeviceTypeID == deviceTypeID && h.bpd.LocationID == locationID && (h.bp.IsForPartialRefund == null || h.bp.IsForPartialRefund == false) && h.bp.ItemName.Contains(billingProfileName)).ToList();

            List<int> assingedBillingProfileIDs = billingprofiledetail.Select(h => h.bp.ID).Distinct().ToList();
            // Contains on ItemName becomes a LIKE substring match, and its case sensitivity
            // follows the database collation.
            return db.BillingProfiles.Where(x => x.IsDeleted == false && (x.IsForPartialRefund == null || x.IsForPartialRefund == false) && x.IsActive == true && x.ItemName.Contains(billingProfileName) && !assingedBillingProfileIDs.Contains(x.ID)).ToList();
        }    
    }
}
