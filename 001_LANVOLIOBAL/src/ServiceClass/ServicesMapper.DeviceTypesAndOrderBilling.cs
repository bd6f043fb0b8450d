/*
 * Turns device-type records from the data layer into response objects and prices a rental order by
 * choosing a billing-profile tier for a pickup and return window. Each device-type lookup creates
 * an entity object, queries it, and copies selected fields into DeviceTypeResponse items. It
 * reports success, no record or error through StatusCode and Message, and caught exceptions go
 * into ErrorMessage. GetOrderBillingProfile validates the request, checks availability with
 * RentalAvaibility, and loads tier rows with GetRentalPriceList. It picks the tier whose hour
 * range and day count fit, may move to a longer tier when the return falls past the location's
 * equipment return time, and passes every success through ValidateOrderTime, which can replace it
 * with a failure. The class keeps no fields here, so calls share no state.
 */
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL.ServiceClass
{
    #region Public Methods Device Type
    public partial class ServicesMapper
    {
        #region Get All Device Type By LocationID
        /// <summary>
        /// Returns the device types for one location, copying only ID, name, short name and
        /// description into each item. Price, image and property fields stay at their defaults in
        /// this listing.
        /// </summary>
        public ListDeviceTypeResponse GetAllDeviceTypeByLocationID(int locationID)
        {
            // The response is created before the try block so the catch block can fill in and
            // return the same object.
            ListDeviceTypeResponse listDeviceTypeResponse = new ListDeviceTypeResponse();

            try
            {
                #region Get DeviceType
                DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
                // Any exception from creating the entity or running the query is caught below, so
                // callers always get a response object rather than an exception.
                List<DAL.DeviceType> deviceType = deviceTypeEntity.GetAllDeviceTypeByLocationID(locationID);

                // A null result and an empty list are handled the same way: no status code, the
                // no-record message and a null list.
                if (deviceType == null || deviceType.Count == 0)
                {
                    // An empty StatusCode marks the response as not successful. Other methods in
                    // this class test responses by comparing StatusCode with
                    // ServicesConstant.StatusCode.
                    listDeviceTypeResponse.StatusCode = string.Empty;
                    listDeviceTypeResponse.Message = ServicesConstant.NoRecord;
                    listDeviceTypeResponse.ListDeviceType = null;
                }
                else
                {
                    List<DeviceTypeResponse> list = new List<DeviceTypeResponse>();
                    // One response item is built per row, in the order the entity returned them.
                    foreach (DAL.DeviceType item in deviceType)
                    {
                        list.Add(new DeviceTypeResponse()
                        {
                            ID = item.ID,
                            DeviceTypeName = item.DeviceTypeName,
                            Description = item.Description,
                            DeviceTypeShortName = item.DeviceTypeShortName
                        });
                    }
                    // The success code is set only in this branch, so callers can rely on
                    // StatusCode alone to tell an empty result from a filled one.
                    listDeviceTypeResponse.StatusCode = ServicesConstant.StatusCode;
                    listDeviceTypeResponse.Message = string.Empty;
                    listDeviceTypeResponse.ListDeviceType = list;
                }

                #endregion
                return listDeviceTypeResponse;
            }
            catch (Exception ex)
            {
                listDeviceTypeResponse.StatusCode = string.Empty;
                listDeviceTypeResponse.Message = ServicesConstant.SomeErrorOccure;
                // Convert.ToString on an exception gives its full text, including type, message
                // and stack trace, which is stored in ErrorMessage for the caller.
                listDeviceTypeResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listDeviceTypeResponse;
            }
        }
        #endregion

        #region Get Device Type By ID
        /// <summary>
        /// Get device type by id
        /// </summary>
        /// <param name="deviceTypeID"></param>
        /// <returns></returns>
        public DeviceTypeResponse GetDeviceTypeByID(long deviceTypeID)
        {
            // Returns one device type with every field filled, including ChairPadPrice and
            // OperatorOccupantSame. GetOrderBillingProfile calls this to add ChairPadPrice to
            // every price it reports.
            DeviceTypeResponse deviceTypeResponse = new DeviceTypeResponse();

            try
            {

                DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
                DAL.DeviceType deviceType = deviceTypeEntity.GetDeviceTypeByID(deviceTypeID);
                // A null entity means no record. In that case only StatusCode and Message are set,
                // and all data fields keep their defaults.
                if (deviceType != null)
                {
                    deviceTypeResponse.ID = deviceType.ID;
                    deviceTypeResponse.DeviceTypeName = deviceType.DeviceTypeName;
                    deviceTypeResponse.DeviceTypeShortName = deviceType.DeviceTypeShortName;
                    deviceTypeResponse.Description = deviceType.Description;
                    deviceTypeResponse.DevicePropertyIDs = deviceType.DevicePropertyIDs;
                    deviceTypeResponse.ItemShortDescription = deviceType.ItemShortDescription;
                    deviceTypeResponse.ItemImagePath = deviceType.ItemImagePath;
                    deviceTypeResponse.ItemFullDescription = deviceType.ItemFullDescription;
                    deviceTypeResponse.ChairPadPrice = deviceType.ChairPadPrice;
                    // A null OperatorOccupantSame maps to false. Otherwise the stored value is
                    // converted with Convert.ToBoolean.
                    deviceTypeResponse.OperatorOccupantSame = deviceType.OperatorOccupantSame != null ? Convert.ToBoolean(deviceType.OperatorOccupantSame) : false;
                    deviceTypeResponse.StatusCode = ServicesConstant.StatusCode;
                    deviceTypeResponse.Message = string.Empty;
                }
                else
                {
                    deviceTypeResponse.StatusCode = string.Empty;
                    deviceTypeResponse.Message = ServicesConstant.NoRecord;
                }
                // The response is returned from inside the try block, so the catch block below
                // only runs for exceptions thrown while querying or copying.
                return deviceTypeResponse;
            }
            catch (Exception ex)
            {
                deviceTypeResponse.StatusCode = string.Empty;
                deviceTypeResponse.Message = ServicesConstant.SomeErrorOccure;
                deviceTypeResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return deviceTypeResponse;
            }
        }
        #endregion

        #region Get All Device Type
        /// <summary>
        /// Get all device type
        /// </summary>
        /// <returns></returns>
        public ListDeviceTypeResponse GetAllDeviceType()
        {
            // Lists every device type regardless of location, with the same four fields as the
            // location listing.
            ListDeviceTypeResponse listDeviceTypeResponse = new ListDeviceTypeResponse();

            try
            {
                #region Get DeviceType
                DeviceTypeEntity deviceTypeEntity = new DeviceTypeEntity();
                List<DAL.DeviceType> deviceType = deviceTypeEntity.GetAllDeviceType();

                // When the list is null or empty, Message becomes the no-record text and
                // ListDeviceType is not assigned.
                if (deviceType == null || deviceType.Count == 0)
                {
                    listDeviceTypeResponse.StatusCode = string.Empty;
                    listDeviceTypeResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    List<DeviceTypeResponse> list = new List<DeviceTypeResponse>();
                    foreach (DAL.DeviceType item in deviceType)
                    {
                        list.Add(new DeviceTypeResponse()
                        {
                            ID = item.ID,
                            DeviceTypeName = item.DeviceTypeName,
                            DeviceTypeShortName = item.DeviceTypeShortName,
                            Description = item.Description
                        });
                    }
                    // The list is assigned only when rows exist.
                    listDeviceTypeResponse.ListDeviceType = list;
                }
                // This runs after the if/else, so it overwrites the empty StatusCode from the
                // no-record branch. An empty result therefore comes back with the success code and
                // the no-record message together, and callers must check Message or the list to
                // detect it.
                listDeviceTypeResponse.StatusCode = ServicesConstant.StatusCode;
                #endregion
                return listDeviceTypeResponse;
            }
            catch (Exception ex)
            {
                listDeviceTypeResponse.StatusCode = string.Empty;
                listDeviceTypeResponse.Message = ServicesConstant.SomeErrorOccure;
                // The exception text is kept so the caller can log or show the cause, while
                // Message carries the generic error constant.
                listDeviceTypeResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listDeviceTypeResponse;
            }
        }
        #endregion

        #region Get Restricted Device Detail By LocationID
        /// <summary>
        /// Get restricted device detail by locationid
        /// </summary>
        /// <param name="locationid"></param>
        /// <returns></returns>
        public ListDeviceTypeResponse GetRestrictedDeviceDetailByLocationID(int locationid)
        {
            // Lists the restricted device types for a location, read through the
            // location-restriction entity. Only ID and name are copied into each item.
            ListDeviceTypeResponse listDeviceTypeResponse = new ListDeviceTypeResponse();

            try
            {
                #region Get DeviceType
                LocationRestrictionEntity locationRestrictionEntity = new LocationRestrictionEntity();
                List<RestrictedDeviceDetailByLocationID> deviceType = locationRestrictionEntity.GetRestrictedDeviceDetailByLocationID(locationid);

                // A null or empty restriction list produces the no-record message and leaves the
                // list unassigned.
                if (deviceType == null || deviceType.Count == 0)
                {
                    listDeviceTypeResponse.StatusCode = string.Empty;
                    listDeviceTypeResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    List<DeviceTypeResponse> list = new List<DeviceTypeResponse>();
                    foreach (RestrictedDeviceDetailByLocationID item in deviceType)
                    {
                        list.Add(new DeviceTypeResponse()
                        {
                            ID = item.ID,
                            DeviceTypeName = item.DeviceTypeName,
                        });
                    }
                    listDeviceTypeResponse.ListDeviceType = list;
                }
                // As in GetAllDeviceType, the success code is written after both branches. A
                // location with no restrictions therefore returns the success code with the
                // no-record message.
                listDeviceTypeResponse.StatusCode = ServicesConstant.StatusCode;
                #endregion
                return listDeviceTypeResponse;
            }
            catch (Exception ex)
            {
                listDeviceTypeResponse.StatusCode = string.Empty;
                listDeviceTypeResponse.Message = ServicesConstant.SomeErrorOccure;
                listDeviceTypeResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listDeviceTypeResponse;
            }
        }
        #endregion
        #endregion

        #region Get OrderBilling Profile
        #region Get Order Billing Profile
        /// <summary>
        /// Get order billing profile
        /// </summary>
        /// <param name="getOrderBillingProfileRequest"></param>
        /// <returns></returns>
        public GetOrderBillingProfileResponse GetOrderBillingProfile(GetOrderBillingProfileRequest getOrderBillingProfileRequest)
        {
            // Prices a rental for one device type and location. Every rejection returns Result
            // false and stops, and every success runs through ValidateOrderTime before it is
            // returned. Convert.ToDateTime and Convert.ToInt32 are called below without a try
            // block, so unparsable dates, times or order IDs throw to the caller.
            GetOrderBillingProfileResponse orderBillingProfileResponse = new GetOrderBillingProfileResponse();
            // A non-empty orderId means an existing order is being extended. After the original
            // and new return fields are checked, the old return becomes the new pickup and the new
            // return becomes the return, so only the added period is priced. Example: pickup day 1
            // 10:00, return day 2 10:00, new return day 3 18:00 gives a priced window from day 2
            // 10:00 to day 3 18:00.
            if (!string.IsNullOrEmpty(getOrderBillingProfileRequest.orderId))
            {
                // Convert.ToString lets the same empty check cover fields that may not be strings.
                // Any missing field rejects the request with Result false and no message.
                if (string.IsNullOrEmpty(Convert.ToString(getOrderBillingProfileRequest.newReturnDate)) || string.IsNullOrEmpty(Convert.ToString(getOrderBillingProfileRequest.newReturnTime)) || string.IsNullOrEmpty(Convert.ToString(getOrderBillingProfileRequest.devicetypid)) ||
                    string.IsNullOrEmpty(getOrderBillingProfileRequest.pickupDate) || string.IsNullOrEmpty(getOrderBillingProfileRequest.pickupTime) || string.IsNullOrEmpty(getOrderBillingProfileRequest.returnDate) ||
                    string.IsNullOrEmpty(getOrderBillingProfileRequest.returnTime))
                {
                    orderBillingProfileResponse.Result = false;
                    return orderBillingProfileResponse;
                }
                // Order matters here: pickup must copy the old return values before the return
                // fields are overwritten with the new ones.
                getOrderBillingProfileRequest.pickupDate = getOrderBillingProfileRequest.returnDate;
                getOrderBillingProfileRequest.pickupTime = getOrderBillingProfileRequest.returnTime;
                getOrderBillingProfileRequest.returnDate = getOrderBillingProfileRequest.newReturnDate;
                getOrderBillingProfileRequest.returnTime = getOrderBillingProfileRequest.newReturnTime;
            }
            // This check applies to both new orders and extensions, after any shift above. A
            // failure returns Result false without a message.
            if (string.IsNullOrEmpty(Convert.ToString(getOrderBillingProfileRequest.devicetypid)) || string.IsNullOrEmpty(getOrderBillingProfileRequest.pickupDate) || string.IsNullOrEmpty(getOrderBillingProfileRequest.pickupTime) || string.IsNullOrEmpty(getOrderBillingProfileRequest.returnDate) ||
                string.IsNullOrEmpty(getOrderBillingProfileRequest.returnTime))
            {
                orderBillingProfileResponse.Result = false;
                return orderBillingProfileResponse;
            }
            BillingProfileResponse billingProfileResponse = new BillingProfileResponse();
            SameDayReservationResponse sameDayReservationResponse = new SameDayReservationResponse();
            EquipmentReturnTimeResponse equipmentReturnTimeResponse = new EquipmentReturnTimeResponse();
            List<BillingProfileResponse> orderBillingProfileResponseList = new List<BillingProfileResponse>();

            // GetCombineDatetime joins each date with its lowercased time into a full timestamp.
            // These timestamps drive the interval, the ordering check and the tier end time.
            DateTime pickupDate = CommonLogic.GetCombineDatetime(getOrderBillingProfileRequest.pickupDate, getOrderBillingProfileRequest.pickupTime.ToLower());
            DateTime returnDate = CommonLogic.GetCombineDatetime(getOrderBillingProfileRequest.returnDate, getOrderBillingProfileRequest.returnTime.ToLower());

            decimal secondNdTripPrice = 0.0m;

            // These parse the date strings alone and are used below only for calendar-day
            // comparisons: same-day return and pickup today.
            DateTime pickupDateTime = Convert.ToDateTime(getOrderBillingProfileRequest.pickupDate);
            DateTime currentDate = System.DateTime.Now;
            DateTime returnDateTime = Convert.ToDateTime(getOrderBillingProfileRequest.returnDate);
            DateTime sameDayRentalEndDate = new DateTime();
            // The full timestamps are compared, so a same-day rental with a later return time
            // passes, while equal or reversed times are rejected with a message.
            if (returnDate <= pickupDate)
            {
                orderBillingProfileResponse.Result = false;
                orderBillingProfileResponse.Message = "Return time must be greater than pick up time.";
                return orderBillingProfileResponse;
            }
            TimeSpan rentalInterval = new TimeSpan();
            // Duration of the rental window. It is rounded up to whole hours for tier matching
            // below.
            rentalInterval = (returnDate - pickupDate);
            DateTime overNightRentalEndDate = new DateTime();

            //Rental is available check
            RentalAvaibilityRequest rentalAvaibilityRequest = new RentalAvaibilityRequest();
            // The timestamps are passed as strings formatted with the current culture.
            rentalAvaibilityRequest.ArrivalDateTime = Convert.ToString(pickupDate);
            rentalAvaibilityRequest.DepatureDateTime = Convert.ToString(returnDate);
            rentalAvaibilityRequest.DeviceTypeId = getOrderBillingProfileRequest.devicetypid;
            rentalAvaibilityRequest.LocationId = getOrderBillingProfileRequest.locationID;
            rentalAvaibilityRequest.style = string.Empty;

            RentalAvaibilityResponse rentalAvaibilityResponse = RentalAvaibility(rentalAvaibilityRequest);
            // Only a non-null response reporting fewer than one available unit blocks the order. A
            // null response lets pricing continue.
            if(rentalAvaibilityResponse != null && rentalAvaibilityResponse.Available < 1)
            {
                orderBillingProfileResponse.Result = false;
                orderBillingProfileResponse.Message = ServicesConstant.RentalIsNotAvailable;
                return orderBillingProfileResponse;
            }
            //Rental is available check end


            #region get Rental Billing price
            RentalPriceRequest rentalPriceRequest = new RentalPriceRequest();
            rentalPriceRequest.DeviceTypeID = getOrderBillingProfileRequest.devicetypid;
            // A non-empty orderId must be numeric, because Convert.ToInt32 throws on anything
            // else. New orders send 0.
            rentalPriceRequest.OrderId = (!string.IsNullOrEmpty(getOrderBillingProfileRequest.orderId)) ? Convert.ToInt32(getOrderBillingProfileRequest.orderId) : 0;
            // Partial hours count as a full hour. Example: a 25 h 10 min window is 25.17 hours and
            // becomes 26.
            rentalPriceRequest.RentalHours = (int)Math.Ceiling(rentalInterval.TotalHours);
            rentalPriceRequest.LocationID = getOrderBillingProfileRequest.locationID;
            // Each row is a tier with FromHour, ToHour and prices. The loop below takes the first
            // qualifying row in list order, so the order returned by GetRentalPriceList decides
            // ties.
            orderBillingProfileResponseList = GetRentalPriceList(rentalPriceRequest);
            int daysInTripAndWholeRental = 0;
            if (orderBillingProfileResponseList.Count > 0)
            {
                foreach (var billingProfileDetail in orderBillingProfileResponseList)
                {
                    // A tier is considered only if its ToHour covers the rental hours. Its day
                    // count is ToHour divided by 24 and rounded up, and its end time is pickup
                    // plus ToHour. Because the break follows the match, overNightRentalEndDate
                    // ends up holding the chosen tier's end time.
                    if (billingProfileDetail.ToHour >= rentalPriceRequest.RentalHours)
                    {
                        daysInTripAndWholeRental = (int)Math.Ceiling(Convert.ToDecimal(billingProfileDetail.ToHour) / 24);
                        overNightRentalEndDate = pickupDate.AddHours(billingProfileDetail.ToHour);
                        // Rentals of at most 24 hours take the first covering tier that spans a
                        // single day. Example: 6 rental hours with tiers ending at 4, 8 and 24
                        // hours skips 4 and takes 8.
                        if (rentalPriceRequest.RentalHours <= 24 && daysInTripAndWholeRental == 1)
                        {
                            billingProfileResponse.BillingProfileID = billingProfileDetail.BillingProfileID;
                            billingProfileResponse.RegularPrice = billingProfileDetail.RegularPrice;
                            billingProfileResponse.CompPrice = billingProfileDetail.CompPrice;
                            billingProfileResponse.Description = billingProfileDetail.Description;
                            billingProfileResponse.RewardPoint = billingProfileDetail.RewardPoint;
                            billingProfileResponse.IsDispalyOnReservationPortal = billingProfileDetail.IsDispalyOnReservationPortal;
                            billingProfileResponse.FromHour = billingProfileDetail.FromHour;
                            billingProfileResponse.ToHour = billingProfileDetail.ToHour;
                            billingProfileResponse.StatusCode = billingProfileDetail.StatusCode;
                            billingProfileResponse.Message = billingProfileDetail.Message;
                            billingProfileResponse.ErrorMessage = billingProfileDetail.ErrorMessage;
                            break;
                        }
                        else
                        {
                            // Other cases need the tier's day count to equal the rental's
                            // rounded-up day count, and the tier must cover at least 24 hours.
                            // Example: 30 hours is 2 days, so a 48-hour tier matches and a 72-hour
                            // tier does not. A 20-hour rental never takes a 48-hour tier, since 1
                            // day does not equal 2.
                            if (((int)Math.Ceiling(Convert.ToDecimal(rentalPriceRequest.RentalHours) / 24)) == daysInTripAndWholeRental && billingProfileDetail.ToHour >= 24)
                            {
                                billingProfileResponse.BillingProfileID = billingProfileDetail.BillingProfileID;
                                billingProfileResponse.RegularPrice = billingProfileDetail.RegularPrice;
                                billingProfileResponse.CompPrice = billingProfileDetail.CompPrice;
                                billingProfileResponse.Description = billingProfileDetail.Description;
                                billingProfileResponse.RewardPoint = billingProfileDetail.RewardPoint;
                                billingProfileResponse.IsDispalyOnReservationPortal = billingProfileDetail.IsDispalyOnReservationPortal;
                                billingProfileResponse.FromHour = billingProfileDetail.FromHour;
                                billingProfileResponse.ToHour = billingProfileDetail.ToHour;
                                billingProfileResponse.StatusCode = billingProfileDetail.StatusCode;
                                billingProfileResponse.Message = billingProfileDetail.Message;
                                billingProfileResponse.ErrorMessage = billingProfileDetail.ErrorMessage;
                                break;
                            }
                        }
                    }
                }
                // A BillingProfileID still at 0 means no row satisfied either rule, and the order
                // is rejected.
                if (billingProfileResponse.BillingProfileID == 0)
                {
                    orderBillingProfileResponse.Result = false;
                    orderBillingProfileResponse.Message = "The billing profile you have selected is currently unavailable. Please contact customer service for assistance at (555)010-0100.";
                    return orderBillingProfileResponse;
                }
            }
            else
            {
                // An empty tier list is rejected with the same message as the no-match case.
                orderBillingProfileResponse.Result = false;
                orderBillingProfileResponse.Message = "The billing profile you have selected is currently unavailable. Please contact customer service for assistance at (555)010-0100.";
                return orderBillingProfileResponse;
            }
            #endregion
            #region check dilivery day and return day
            CustomerEntity customerEntity = new CustomerEntity();
            Customer customerObj = new Customer();
            // The customer record supplies RewardTurn, which decides whether the tier's reward
            // points are granted.
            customerObj = customerEntity.GetCustomerByID(getOrderBillingProfileRequest.CustomerID);
            DeviceTypeResponse deviceTypeResponse = new DeviceTypeResponse();

            // The device type supplies ChairPadPrice, which every success path below adds to the
            // tier's regular price to form TotalPrice.
            deviceTypeResponse = GetDeviceTypeByID(getOrderBillingProfileRequest.devicetypid);


            // Reward points start as the chosen tier's points only for customers with RewardTurn
            // set, and zero otherwise.
            decimal reWardPoints = customerObj.RewardTurn ? Convert.ToDecimal(billingProfileResponse.RewardPoint) : 0.0m;
            // check any day bonus on location

            LocationResponse locationResponse = GetLocationByID(getOrderBillingProfileRequest.locationID);
            // Only a successful location lookup can cancel the points. If the lookup fails, the
            // value from the customer check is kept.
            if (locationResponse != null && locationResponse.StatusCode == ServicesConstant.StatusCode)
            {
                if (locationResponse.IsGenerateAcceptBonusDay == false)
                {
                    reWardPoints = 0.0m;
                }
            }
            bool isSameDayReteReservation = false;
            // check pickup date and return date are same or not.
            if (pickupDateTime.Date == returnDateTime.Date)
            {
                isSameDayReteReservation = true;
            }
            else if (sameDayRentalEndDate != default(DateTime) && returnDateTime.Date == sameDayRentalEndDate)
            {
                isSameDayReteReservation = true;
            }
            else
            {
                isSameDayReteReservation = false;
            }
            #region if delivery date and return date are same
            // Pickup on today's date brings in the same-day rules. The location must define a
            // same-day window for this weekday and device type, or the order is rejected.
            if (pickupDateTime.Date == currentDate.Date)
            {
                SameDayReservationRequest sameDayReservationRequest = new SameDayReservationRequest();
                // DayOfWeek.ToString gives the weekday name, which is used as the lookup key
                // together with the device type and location.
                sameDayReservationRequest.Day = pickupDate.DayOfWeek.ToString();
                sameDayReservationRequest.DeviceTypeId = getOrderBillingProfileRequest.devicetypid;
                sameDayReservationRequest.LocationId = getOrderBillingProfileRequest.locationID;

                sameDayReservationResponse = GetSameDayReservationByDayDeviceIdAndLocationId(sameDayReservationRequest);

                if (sameDayReservationResponse.StatusCode == ServicesConstant.StatusCode)
                {
                    #region Get ReturnTime from ReturnTime Management
                    EquipmentReturnTimeRequest equipmentReturnTimeRequest = new EquipmentReturnTimeRequest();
                    equipmentReturnTimeRequest.DeviceTypeId = getOrderBillingProfileRequest.devicetypid;
                    equipmentReturnTimeRequest.LocationId = getOrderBillingProfileRequest.locationID;

                    equipmentReturnTimeResponse = GetEquipmentReturnTimeByDeviceIdAndLocationId(equipmentReturnTimeRequest);
                    #endregion
                    // An immediate success needs both a same-day return and a pickup time inside
                    // the window, inclusive at both ends. Convert.ToDateTime on a time-only string
                    // gives today's date with that time, so only times of day are compared. A
                    // pickup outside the window is not rejected here; it falls through to the
                    // branches below.
                    if (isSameDayReteReservation && Convert.ToDateTime(getOrderBillingProfileRequest.pickupTime) >= Convert.ToDateTime(sameDayReservationResponse.StartTime) && Convert.ToDateTime(getOrderBillingProfileRequest.pickupTime) <= Convert.ToDateTime(sameDayReservationResponse.EndTime))
                    {
                        #region Get OrderBillingProfile details
                        orderBillingProfileResponse.Result = true;
                        orderBillingProfileResponse.BillingProfileID = billingProfileResponse.BillingProfileID;
                        orderBillingProfileResponse.RegularPrice = Convert.ToString(billingProfileResponse.RegularPrice);
                        // TotalPrice is the tier's regular price plus the chair pad price,
                        // formatted with the current culture. Example: 40.00 plus 5.00 gives
                        // "45.00".
                        orderBillingProfileResponse.TotalPrice = Convert.ToString(billingProfileResponse.RegularPrice + deviceTypeResponse.ChairPadPrice);
                        orderBillingProfileResponse.SecondNdTripPrice = Convert.ToString(secondNdTripPrice);
                        orderBillingProfileResponse.Description = billingProfileResponse.Description;
                        // This path reports the tier's own RewardPoint, not reWardPoints, so the
                        // RewardTurn and bonus-day adjustments above do not reach it.
                        orderBillingProfileResponse.RewardPoint = Convert.ToDecimal(billingProfileResponse.RewardPoint);

                        ValidateOrderTime validateOrderTime = new ValidateOrderTime();
                        validateOrderTime.PickUpDate = getOrderBillingProfileRequest.pickupDate;
                        validateOrderTime.PickUpTime = getOrderBillingProfileRequest.pickupTime;
                        validateOrderTime.ReturnDate = getOrderBillingProfileRequest.pickupDate;
                        validateOrderTime.ReturnTime = getOrderBillingProfileRequest.returnTime;
                        validateOrderTime.LocationId = getOrderBillingProfileRequest.locationID;
                        validateOrderTime.DeviceId = getOrderBillingProfileRequest.devicetypid;
                        validateOrderTime.OrderID = getOrderBillingProfileRequest.orderId;

                        // Final gate: a non-empty Message from ValidateOrderTime discards the
                        // computed price and returns a fresh failure response that carries only
                        // that message.
                        validateOrderTime = ValidateOrderTime(validateOrderTime);

                        if (!string.IsNullOrEmpty(validateOrderTime.Message))
                        {
                            orderBillingProfileResponse = new GetOrderBillingProfileResponse();
                            orderBillingProfileResponse.Result = false;
                            orderBillingProfileResponse.Message = validateOrderTime.Message;
                        }
                        return orderBillingProfileResponse;

                        #endregion
                    }
                }
                else
                {
                    // No same-day window exists for this weekday, device type and location, so a
                    // pickup today cannot be booked.
                    orderBillingProfileResponse.Result = false;
                    orderBillingProfileResponse.Message = "Same day reservation not available for this day.";
                    return orderBillingProfileResponse;
                }
            }
            #endregion
            #region if delivery date and return date are not same
            // Multi-day rentals may be repriced against the location's equipment return time.
            // Same-day returns not already returned above go to the final else branch with the
            // originally chosen tier.
            if (!isSameDayReteReservation)
            {
                #region Get ReturnTime from ReturnTime Management
                EquipmentReturnTimeRequest equipmentReturnTimeRequest = new EquipmentReturnTimeRequest();
                equipmentReturnTimeRequest.DeviceTypeId = getOrderBillingProfileRequest.devicetypid;
                equipmentReturnTimeRequest.LocationId = getOrderBillingProfileRequest.locationID;

                // This lookup supplies the time of day by which equipment must be back, as an
                // hours:minutes string.
                equipmentReturnTimeResponse = GetEquipmentReturnTimeByDeviceIdAndLocationId(equipmentReturnTimeRequest);
                #endregion
                #region get Device Type Regular Price for Comprehesive
                // If no return time is configured or the lookup fails, the originally chosen tier
                // is returned unchanged by the else branch.
                if (equipmentReturnTimeResponse.StatusCode == ServicesConstant.StatusCode)
                {
                    if (orderBillingProfileResponseList.Count > 0)
                    {
                        string[] arrTime = new string[2];
                        // Time must hold hour and minute separated by a colon. Example: "18:30"
                        // gives 18 hours and 30 minutes. A value without a colon makes the index
                        // below throw.
                        arrTime = equipmentReturnTimeResponse.Time.Split(':');
                        TimeSpan timeSpanVal = new TimeSpan(Convert.ToInt32(arrTime[0]), Convert.ToInt32(arrTime[1]), 0);
                        // Builds the return cutoff on the calendar day the chosen tier ends.
                        // Example: pickup day 1 15:00 with a 24-hour tier ends day 2 15:00, and a
                        // 10:00 return time gives a cutoff of day 2 10:00.
                        DateTime mydateTimex = new DateTime(overNightRentalEndDate.Year, overNightRentalEndDate.Month, overNightRentalEndDate.Day,
                                        timeSpanVal.Hours, timeSpanVal.Minutes, timeSpanVal.Seconds);
                        // Starts from the rental's rounded-up day count, the same figure used to
                        // choose the tier.
                        int daysInReturnTrip = (int)Math.Ceiling(Convert.ToDecimal(rentalPriceRequest.RentalHours) / 24);
                        // A return later than the tier's end or later than that day's cutoff needs
                        // one more day. The chosen tier is removed so it cannot be picked again.
                        // Example: day 1 15:00 to day 2 11:00 is 20 hours on the 24-hour tier, but
                        // 11:00 is after the 10:00 cutoff, so the day count rises from 1 to 2.
                        if (Convert.ToDateTime(returnDate) > overNightRentalEndDate || Convert.ToDateTime(returnDate) > mydateTimex)
                        {
                            // Removes the first row whose ID equals the chosen tier's ID.
                            orderBillingProfileResponseList.Remove(orderBillingProfileResponseList.Where(x => x.BillingProfileID == billingProfileResponse.BillingProfileID).FirstOrDefault());
                            daysInReturnTrip += 1;
                        }
                        // Compares times of day only, since both strings parse onto today's date.
                        // Repricing happens only when the cutoff is earlier than the requested
                        // return time; otherwise the original tier stands in the else branch.
                        if (Convert.ToDateTime(equipmentReturnTimeResponse.Time) < Convert.ToDateTime(getOrderBillingProfileRequest.returnTime))
                        {
                            // The first remaining tier whose day count matches and covers at least
                            // 24 hours wins. In the example above, a 48-hour tier, which spans 2
                            // days, replaces the removed 24-hour one.
                            foreach (BillingProfileResponse billingProfileDetail in orderBillingProfileResponseList)
                            {
                                var daysInBillingProfile = (int)Math.Ceiling(Convert.ToDecimal(billingProfileDetail.ToHour) / 24);
                                if (daysInReturnTrip == daysInBillingProfile && billingProfileDetail.ToHour >= 24)
                                {
                                    billingProfileResponse.BillingProfileID = billingProfileDetail.BillingProfileID;
                                    billingProfileResponse.RegularPrice = billingProfileDetail.RegularPrice;
                                    billingProfileResponse.CompPrice = billingProfileDetail.CompPrice;
                                    billingProfileResponse.Description = billingProfileDetail.Description;
                                    billingProfileResponse.RewardPoint = billingProfileDetail.RewardPoint;
                                    billingProfileResponse.IsDispalyOnReservationPortal = billingProfileDetail.IsDispalyOnReservationPortal;
                                    billingProfileResponse.FromHour = billingProfileDetail.FromHour;
                                    billingProfileResponse.ToHour = billingProfileDetail.ToHour;
                                    billingProfileResponse.StatusCode = billingProfileDetail.StatusCode;
                                    billingProfileResponse.Message = billingProfileDetail.Message;
                                    billingProfileResponse.ErrorMessage = billingProfileDetail.ErrorMessage;
                                    // reWardPoints is replaced by the new tier's points, or 0 when
                                    // they are null. This overrides the RewardTurn and bonus-day
                                    // adjustments made earlier.
                                    reWardPoints = billingProfileDetail.RewardPoint.GetValueOrDefault();

                                    orderBillingProfileResponse.Result = true;
                                    orderBillingProfileResponse.BillingProfileID = billingProfileResponse.BillingProfileID;
                                    orderBillingProfileResponse.RegularPrice = Convert.ToString(billingProfileResponse.RegularPrice);
                                    orderBillingProfileResponse.TotalPrice = Convert.ToString(billingProfileResponse.RegularPrice + deviceTypeResponse.ChairPadPrice);
                                    orderBillingProfileResponse.SecondNdTripPrice = Convert.ToString(secondNdTripPrice);
                                    orderBillingProfileResponse.Description = billingProfileResponse.Description;
                                    orderBillingProfileResponse.RewardPoint = Convert.ToDecimal(billingProfileResponse.RewardPoint);

                                    ValidateOrderTime validateOrderTime = new ValidateOrderTime();
                                    validateOrderTime.PickUpDate = getOrderBillingProfileRequest.pickupDate;
                                    validateOrderTime.PickUpTime = getOrderBillingProfileRequest.pickupTime;
                                    validateOrderTime.ReturnDate = getOrderBillingProfileRequest.pickupDate;
                                    validateOrderTime.ReturnTime = getOrderBillingProfileRequest.returnTime;
                                    validateOrderTime.LocationId = getOrderBillingProfileRequest.locationID;
                                    validateOrderTime.DeviceId = getOrderBillingProfileRequest.devicetypid;
                                    validateOrderTime.OrderID = getOrderBillingProfileRequest.orderId;

                                    validateOrderTime = ValidateOrderTime(validateOrderTime);

                                    if (!string.IsNullOrEmpty(validateOrderTime.Message))
                                    {
                                        orderBillingProfileResponse = new GetOrderBillingProfileResponse();
                                        orderBillingProfileResponse.Result = false;
                                        orderBillingProfileResponse.Message = validateOrderTime.Message;
                                    }
                                    return orderBillingProfileResponse;
                                }
                            }
                            // No tier matches the required day count, so the order is rejected.
                            orderBillingProfileResponse.Result = false;
                            orderBillingProfileResponse.Message = "The billing profile you have selected is currently unavailable. Please contact customer service for assistance at (555)010-0100.";
                            return orderBillingProfileResponse;
                        }
                        else
                        {
                            #region Get OrderBillingProfile details
                            // The cutoff is not earlier than the requested return time, so the
                            // first-chosen tier is reported with the adjusted reWardPoints.
                            orderBillingProfileResponse.Result = true;
                            orderBillingProfileResponse.BillingProfileID = billingProfileResponse.BillingProfileID;
                            orderBillingProfileResponse.RegularPrice = Convert.ToString(billingProfileResponse.RegularPrice);
                            orderBillingProfileResponse.TotalPrice = Convert.ToString(billingProfileResponse.RegularPrice + deviceTypeResponse.ChairPadPrice);
                            orderBillingProfileResponse.SecondNdTripPrice = Convert.ToString(secondNdTripPrice);
                            orderBillingProfileResponse.Description = billingProfileResponse.Description;
                            // Unlike the same-day success path, this one reports the customer- and
                            // location-adjusted points.
                            orderBillingProfileResponse.RewardPoint = reWardPoints;

                            ValidateOrderTime validateOrderTime = new ValidateOrderTime();
                            validateOrderTime.PickUpDate = getOrderBillingProfileRequest.pickupDate;
                            validateOrderTime.PickUpTime = getOrderBillingProfileRequest.pickupTime;
                            validateOrderTime.ReturnDate = getOrderBillingProfileRequest.pickupDate;
                            validateOrderTime.ReturnTime = getOrderBillingProfileRequest.returnTime;
                            validateOrderTime.LocationId = getOrderBillingProfileRequest.locationID;
                            validateOrderTime.DeviceId = getOrderBillingProfileRequest.devicetypid;
                            validateOrderTime.OrderID = getOrderBillingProfileRequest.orderId;

                            // Same final gate: any message from ValidateOrderTime turns this into
                            // a failure response.
                            validateOrderTime = ValidateOrderTime(validateOrderTime);

                            if (!string.IsNullOrEmpty(validateOrderTime.Message))
                            {
                                orderBillingProfileResponse = new GetOrderBillingProfileResponse();
                                orderBillingProfileResponse.Result = false;
                                orderBillingProfileResponse.Message = validateOrderTime.Message;
                            }
                            return orderBillingProfileResponse;

                            #endregion
                        }
                    }
                    else
                    {
                        // The tier list is empty here, so the order is rejected with the
                        // unavailable message.
                        orderBillingProfileResponse.Result = false;
                        orderBillingProfileResponse.Message = "The billing profile you have selected is currently unavailable. Please contact customer service for assistance at (555)010-0100.";
                        return orderBillingProfileResponse;
                    }
                }
                else
                {
                    #region Get OrderBillingProfile details
                    // The equipment return-time lookup did not succeed, so no cutoff applies and
                    // the first-chosen tier is used as is.
                    orderBillingProfileResponse.Result = true;
                    orderBillingProfileResponse.BillingProfileID = billingProfileResponse.BillingProfileID;
                    orderBillingProfileResponse.RegularPrice = Convert.ToString(billingProfileResponse.RegularPrice);
                    orderBillingProfileResponse.TotalPrice = Convert.ToString(billingProfileResponse.RegularPrice + deviceTypeResponse.ChairPadPrice);
                    orderBillingProfileResponse.SecondNdTripPrice = Convert.ToString(secondNdTripPrice);
                    orderBillingProfileResponse.Description = billingProfileResponse.Description;
                    orderBillingProfileResponse.RewardPoint = reWardPoints;

                    ValidateOrderTime validateOrderTime = new ValidateOrderTime();
                    validateOrderTime.PickUpDate = getOrderBillingProfileRequest.pickupDate;
                    validateOrderTime.PickUpTime = getOrderBillingProfileRequest.pickupTime;
                    validateOrderTime.ReturnDate = getOrderBillingProfileRequest.pickupDate;
                    validateOrderTime.ReturnTime = getOrderBillingProfileRequest.returnTime;
                    validateOrderTime.LocationId = getOrderBillingProfileRequest.locationID;
                    validateOrderTime.DeviceId = getOrderBillingProfileRequest.devicetypid;
                    validateOrderTime.OrderID = getOrderBillingProfileRequest.orderId;

                    // Same final gate as the other success paths.
                    validateOrderTime = ValidateOrderTime(validateOrderTime);

                    if (!string.IsNullOrEmpty(validateOrderTime.Message))
                    {
                        orderBillingProfileResponse = new GetOrderBillingProfileResponse();
                        orderBillingProfileResponse.Result = false;
                        orderBillingProfileResponse.Message = validateOrderTime.Message;
                    }
                    return orderBillingProfileResponse;

                    #endregion
                }

                #endregion
            }
            else
            {
                #region Get OrderBillingProfile details
                // A same-day return that did not qualify for the same-day success path above is
                // priced with the first-chosen tier and the adjusted reward points.
                orderBillingProfileResponse.Result = true;
                orderBillingProfileResponse.BillingProfileID = billingProfileResponse.BillingProfileID;
                orderBillingProfileResponse.RegularPrice = Convert.ToString(billingProfileResponse.RegularPrice);
                orderBillingProfileResponse.TotalPrice = Convert.ToString(billingProfileResponse.RegularPrice + deviceTypeResponse.ChairPadPrice);
                orderBillingProfileResponse.SecondNdTripPrice = Convert.ToString(secondNdTripPrice);
                orderBillingProfileResponse.Description = billingProfileResponse.Description;
                orderBillingProfileResponse.RewardPoint = reWardPoints;

                ValidateOrderTime validateOrderTime = new ValidateOrderTime();
                validateOrderTime.PickUpDate = getOrderBillingProfileRequest.pickupDate;
                validateOrderTime.PickUpTime = getOrderBillingProfileRequest.pickupTime;
                validateOrderTime.ReturnDate = getOrderBillingProfileRequest.pickupDate;
                validateOrderTime.ReturnTime = getOrderBillingProfileRequest.returnTime;
                validateOrderTime.LocationId = getOrderBillingProfileRequest.locationID;
                validateOrderTime.DeviceId = getOrderBillingProfileRequest.devicetypid;
                validateOrderTime.OrderID = getOrderBillingProfileRequest.orderId;

                // Same final gate: a validation message replaces the price with a failure.
                validateOrderTime = ValidateOrderTime(validateOrderTime);

                if (!string.IsNullOrEmpty(validateOrderTime.Message))
                {
                    orderBillingProfileResponse = new GetOrderBillingProfileResponse();
                    orderBillingProfileResponse.Result = false;
                    orderBillingProfileResponse.Message = validateOrderTime.Message;
                }
                return orderBillingProfileResponse;

                #endregion
            }
            #endregion
            #endregion
        }
        #endregion
        #endregion

        #region Cancel Order By OrderId
        /// <summary>
        /// Cancel order by order id
        /// </summary>
        /// <param name="cancelOrderModel"></param>
        /// <returns></returns>
        public string CancelOrderByOrderId(CancelOrderModel cancelOrderModel)
        {
            // Delegates cancellation to the order-history entity and returns the string it
            // produces, with no checks or exception handling here.
            OrderHistoryEntity orderHistoryEntity = new OrderHistoryEntity();
            return orderHistoryEntity.CancelOrderByOrderId(cancelOrderModel);
        }
        #endregion

        #region Validate Order Time
        /// <summary>
        /// Checks pickup timing only for new orders; an object with a non-empty OrderID comes back
        /// untouched. Failures are reported by setting Message on the passed object and returning
        /// it, and callers test only whether Message is empty.
        /// </summary>
        public ValidateOrderTime ValidateOrderTime(ValidateOrderTime validateOrderTime)
        {
            if (string.IsNullOrEmpty(validateOrderTime.OrderID))
            {
                // The pickup must be more than 15 minutes after the current local time. Example:
                // at 10:00 a 10:15 pickup is rejected and 10:16 passes.
                DateTime pickupDate = CommonLogic.GetCombineDatetime(validateOrderTime.PickUpDate, validateOrderTime.PickUpTime.ToLower());
                if (pickupDate <= System.DateTime.Now.AddMinutes(15))
                {
                    validateOrderTime.Message = "This Pick-Up Time is not available. Please select another one or contact customer service for assistance at (555)010-0100.";
                    return validateOrderTime;
                }


                // A pickup dated today must also fall inside that weekday's same-day window for
                // the device type and location.
                if (Convert.ToDateTime(validateOrderTime.PickUpDate).Date == System.DateTime.Now.Date)
                {
                    SamedayReservationEntity sameDayReservationEntity = new SamedayReservationEntity();
                    // The weekday name comes from the combined pickup timestamp, matching how
                    // GetOrderBillingProfile builds its same-day request.
                    SameDayReservation sameDayReservation = sameDayReservationEntity.getReservationsByDayDeviceTypeIdAndLocationId(pickupDate.DayOfWeek.ToString(), validateOrderTime.DeviceId, validateOrderTime.LocationId);
                    if (sameDayReservation != null)
                    {
                        // Both bounds are exclusive here: a pickup exactly at StartTime or EndTime
                        // is rejected. Times are parsed onto today's date, so only times of day
                        // are compared.
                        if (Convert.ToDateTime(validateOrderTime.PickUpTime) <= Convert.ToDateTime(sameDayReservation.StartTime) || Convert.ToDateTime(validateOrderTime.PickUpTime) >= Convert.ToDateTime(sameDayReservation.EndTime))
                        {
                            validateOrderTime.Message = "This Pick-Up Time is not available for same day reservation. Please select another one or contact customer service for assistance at (555)010-0100.";
                            return validateOrderTime;
                        }
                    }
                    else
                    {
                        // No same-day window is defined for this weekday, so a pickup today is
                        // refused.
                        validateOrderTime.Message = "Same day reservation not available for this day.";
                        return validateOrderTime;
                    }
                }
            }
            // The object returns with whatever Message it had on entry. GetOrderBillingProfile
            // always passes a newly created object, so an untouched Message means the time passed.
            return validateOrderTime;
        }
        #endregion
    }
}
