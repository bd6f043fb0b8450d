/*
 * Maps web-service requests onto data-access entities for payment methods, rental and bonus-day
 * pricing, promo codes, pickup instructions and device property options, copying the needed fields
 * into response objects. The lookup methods share one shape: create an entity, query it, then set
 * StatusCode to ServicesConstant.StatusCode on success, or to an empty string with
 * ServicesConstant.NoRecord or SomeErrorOccure in Message. ApplyBonus chains the pricing lookups:
 * it rounds the rental up to whole days, calls the single and list bonus-day lookups, adds an
 * extension lookup when the bonus profile does not cover every hour, and writes prices and tax
 * back onto the order model.
 */
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Class defines all Services methods I.e. Currently defines for Masters tables called by  different webservices.
    /// </summary>
    public partial class ServicesMapper
    {
        #region Payment Methods Services Operations

        /// <summary>
        /// Method to get all payment methods with unique ID.
        /// </summary>
        /// <returns>List of PaymentMethodResponses</returns>
        public ListPaymentMethodResponse GetAllPaymentMethodForCompany()
        {
            // The response is created before the try so the catch can fill in and return the same
            // object; on failure ListPaymentMethod stays unset, so callers should test StatusCode
            // before reading the list.
            ListPaymentMethodResponse lstPaymentMethodResponse = new ListPaymentMethodResponse();
            try
            {
                List<PaymentMethod> lstAllPaymentMethods;
                // The entity call takes no company argument; any filtering by company happens
                // inside PaymentMethodEntity.
                lstAllPaymentMethods = new PaymentMethodEntity().GetAllPaymentMethodForCompany();

                // Both null and an empty list fall to the no-record branch, so a successful
                // response carries at least one entry.
                if (lstAllPaymentMethods != null && lstAllPaymentMethods.Count > 0)
                {
                    //Populate Response Model
                    List<PaymentMethodResponse> lstPaymentMethodResponses = new List<PaymentMethodResponse>();

                    foreach (PaymentMethod paymentMethod in lstAllPaymentMethods)
                    {
                        // Only the ID and name are copied, and each PaymentMethod becomes one
                        // PaymentMethodResponse in the order the entity returned them.
                        PaymentMethodResponse paymentMethosResp = new PaymentMethodResponse()
                        {
                            PaymentMethodID = paymentMethod.ID,
                            PaymentMethodName = paymentMethod.PaymentMethodName
                        };
                        lstPaymentMethodResponses.Add(paymentMethosResp);
                    }

                    lstPaymentMethodResponse.ListPaymentMethod = lstPaymentMethodResponses;

                    lstPaymentMethodResponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    // An empty StatusCode marks failure throughout this class; the no-record case
                    // and the error case differ only in Message and ErrorMessage.
                    lstPaymentMethodResponse.StatusCode = string.Empty;
                    lstPaymentMethodResponse.Message = ServicesConstant.NoRecord;
                }

                return lstPaymentMethodResponse;
            }
            catch (Exception ex)
            {
                lstPaymentMethodResponse.StatusCode = string.Empty;
                lstPaymentMethodResponse.Message = ServicesConstant.SomeErrorOccure;
                // Convert.ToString(ex) gives the full exception text, including type and stack
                // trace, rather than just ex.Message, and that text is returned to the caller in
                // ErrorMessage.
                lstPaymentMethodResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty; ;
                return lstPaymentMethodResponse;
            }
        }

        #endregion

        #region BillingProfile Services Operations

        /// <summary>
        /// Method to calculate the price for the device.
        /// </summary>
        /// <returns>BillingProfile</returns>
        public BillingProfileResponse GetRentalPrice(RentalPriceRequest rentalPriceRequest)
        {
            BillingProfileResponse objResponse = new BillingProfileResponse();
            try
            {
                BillingProfileEntity objBillingProfileEntity = new BillingProfileEntity();
                // The entity picks one price row from the device type, rental hours and location;
                // a null result means no row matched and leads to the no-record branch.
                BillingProfileDetails objBillingProfileDetails = objBillingProfileEntity.GetRentalPrice(rentalPriceRequest.DeviceTypeID, rentalPriceRequest.RentalHours, rentalPriceRequest.LocationID);
                if (objBillingProfileDetails != null)
                {
                    // A second lookup fetches the parent BillingProfile for its Description and
                    // hour range, while prices, reward points and the portal flag come from the
                    // details row. If this lookup returns null, reading Description throws and the
                    // catch turns that into the generic error response.
                    BillingProfile objBillingProfile = objBillingProfileEntity.GetBillingProfileByID(objBillingProfileDetails.BillingProfileID);
                    objResponse.BillingProfileID = objBillingProfileDetails.BillingProfileID;
                    objResponse.RegularPrice = objBillingProfileDetails.RegularPrice;
                    objResponse.CompPrice = objBillingProfileDetails.CompPrice;
                    objResponse.Description = objBillingProfile.Description;
                    objResponse.RewardPoint = objBillingProfileDetails.RewardPoint;
                    objResponse.IsDispalyOnReservationPortal = objBillingProfileDetails.IsDispalyOnReservationPortal;
                    // FromHour and ToHour are copied from the profile as stored;
                    // GetRentalPriceList instead turns ToHour into the number of hours the profile
                    // spans.
                    objResponse.FromHour = Convert.ToInt32(objBillingProfile.FromHour);
                    objResponse.ToHour = Convert.ToInt32(objBillingProfile.ToHour);
                    objResponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    objResponse.StatusCode = string.Empty;
                    objResponse.Message = ServicesConstant.NoRecord;
                    objResponse.ErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                objResponse.StatusCode = string.Empty;
                objResponse.Message = ServicesConstant.SomeErrorOccure;
                objResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
            }
            return objResponse;
        }

        /// <summary>
        /// Method to get all rental prices
        /// </summary>
        /// <returns>List<BillingProfileResponse></returns>
        public List<BillingProfileResponse> GetRentalPriceList(RentalPriceRequest rentalPriceRequest)
        {
            // Every path returns a list: either real rows or a single entry whose empty StatusCode
            // and Message describe no record or an error. Callers must therefore check the
            // entries' StatusCode rather than rely on the list being non-empty.
            List<BillingProfileResponse> objListResponse = new List<BillingProfileResponse>();
            try
            {
                #region Get Last rental details and calculate rental hourss
                int lastOrderDuration = 0;
                BillingProfileEntity objBillingProfileEntity = new BillingProfileEntity();
                // With an existing order (OrderId non-zero), the window starts right after the
                // hours already booked on it. Example: the previous order covers 48 hours and 24
                // more are requested, so rentalFromHours = 49 and rentalToHours = 24 + 49 - 1 =
                // 72. With OrderId 0, the from and to hours sent by the caller are used unchanged.
                if (rentalPriceRequest.OrderId != 0)
                {
                    lastOrderDuration = objBillingProfileEntity.CountPreviousOrdeHour(rentalPriceRequest.OrderId);
                    // These assignments write into the caller's request object, so the caller sees
                    // the shifted window after this method returns.
                    rentalPriceRequest.rentalFromHours = lastOrderDuration + 1;
                    rentalPriceRequest.rentalToHours = rentalPriceRequest.RentalHours + rentalPriceRequest.rentalFromHours - 1;
                }
                #endregion
                // RentalHours and the from/to window are both passed; how they combine to select
                // rows is decided inside the entity.
                List<BillingProfileDetails> lstBillingProfileDetails = objBillingProfileEntity.GetRentalPriceList(rentalPriceRequest.DeviceTypeID, rentalPriceRequest.RentalHours, rentalPriceRequest.LocationID, rentalPriceRequest.rentalFromHours, rentalPriceRequest.rentalToHours);
                // Only null leads to the no-record entry; an empty non-null list yields an empty
                // response list with no status entry at all.
                if (lstBillingProfileDetails != null)
                {
                    foreach (BillingProfileDetails objBPD in lstBillingProfileDetails)
                    {
                        BillingProfileResponse objResponse = new BillingProfileResponse();
                        // Each row costs a separate GetBillingProfileByID call. If one returns
                        // null, reading ItemName throws, and the catch appends an error entry
                        // after any rows already added to the list.
                        BillingProfile objBP = objBillingProfileEntity.GetBillingProfileByID(objBPD.BillingProfileID);
                        objResponse.BillingProfileID = objBPD.BillingProfileID;
                        objResponse.RegularPrice = objBPD.RegularPrice;
                        objResponse.CompPrice = objBPD.CompPrice;
                        // Here Description is taken from the profile's ItemName, unlike the other
                        // lookups, which use its Description.
                        objResponse.Description = objBP.ItemName;
                        objResponse.RewardPoint = objBPD.RewardPoint;
                        objResponse.IsDispalyOnReservationPortal = objBPD.IsDispalyOnReservationPortal; // added no need to get data from BP
                        objResponse.FromHour = Convert.ToInt32(objBP.FromHour);
                        // When FromHour is non-zero, ToHour becomes the number of hours the
                        // profile spans: a profile from 25 to 48 gives 48 - 25 + 1 = 24. When
                        // FromHour is 0, the stored ToHour is kept, so 0 to 24 stays 24.
                        objResponse.ToHour = objResponse.FromHour == 0 ? Convert.ToInt32(objBP.ToHour) : (Convert.ToInt32(objBP.ToHour) - objResponse.FromHour + 1);

                        // newRenatlhours echoes the end of the requested window, which includes
                        // any shift made above for an existing order.
                        objResponse.newRenatlhours = rentalPriceRequest.rentalToHours;
                        objResponse.StatusCode = ServicesConstant.StatusCode;
                        objListResponse.Add(objResponse);
                    }

                }
                else
                {
                    BillingProfileResponse objResponse = new BillingProfileResponse();
                    objResponse.StatusCode = string.Empty;
                    objResponse.Message = ServicesConstant.NoRecord;
                    objResponse.ErrorMessage = string.Empty;
                    objListResponse.Add(objResponse);
                }
            }
            catch (Exception ex)
            {
                BillingProfileResponse objResponse = new BillingProfileResponse();
                objResponse.StatusCode = string.Empty;
                objResponse.Message = ServicesConstant.SomeErrorOccure;
                objResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                objListResponse.Add(objResponse);
            }
            return objListResponse;
        }

        /// <summary>
        /// Method to get all rental prices for mobile to use
        /// </summary>
        public ListRentalRates GetRentalRatesByDeviceID(RentalListRequest rentalListRequest)
        {
            ListRentalRates objListResponse = new ListRentalRates();
            try
            {
                BillingProfileEntity objBillingProfileEntity = new BillingProfileEntity();
                // IsCompPriceRequested is passed straight to the entity, and each result row
                // carries a ready-made RentalPriceLine string, so this method does no price
                // formatting itself.
                List<GetRentalRatesByDeviceID_Result> objBillingProfileDetails = objBillingProfileEntity.GetRentalRatesByDeviceID(rentalListRequest.DeviceTypeID, rentalListRequest.LocationID, rentalListRequest.IsCompPriceRequested);
                List<string> rentalprice = new List<string>();
                if (objBillingProfileDetails != null && objBillingProfileDetails.Count > 0)
                {
                    foreach (GetRentalRatesByDeviceID_Result objBillingProfile in objBillingProfileDetails)
                    {
                        // The lines keep the order in which the entity returned them.
                        rentalprice.Add(objBillingProfile.RentalPriceLine);
                    }
                    objListResponse.StatusCode = ServicesConstant.StatusCode;
                    objListResponse.Message = string.Empty;
                    objListResponse.ListRentalPriceTag = rentalprice;
                }
                else
                {
                    objListResponse.StatusCode = string.Empty;
                    objListResponse.Message = ServicesConstant.NoRecord;
                    // On no record, and on error, ListRentalPriceTag is null rather than an empty
                    // list.
                    objListResponse.ListRentalPriceTag = null;
                }
            }
            catch (Exception ex)
            {
                objListResponse.StatusCode = string.Empty;
                objListResponse.Message = ServicesConstant.SomeErrorOccure;
                // Unlike the other methods, this one returns only ex.Message, not the full
                // exception text.
                objListResponse.ErrorMessage = ex != null ? Convert.ToString(ex.Message) : ServicesConstant.SomeErrorOccure;
                objListResponse.ListRentalPriceTag = null;
            }
            return objListResponse;
        }

        /// <summary>
        /// Method to get bonus day rental price entire it has 24 hours
        /// </summary>
        /// <returns>BillingProfileResponse</returns>
        public BillingProfileResponse GetBonusDayBillingProfileInfo(RentalPriceRequest rentalPriceRequest)
        {
            BillingProfileResponse objResponse = new BillingProfileResponse();
            try
            {
                BillingProfileEntity objBillingProfileEntity = new BillingProfileEntity();
                // ApplyBonus calls this with RentalHours already rounded up to whole days; the
                // entity returns one bonus-day details row or null.
                BillingProfileDetails objBillingProfileDetails = objBillingProfileEntity.GetBonusDayBillingProfileInfo(rentalPriceRequest.DeviceTypeID, rentalPriceRequest.RentalHours, rentalPriceRequest.LocationID);
                if (objBillingProfileDetails != null)
                {
                    // This is the same two-step lookup as GetRentalPrice, but
                    // IsDispalyOnReservationPortal is not copied, so it keeps its default on this
                    // response.
                    BillingProfile objBillingProfile = objBillingProfileEntity.GetBillingProfileByID(objBillingProfileDetails.BillingProfileID);
                    objResponse.BillingProfileID = objBillingProfileDetails.BillingProfileID;
                    objResponse.RegularPrice = objBillingProfileDetails.RegularPrice;
                    objResponse.CompPrice = objBillingProfileDetails.CompPrice;
                    objResponse.Description = objBillingProfile.Description;
                    objResponse.RewardPoint = objBillingProfileDetails.RewardPoint;
                    objResponse.FromHour = Convert.ToInt32(objBillingProfile.FromHour);
                    objResponse.ToHour = Convert.ToInt32(objBillingProfile.ToHour);
                    objResponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    objResponse.StatusCode = string.Empty;
                    objResponse.Message = ServicesConstant.NoRecord;
                    // ApplyBonus treats a BillingProfileID of 0 on this response as no bonus
                    // profile. That holds for both this branch and the catch, since neither sets
                    // the ID.
                    objResponse.ErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                objResponse.StatusCode = string.Empty;
                objResponse.Message = ServicesConstant.SomeErrorOccure;
                objResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
            }
            return objResponse;
        }

        /// <summary>
        /// Method to get all bonus day rental prices entire it less than 24 hours
        /// </summary>
        /// <returns>List<BillingProfileResponse></returns>
        public List<BillingProfileResponse> GetBonusDayBillingProfileInfoList(RentalPriceRequest rentalPriceRequest)
        {
            List<BillingProfileResponse> objListResponse = new List<BillingProfileResponse>();
            try
            {
                BillingProfileEntity objBillingProfileEntity = new BillingProfileEntity();
                // Returns every bonus-day row for the device type, rental hours and location.
                // ApplyBonus walks these in the returned order and takes the first one that passes
                // its reward test, so the entity's ordering decides which profile wins.
                List<BillingProfileDetails> lstBillingProfileDetails = objBillingProfileEntity.GetBonusDayBillingProfileInfoList(rentalPriceRequest.DeviceTypeID, rentalPriceRequest.RentalHours, rentalPriceRequest.LocationID);
                // A null result yields a single no-record entry with BillingProfileID unset, so
                // the list handed to ApplyBonus still has Count 1 in that case; only an empty
                // non-null list gives Count 0.
                if (lstBillingProfileDetails != null)
                {
                    foreach (BillingProfileDetails objBPD in lstBillingProfileDetails)
                    {
                        BillingProfileResponse objResponse = new BillingProfileResponse();
                        BillingProfile objBP = objBillingProfileEntity.GetBillingProfileByID(objBPD.BillingProfileID);
                        objResponse.BillingProfileID = objBPD.BillingProfileID;
                        objResponse.RegularPrice = objBPD.RegularPrice;
                        objResponse.CompPrice = objBPD.CompPrice;
                        // Description here is the profile's Description, not its ItemName.
                        objResponse.Description = objBP.Description;
                        objResponse.RewardPoint = objBPD.RewardPoint;
                        objResponse.FromHour = Convert.ToInt32(objBP.FromHour);
                        objResponse.ToHour = Convert.ToInt32(objBP.ToHour);
                        objResponse.StatusCode = ServicesConstant.StatusCode;
                        objListResponse.Add(objResponse);
                    }
                }
                else
                {
                    BillingProfileResponse objResponse = new BillingProfileResponse();
                    objResponse.StatusCode = string.Empty;
                    objResponse.Message = ServicesConstant.NoRecord;
                    objResponse.ErrorMessage = string.Empty;
                    objListResponse.Add(objResponse);
                }
            }
            catch (Exception ex)
            {
                BillingProfileResponse objResponse = new BillingProfileResponse();
                objResponse.StatusCode = string.Empty;
                objResponse.Message = ServicesConstant.SomeErrorOccure;
                objResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                // As in GetRentalPriceList, the error entry is appended after any entries built
                // before the exception.
                objListResponse.Add(objResponse);
            }
            return objListResponse;
        }

        /// <summary>
        /// Method to get extension day rental price entire it has 24 hours
        /// </summary>
        /// <returns>BillingProfileResponse</returns>
        public BillingProfileResponse GetExtensionDayBillingProfileInfo(RentalPriceRequest rentalPriceRequest)
        {
            BillingProfileResponse objResponse = new BillingProfileResponse();
            try
            {
                BillingProfileEntity objBillingProfileEntity = new BillingProfileEntity();
                // Unlike the other price lookups, this one matches on the rentalFromHours to
                // rentalToHours window instead of RentalHours. ApplyBonus sets that window to the
                // hours left after the bonus profile, for example 25 to 72.
                BillingProfileDetails objBillingProfileDetails = objBillingProfileEntity.GetExtensionDayBillingProfileInfo(rentalPriceRequest.DeviceTypeID, rentalPriceRequest.rentalFromHours,rentalPriceRequest.rentalToHours, rentalPriceRequest.LocationID);
                if (objBillingProfileDetails != null)
                {
                    BillingProfile objBillingProfile = objBillingProfileEntity.GetBillingProfileByID(objBillingProfileDetails.BillingProfileID);
                    objResponse.BillingProfileID = objBillingProfileDetails.BillingProfileID;
                    objResponse.RegularPrice = objBillingProfileDetails.RegularPrice;
                    objResponse.CompPrice = objBillingProfileDetails.CompPrice;
                    objResponse.Description = objBillingProfile.Description;
                    objResponse.RewardPoint = objBillingProfileDetails.RewardPoint;
                    objResponse.FromHour = Convert.ToInt32(objBillingProfile.FromHour);
                    objResponse.ToHour = Convert.ToInt32(objBillingProfile.ToHour);
                    objResponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    objResponse.StatusCode = string.Empty;
                    objResponse.Message = ServicesConstant.NoRecord;
                    // ApplyBonus reads a BillingProfileID of 0 on this response as no extension
                    // profile found, and stops with a message.
                    objResponse.ErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                objResponse.StatusCode = string.Empty;
                objResponse.Message = ServicesConstant.SomeErrorOccure;
                objResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
            }
            return objResponse;
        }

        /// <summary>
        /// Method to apply bonus days 
        /// </summary>
        /// <returns>EquipmentOrderModelRequest</returns>
        public EquipmentOrderModelRequest ApplyBonus(EquipmentOrderModelRequest equipmentOrderModel)
        {
            // count records how many bonus profiles passed the reward test. The loop breaks after
            // the first one, so count ends as 0 or 1, and 0 means none qualified.
            int count = 0;
            // The chair pad price is held as a string and converted with Convert.ToDecimal
            // wherever it enters a sum. A non-numeric value throws FormatException, which this
            // method does not catch.
            string ChairPadePrice = Convert.ToString(equipmentOrderModel.ChairPadPrice); // for calculation later;

            // Validation runs before any lookup: the DeviceTypeID text and all four date and time
            // strings must be non-empty. Otherwise the model comes back with an empty StatusCode
            // and a message.
            if (string.IsNullOrEmpty(Convert.ToString(equipmentOrderModel.DeviceTypeID)) || string.IsNullOrEmpty(equipmentOrderModel.PickUpDate)
                       || string.IsNullOrEmpty(equipmentOrderModel.PickUpTime) || string.IsNullOrEmpty(equipmentOrderModel.ReturnDate) || string.IsNullOrEmpty(equipmentOrderModel.ReturnTime))
            {
                equipmentOrderModel.StatusCode = "";
                equipmentOrderModel.Message = "Data not valid.";
                return equipmentOrderModel;
            }

            // billingProfileResponse ends up holding the extension profile and
            // bonusDayBillingProfileResponse the chosen bonus profile, while rentalPrice is the
            // request used for the extension lookup.
            BillingProfileResponse billingProfileResponse = new BillingProfileResponse();

            RentalPriceRequest rentalPrice = new RentalPriceRequest();

            BillingProfileResponse bonusDayBillingProfileResponse = new BillingProfileResponse();

            List<BillingProfileResponse> lstBillingProfileResponse = new List<BillingProfileResponse>();

            // The times are lower-cased before CommonLogic.GetCombineDatetime merges each date and
            // time string into one DateTime; the difference between the two gives the rental
            // length.
            DateTime pickupDateTime = CommonLogic.GetCombineDatetime(equipmentOrderModel.PickUpDate, equipmentOrderModel.PickUpTime.ToLower());
            DateTime returnDateTime = CommonLogic.GetCombineDatetime(equipmentOrderModel.ReturnDate, equipmentOrderModel.ReturnTime.ToLower());

            TimeSpan timespan = returnDateTime - pickupDateTime;

            RentalPriceRequest objRentalPriceRequest = new RentalPriceRequest();
            objRentalPriceRequest.DeviceTypeID = equipmentOrderModel.DeviceTypeID;
            // Convert.ToInt16 throws OverflowException above 32767 hours, even though the
            // following assignments replace this value; nothing in this method catches that
            // exception.
            objRentalPriceRequest.RentalHours = Convert.ToInt16(timespan.TotalHours);
            objRentalPriceRequest.LocationID = equipmentOrderModel.LocationID;
            // Partial hours are charged as whole hours, then rounded up to whole days. Example:
            // 26.5 hours becomes 27, 27 / 24 = 1.125 rounds up to 2, so RentalHours becomes 48. An
            // exact number of days is unchanged: 48 hours stays 48.
            objRentalPriceRequest.RentalHours = (int)Math.Ceiling(timespan.TotalHours);
            int rentalToHours = (int)Math.Ceiling(Convert.ToDecimal(objRentalPriceRequest.RentalHours) / Convert.ToDecimal(24));
            rentalToHours = rentalToHours * 24;
            objRentalPriceRequest.RentalHours = Convert.ToInt16(rentalToHours);
            // The bonus lookup runs with the day-rounded hours. A BillingProfileID of 0 on its
            // result (no record or error) ends the method with a message.
            bonusDayBillingProfileResponse = GetBonusDayBillingProfileInfo(objRentalPriceRequest);
            if (bonusDayBillingProfileResponse == null || bonusDayBillingProfileResponse.BillingProfileID == 0)
            {
                equipmentOrderModel.StatusCode = "";
                equipmentOrderModel.Message = "There is no bonus day billing profile available.";
                return equipmentOrderModel;
            }
            // Past this point StatusCode must be the success code; otherwise everything below is
            // skipped and the model is returned as it stands.
            if (bonusDayBillingProfileResponse != null && bonusDayBillingProfileResponse.StatusCode == ServicesConstant.StatusCode)
            {
                string errorMsg = string.Empty;
                decimal Price = 0;
                decimal taxonPrice = 0;
                bool IsWholeBonusDayProfileAvailable = false;
                // A balance of at least 14 reward points is required before any bonus profile is
                // considered; below that, the method returns with a not-enough-points message.
                if (Convert.ToDecimal(equipmentOrderModel.RewardPoint) >= 14)
                {
                    // The list lookup uses the same day-rounded request. Its first qualifying
                    // entry replaces the fields of the single profile fetched above.
                    lstBillingProfileResponse = GetBonusDayBillingProfileInfoList(objRentalPriceRequest);
                    if (lstBillingProfileResponse == null || lstBillingProfileResponse.Count <= 0)
                    {
                        equipmentOrderModel.StatusCode = "";
                        equipmentOrderModel.Message = "There is no bonus day billing profile available.";
                        return equipmentOrderModel;
                    }
                    foreach (var bonusDayBilingProfile in lstBillingProfileResponse)
                    {
                        // The first profile whose RewardPoint, added to the order's balance, gives
                        // zero or more is taken, and the break at the end of this block stops the
                        // loop there. Example: a balance of 20 and a profile with RewardPoint -14
                        // gives 6, so it qualifies; -28 would give -8 and be skipped.
                        if (Convert.ToDecimal(equipmentOrderModel.RewardPoint) + Convert.ToDecimal(bonusDayBilingProfile.RewardPoint) >= 0)
                        {
                            // The chosen entry is copied field by field into
                            // bonusDayBillingProfileResponse, which the final pricing block reads.
                            // CompPrice is not copied and keeps the value from the single lookup.
                            bonusDayBillingProfileResponse.BillingProfileID = bonusDayBilingProfile.BillingProfileID;
                            bonusDayBillingProfileResponse.Description = bonusDayBilingProfile.Description;
                            bonusDayBillingProfileResponse.ErrorMessage = bonusDayBilingProfile.ErrorMessage;
                            bonusDayBillingProfileResponse.FromHour = bonusDayBilingProfile.FromHour;
                            bonusDayBillingProfileResponse.IsBonusDayProfile = bonusDayBilingProfile.IsBonusDayProfile;
                            bonusDayBillingProfileResponse.IsDispalyOnReservationPortal = bonusDayBilingProfile.IsDispalyOnReservationPortal;
                            bonusDayBillingProfileResponse.Message = bonusDayBilingProfile.Message;
                            bonusDayBillingProfileResponse.RegularPrice = bonusDayBilingProfile.RegularPrice;
                            bonusDayBillingProfileResponse.RewardPoint = bonusDayBilingProfile.RewardPoint;
                            bonusDayBillingProfileResponse.StatusCode = bonusDayBilingProfile.StatusCode;
                            bonusDayBillingProfileResponse.ToHour = bonusDayBilingProfile.ToHour;
                            count = count + 1;
                            // If the bonus profile reaches the rounded rental hours, the bonus
                            // alone covers the stay. The order then takes the profile's price,
                            // reward points and description, and is flagged as a whole bonus day.
                            if (objRentalPriceRequest.RentalHours <= bonusDayBilingProfile.ToHour)
                            {
                                equipmentOrderModel.BillingProfileID = bonusDayBilingProfile.BillingProfileID;
                                equipmentOrderModel.RentalPeriod = bonusDayBilingProfile.Description;
                                equipmentOrderModel.Price = Convert.ToDecimal(bonusDayBilingProfile.RegularPrice);
                                equipmentOrderModel.RewardPoint = Convert.ToDecimal(bonusDayBilingProfile.RewardPoint);
                                equipmentOrderModel.ExtPrice = Convert.ToDecimal(bonusDayBilingProfile.RegularPrice);
                                equipmentOrderModel.PriceWithTax = Convert.ToDecimal(bonusDayBilingProfile.RegularPrice);
                                equipmentOrderModel.IsAcceptBonusDayLocation = true;
                                equipmentOrderModel.IsBonusDayProfile = true;
                                IsWholeBonusDayProfileAvailable = true;
                            }
                            else
                            {
                                // Otherwise, the hours past the bonus profile are priced by an
                                // extension profile. Example: RentalHours 72 and a bonus ToHour of
                                // 24 ask for an extension from hour 25 to hour 72.
                                int givenBonusHour = objRentalPriceRequest.RentalHours / 24;

                                int bonusDay = bonusDayBilingProfile.ToHour / 24;

                                int rentalFromHours = bonusDayBilingProfile.ToHour + 1;

                                int rentalToHours1 = objRentalPriceRequest.RentalHours;

                                rentalPrice.DeviceTypeID = equipmentOrderModel.DeviceTypeID;
                                rentalPrice.rentalFromHours = rentalFromHours;
                                rentalPrice.rentalToHours = rentalToHours1;
                                rentalPrice.LocationID = equipmentOrderModel.LocationID;
                                billingProfileResponse = GetExtensionDayBillingProfileInfo(rentalPrice);
                                // A missing extension profile ends the method with a message
                                // naming the uncovered hour range.
                                if (billingProfileResponse == null || billingProfileResponse.BillingProfileID == 0)
                                {
                                    equipmentOrderModel.StatusCode = "";
                                    equipmentOrderModel.Message = "There is no extension billing profile available from " + rentalFromHours + "hrs to " + rentalToHours1 + ".";
                                    return equipmentOrderModel;
                                }

                                if (billingProfileResponse != null && billingProfileResponse.StatusCode == ServicesConstant.StatusCode)
                                {
                                    // The extension profile is kept on the order as
                                    // PaidBillingProfileResponse, while BillingProfileID stays the
                                    // bonus profile's ID.
                                    equipmentOrderModel.PaidBillingProfileResponse = billingProfileResponse;
                                    equipmentOrderModel.BillingProfileID = bonusDayBillingProfileResponse.BillingProfileID;
                                    // Price adds the extension's regular price, the chair pad
                                    // price and the delivery fee. When no chair pad price is set,
                                    // it counts as 0 and ChairPadePrice becomes "0" for the steps
                                    // below.
                                    if (!string.IsNullOrEmpty(ChairPadePrice))
                                    {
                                        Price = Convert.ToDecimal(billingProfileResponse.RegularPrice) + Convert.ToDecimal(ChairPadePrice) + equipmentOrderModel.DeliveryFee;
                                    }
                                    else
                                    {
                                        ChairPadePrice = Convert.ToString("0");
                                        Price = Convert.ToDecimal(billingProfileResponse.RegularPrice) + Convert.ToDecimal(0) + equipmentOrderModel.DeliveryFee;
                                    }


                                    // Example: extension 30, chair pad 5 and delivery 10 give
                                    // Price 45; with an 8 percent tax rate, taxonPrice is 45 * 8 /
                                    // 100 = 3.6 and PriceWithTax is 48.6, each passed through
                                    // CommonLogic.GetDecimalValue.
                                    taxonPrice = CommonLogic.GetDecimalValue((Price * equipmentOrderModel.PickupLocationTaxRate) / 100);
                                    decimal PriceWithTax = CommonLogic.GetDecimalValue(Price + taxonPrice);


                                    // Subtracting the chair pad and delivery fee again leaves
                                    // Price and ExtPrice equal to the extension's regular price
                                    // (30 in the example), while ExtPriceWithPromoCodeEffect keeps
                                    // the full 45.
                                    equipmentOrderModel.Price = Price - Convert.ToDecimal(ChairPadePrice) - equipmentOrderModel.DeliveryFee;
                                    equipmentOrderModel.PriceWithTax = CommonLogic.GetDecimalValue(Price + taxonPrice);
                                    equipmentOrderModel.TaxOnPrice = taxonPrice;
                                    equipmentOrderModel.ExtPrice = Price - Convert.ToDecimal(ChairPadePrice) - equipmentOrderModel.DeliveryFee;
                                    equipmentOrderModel.ExtPriceWithOutPromoCodeEffect = Convert.ToDecimal(Convert.ToString(billingProfileResponse.RegularPrice));
                                    equipmentOrderModel.ExtPriceWithPromoCodeEffect = Price;
                                    string RentalPeriodExtPrice = billingProfileResponse.Description;
                                    equipmentOrderModel.RewardPoint = Convert.ToDecimal(bonusDayBilingProfile.RewardPoint);
                                    equipmentOrderModel.IsBonusDayProfile = true;
                                }
                            }
                            // The period label comes from the day-rounded hours, so 48 gives "2
                            // Days" and 24 gives "1 Day". It overwrites the RentalPeriod set from
                            // the profile description for a whole bonus day.
                            equipmentOrderModel.RentalPeriod = rentalToHours / 24 <= 1 ? "1 Day" : rentalToHours / 24 + " Days";
                            break;
                        }
                    }

                }
                else
                {
                    equipmentOrderModel.StatusCode = "";
                    equipmentOrderModel.Message = "There are not enough reward points available to select bonus day.";
                    return equipmentOrderModel;
                }
                // count stays 0 when no listed profile passed the reward test, so the
                // not-enough-points message covers that case as well.
                if (count == 0)
                {
                    equipmentOrderModel.StatusCode = "";
                    equipmentOrderModel.Message = "There are not enough reward points available to select bonus day.";
                    return equipmentOrderModel;
                }
                // From here on ChairPadePrice is never empty, so the Convert.ToDecimal calls below
                // see at least "0".
                if (string.IsNullOrEmpty(ChairPadePrice))
                {
                    ChairPadePrice = "0";
                }
                if (IsWholeBonusDayProfileAvailable)
                {
                    //For whole bonus hr profile available
                    decimal OldtotalPrice = equipmentOrderModel.OrderRegularPrice;
                    // With the rental covered by the bonus, only the chair pad and delivery fee
                    // are taxed and charged. Example: rate 8, chair pad 5 and delivery 10 give
                    // TaxOnPrice 1.2 and PriceWithTax 16.2.
                    equipmentOrderModel.TaxOnPrice = CommonLogic.GetDecimalValue((Convert.ToDecimal(equipmentOrderModel.PickupLocationTaxRate) * (Convert.ToDecimal(ChairPadePrice) + equipmentOrderModel.DeliveryFee)) / 100);
                    equipmentOrderModel.ExtPriceWithOutPromoCodeEffect = Convert.ToDecimal(0);
                    equipmentOrderModel.subTotal = Convert.ToDecimal(ChairPadePrice);
                    equipmentOrderModel.PriceWithTax = CommonLogic.GetDecimalValue(equipmentOrderModel.TaxOnPrice + Convert.ToDecimal(ChairPadePrice) + equipmentOrderModel.DeliveryFee);
                    // PriceAdjustment is the order's previous regular price minus the bonus
                    // profile's regular price, for example 100 - 60 = 40.
                    equipmentOrderModel.PriceAdjustment = CommonLogic.GetDecimalValue(Convert.ToDecimal(OldtotalPrice - Convert.ToDecimal(bonusDayBillingProfileResponse.RegularPrice.ToString())));
                    taxonPrice = equipmentOrderModel.PriceWithTax;
                    equipmentOrderModel.StatusCode = ServicesConstant.StatusCode;
                    equipmentOrderModel.BillingProfileID = bonusDayBillingProfileResponse.BillingProfileID;
                    // Convert.ToInt16 rounds the day count to the nearest whole number, with
                    // halves going to the even number. So 30 hours (1.25 days) gives "1 Day" and
                    // 60 hours (2.5 days) gives "2 Days", whereas the rounded-up RentalPeriod for
                    // 60 hours is "3 Days".
                    equipmentOrderModel.Description = Convert.ToInt16(timespan.TotalHours / 24) <= 1 ? "1 Day" : Convert.ToInt16(timespan.TotalHours / 24) + " Days";
                    equipmentOrderModel.IsBonusDayProfile = true;
                    // A chair pad price of exactly "0" becomes "0.00". Any other string passes
                    // through string.Format unchanged, because the 0.00 pattern applies only to
                    // numeric arguments.
                    equipmentOrderModel.ChairPadPrice = ChairPadePrice.ToString() == "0" ? "0.00" : string.Format("{0:0.00}", ChairPadePrice.ToString());
                    equipmentOrderModel.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    //For extension hr profile available
                    decimal OldtotalPrice = equipmentOrderModel.OrderRegularPrice;
                    // In the extension case, the order's pricing comes from the Price and
                    // taxonPrice computed inside the loop. PriceAdjustment here subtracts the
                    // extension's regular price, not the bonus profile's.
                    equipmentOrderModel.ExtPriceWithOutPromoCodeEffect = Convert.ToDecimal(Convert.ToString(billingProfileResponse.RegularPrice));
                    equipmentOrderModel.StatusCode = ServicesConstant.StatusCode;
                    equipmentOrderModel.PriceAdjustment = CommonLogic.GetDecimalValue(Convert.ToDecimal(OldtotalPrice - Convert.ToDecimal(billingProfileResponse.RegularPrice.ToString())));
                    // TotalBonusDay counts whole days in the bonus profile by integer division: a
                    // ToHour of 24 gives 1, and so would 47.
                    equipmentOrderModel.TotalBonusDay = bonusDayBillingProfileResponse.ToHour / 24;
                    equipmentOrderModel.StatusCode = ServicesConstant.StatusCode;
                    equipmentOrderModel.PriceWithTax = CommonLogic.GetDecimalValue(Price + taxonPrice);
                    equipmentOrderModel.TotalPriceDecimal = Convert.ToDecimal(CommonLogic.GetDecimalValue(Price + taxonPrice));
                    equipmentOrderModel.Description = Convert.ToInt16(timespan.TotalHours / 24) <= 1 ? "1 Day" : Convert.ToInt16(timespan.TotalHours / 24) + " Days";
                    // ExtensionDescription shows the bonus days (bonus ToHour / 24), not the
                    // extension hours, unless the whole rental rounds to one day or less.
                    equipmentOrderModel.ExtensionDescription = Convert.ToInt16(timespan.TotalHours / 24) <= 1 ? "1 Day" : Convert.ToInt16(bonusDayBillingProfileResponse.ToHour / 24) + " Days";
                    equipmentOrderModel.IsWholeBonusDayProfileAvailable = IsWholeBonusDayProfileAvailable;
                    equipmentOrderModel.IsBonusDayProfile = true;                    
                    // RewardPoint is taken from the chosen bonus profile, passed through
                    // CommonLogic.GetDecimalValue.
                    equipmentOrderModel.RewardPoint = Convert.ToDecimal(CommonLogic.GetDecimalValue(bonusDayBillingProfileResponse.RewardPoint));
                    equipmentOrderModel.TaxOnPrice = CommonLogic.GetDecimalValue(taxonPrice);
                    equipmentOrderModel.ChairPadPrice = ChairPadePrice.ToString() == "0" ? "0.00" : string.Format("{0:0.00}", ChairPadePrice.ToString());
                }
            }
            return equipmentOrderModel;
        }
        #endregion BillingProfile Services Operations

        #region Promo Code Services

        public void GetPromoCodeAndUpdateOrderDetail()
        {
        }

        /// <summary>
        /// Method to get promotion details by location id & promo code
        /// </summary>
        /// <returns>PromoCodeResponse</returns>
        public PromoCodeResponse GetPromotionDetailByLocationIDNCode(PromoCodeRequest promoCodeRequest)
        {
            PromoCodeResponse objPromoCodeResponse = new PromoCodeResponse();
            try
            {
                PromotionEntity objPromotionEntity = new PromotionEntity();
                // The code is first checked for existence at the destination, and only if it
                // exists is the detail lookup run. A null from that second call is reported as
                // expired, so the two calls separate an unknown code from one whose details no
                // longer match.
                Promotion objPromotion = objPromotionEntity.CheckPromoCodeExist(promoCodeRequest.promocode, promoCodeRequest.DestinationID);
                if (objPromotion == null)
                {
                    objPromoCodeResponse.StatusCode = string.Empty;
                    objPromoCodeResponse.Message = "Promo code is invalid.";
                    objPromoCodeResponse.ErrorMessage = string.Empty;
                }
                else
                {
                    objPromotion = objPromotionEntity.GetPromotionDetailByLocationIDNCode(promoCodeRequest.promocode, promoCodeRequest.DestinationID);
                    if (objPromotion != null)
                    {
                        // On success only the figure, the type and the promotion ID are returned;
                        // applying them to a price is left to the caller.
                        objPromoCodeResponse.PromotionFigure = objPromotion.PromotionFigure;
                        objPromoCodeResponse.PromotionType = objPromotion.PromotionType;
                        objPromoCodeResponse.PromotionID = objPromotion.ID;
                        objPromoCodeResponse.StatusCode = ServicesConstant.StatusCode;
                    }
                    else
                    {
                        objPromoCodeResponse.StatusCode = string.Empty;
                        objPromoCodeResponse.Message = "Promo code is expired.";
                        objPromoCodeResponse.ErrorMessage = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                objPromoCodeResponse.StatusCode = string.Empty;
                objPromoCodeResponse.Message = ServicesConstant.SomeErrorOccure;
                objPromoCodeResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
            }
            return objPromoCodeResponse;
        }

        #endregion

        #region Pickup Instruction Services

        /// <summary>
        /// Method get pickup instructions by given location and device type.
        /// </summary>
        /// <returns>PickupInstructionResponse</returns>
        public PickupInstructionResponse GetPickupInstructionByLocationandDeviceTypeId(PickupInstructionRequest pickupInstructionRequest)
        {
            PickupInstructionResponse objPickupInstructionResponse = new PickupInstructionResponse();
            try
            {
                PickupInstructionEntity objPickupInstructionEntity = new PickupInstructionEntity();
                // The entity returns a single instruction or null for the location and device
                // type; a null result gives the no-record response.
                PickupInstruction objPickupInstruction = objPickupInstructionEntity.GetPickupInstructionByLocationandDeviceTypeId(pickupInstructionRequest.LocationID, pickupInstructionRequest.DeviceTypeID);
                if (objPickupInstruction == null)
                {
                    objPickupInstructionResponse.StatusCode = string.Empty;
                    objPickupInstructionResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    objPickupInstructionResponse.LocationID = objPickupInstruction.LocationID;
                    objPickupInstructionResponse.DeviceTypeID = objPickupInstruction.DeviceTypeID;
                    objPickupInstructionResponse.StatusCode = ServicesConstant.StatusCode;
                    objPickupInstructionResponse.PickupInstructionContent = objPickupInstruction.PickupInstructionContent;
                    objPickupInstructionResponse.PickupInstructionID = objPickupInstruction.ID;
                    // A null IsDeleted is reported as false.
                    objPickupInstructionResponse.IsDeleted = objPickupInstruction.IsDeleted.HasValue ? objPickupInstruction.IsDeleted.Value : false;
                }
                return objPickupInstructionResponse;
            }
            catch (Exception ex)
            {
                objPickupInstructionResponse.StatusCode = string.Empty;
                objPickupInstructionResponse.Message = ServicesConstant.SomeErrorOccure;
                objPickupInstructionResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return objPickupInstructionResponse;
            }
        }

        /// <summary>
        /// Method get pickup instructions by given location, device type, pickup location.
        /// </summary>
        /// <returns>PickupInstructionResponse</returns>
        public PickupInstructionResponse GetPickupInstructionDetailByDeviceLocationAndPickupLocation(PickupInstructionRequest pickupInstructionRequest)
        {
            PickupInstructionResponse objPickupInstructionResponse = new PickupInstructionResponse();
            try
            {
                PickupInstructionEntity objPickupInstructionEntity = new PickupInstructionEntity();
                // The argument order here is device type, location, then PickupLocationID
                // converted to int, which differs from the two-argument lookup above.
                PickupInstruction objPickupInstruction = objPickupInstructionEntity.GetPickupInstructionDetailByDeviceLocationAndPickupLocation(pickupInstructionRequest.DeviceTypeID, pickupInstructionRequest.LocationID, Convert.ToInt32(pickupInstructionRequest.PickupLocationID));
                if (objPickupInstruction == null)
                {
                    objPickupInstructionResponse.StatusCode = string.Empty;
                    objPickupInstructionResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    objPickupInstructionResponse.LocationID = objPickupInstruction.LocationID;
                    objPickupInstructionResponse.DeviceTypeID = objPickupInstruction.DeviceTypeID;
                    objPickupInstructionResponse.StatusCode = ServicesConstant.StatusCode;
                    objPickupInstructionResponse.PickupInstructionContent = objPickupInstruction.PickupInstructionContent;
                    objPickupInstructionResponse.PickupInstructionID = objPickupInstruction.ID;
                    objPickupInstructionResponse.IsDeleted = objPickupInstruction.IsDeleted.HasValue ? objPickupInstruction.IsDeleted.Value : false;
                }
                return objPickupInstructionResponse;
            }
            catch (Exception ex)
            {
                objPickupInstructionResponse.StatusCode = string.Empty;
                objPickupInstructionResponse.Message = ServicesConstant.SomeErrorOccure;
                objPickupInstructionResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return objPickupInstructionResponse;
            }
        }

        #endregion Pickup Instruction Services

        #region Device Property Option Services

        /// <summary>
        /// Method to get device property option for specific property
        /// </summary>
        /// <returns>DevicePropertyOptionResponse</returns>
        public ListDevicePropertyOptionResponse GetDevicePropertyOptionsBy(long devicePropertyID)
        {
            // The entity is created outside the try, so an exception from its constructor is not
            // turned into an error response.
            DevicePropertyOptionsEntity objDevicePropertyOptionsEntity = new DevicePropertyOptionsEntity();
            ListDevicePropertyOptionResponse objDevicePropertyOptionResponse = new ListDevicePropertyOptionResponse();
            try
            {
                List<DevicePropertyOption> lstDevicePropertyOptions = new List<DevicePropertyOption>();
                // The empty list created just before is replaced by the entity's result; null and
                // empty both lead to the no-record branch.
                lstDevicePropertyOptions = objDevicePropertyOptionsEntity.GetDevicePropertyOptionsBy(devicePropertyID);

                if (lstDevicePropertyOptions != null && lstDevicePropertyOptions.Count > 0)
                {
                    List<DevicePropertyOptionResponse> listDevicePropertyOptionResponses = new List<DevicePropertyOptionResponse>();

                    foreach (DevicePropertyOption devicePropertyOption in lstDevicePropertyOptions)
                    {
                        DevicePropertyOptionResponse objResponse = new DevicePropertyOptionResponse()
                        {
                            DevicePropertyOptionID = devicePropertyOption.ID,
                            DevicePropertyID = devicePropertyOption.DevicePropertyID,
                            DevicePropertyOption = devicePropertyOption.DevicePropertyOption1
                        };
                        listDevicePropertyOptionResponses.Add(objResponse); ;
                    }
                    objDevicePropertyOptionResponse.StatusCode = ServicesConstant.StatusCode;
                    objDevicePropertyOptionResponse.Message = string.Empty;
                    objDevicePropertyOptionResponse.listDevicePropertyOption = listDevicePropertyOptionResponses;
                }
                else
                {
                    objDevicePropertyOptionResponse.StatusCode = string.Empty;
                    objDevicePropertyOptionResponse.Message = ServicesConstant.NoRecord;
                    // No record gives a null list, not an empty one.
                    objDevicePropertyOptionResponse.listDevicePropertyOption = null;
                }
                return objDevicePropertyOptionResponse;
            }
            catch (Exception ex)
            {
                objDevicePropertyOptionResponse.StatusCode = string.Empty;
                objDevicePropertyOptionResponse.Message = ServicesConstant.SomeErrorOccure;
                objDevicePropertyOptionResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return objDevicePropertyOptionResponse;
            }
        }

        /// <summary>
        /// Method to get device property option for all properties
        /// </summary>
        /// <returns>DevicePropertyOptionResponse</returns>
        public ListDevicePropertyOptionResponse GetDevicePropertyOptions()
        {
            // This is the same mapping as GetDevicePropertyOptionsBy without a property filter, so
            // the options of every property come back in one flat list, each tagged with its
            // DevicePropertyID.
            DevicePropertyOptionsEntity objDevicePropertyOptionsEntity = new DevicePropertyOptionsEntity();
            ListDevicePropertyOptionResponse objDevicePropertyOptionResponse = new ListDevicePropertyOptionResponse();
            try
            {
                List<DevicePropertyOption> lstDevicePropertyOptions = new List<DevicePropertyOption>();
                lstDevicePropertyOptions = objDevicePropertyOptionsEntity.GetDevicePropertyOptions();

                if (lstDevicePropertyOptions != null && lstDevicePropertyOptions.Count > 0)
                {
                    List<DevicePropertyOptionResponse> listDevicePropertyOptionResponses = new List<DevicePropertyOptionResponse>();

                    foreach (DevicePropertyOption devicePropertyOption in lstDevicePropertyOptions)
                    {
                        DevicePropertyOptionResponse objResponse = new DevicePropertyOptionResponse()
                        {
                            DevicePropertyOptionID = devicePropertyOption.ID,
                            DevicePropertyID = devicePropertyOption.DevicePropertyID,
                            DevicePropertyOption = devicePropertyOption.DevicePropertyOption1
                        };
                        listDevicePropertyOptionResponses.Add(objResponse); ;
                    }
                    objDevicePropertyOptionResponse.StatusCode = ServicesConstant.StatusCode;
                    objDevicePropertyOptionResponse.Message = string.Empty;
                    objDevicePropertyOptionResponse.listDevicePropertyOption = listDevicePropertyOptionResponses;
                }
                else
                {
                    objDevicePropertyOptionResponse.StatusCode = string.Empty;
                    objDevicePropertyOptionResponse.Message = ServicesConstant.NoRecord;
                    objDevicePropertyOptionResponse.listDevicePropertyOption = null;
                }
                return objDevicePropertyOptionResponse;
            }
            catch (Exception ex)
            {
                objDevicePropertyOptionResponse.StatusCode = string.Empty;
                objDevicePropertyOptionResponse.Message = ServicesConstant.SomeErrorOccure;
                objDevicePropertyOptionResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return objDevicePropertyOptionResponse;
            }
        }
        #endregion Device Property Option Services
    }
}
