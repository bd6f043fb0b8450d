/*
 * Maps web-service request objects for company equipment orders, inventory and device lookups,
 * card types, restricted accessories, payment methods and stored card profiles onto the data-layer
 * entity classes, then maps the results back into response objects. Most methods share one shape:
 * create a fresh entity helper, fetch or save, then fill the response. On success StatusCode is
 * ServicesConstant.StatusCode; when nothing is found StatusCode is empty with the NoRecord
 * message; when anything throws StatusCode is empty with SomeErrorOccure and the exception text.
 * SaveCompanyOrder builds one order and one detail line from the request, may update the
 * customer's shipping address, saves, runs post-save steps on any linked primary order and sends a
 * notification email. CreatePaymentProfile makes sure the customer has a gateway customer profile,
 * adds a card payment profile through AuthorizeNetPaymentUtility and stores a local record, and it
 * logs and rethrows failures.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    using log4net;
    using LANVOLIO.DAL;
    using LANVOLIO.Utility;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.IO;

    /// <summary>
    /// This class will be used to map web services object
    /// </summary>
    public partial class ServicesMapper
    {
        #region :: Public Methods ::
        /// <summary>
        /// Saves the company order.
        /// </summary>
        /// <param name="equipmentOrderRequest">The equipment order request.</param>
        /// <returns>Returns instance of EquipmentOrderResponse</returns>
        public EquipmentOrderResponse SaveCompanyOrder(CompEquipmentOrderRequest equipmentOrderRequest)
        {
            // Used only below, to look up the order prefix when the order counts as online at that
            // point.
            OrderPrefixEntity orderPrefixEntity = new OrderPrefixEntity();
            // The response starts in the failure state, with an empty StatusCode and the generic
            // error message, and is switched to success only after the order and its post-save
            // processing have completed.
            EquipmentOrderResponse equipmentOrderResponse = new EquipmentOrderResponse();
            equipmentOrderResponse.StatusCode = string.Empty;
            equipmentOrderResponse.Message = ServicesConstant.SomeErrorOccure;
            try
            {
                EquipmentOrder equipmentOrder = new EquipmentOrder();
                // IsPrimaryOrder is copied as given. A false value marks the order as linked to an
                // earlier order through PrimaryOrderId, and several later steps branch on that
                // link.
                equipmentOrder.IsPrimaryOrder = equipmentOrderRequest.IsPrimaryOrder;
                // A PrimaryOrderId of 0 means there is no linked order. Any other value is looked
                // up so the new order can take over the linked order's online flag.
                if (equipmentOrderRequest.PrimaryOrderId != 0)
                {
                    equipmentOrder.PrimaryOrderId = equipmentOrderRequest.PrimaryOrderId;
                    // GetValueOrDefault turns a null IsOnlineOrdered on the linked order into
                    // false. If no order exists for that ID, the member access throws and the
                    // catch block returns the error response before anything is saved.
                    equipmentOrder.IsOnlineOrdered = new EquipmentOrderEntity().GetEquipmentOrderByID(equipmentOrderRequest.PrimaryOrderId).IsOnlineOrdered.GetValueOrDefault() ? true : false;
                }
                else
                {
                    equipmentOrder.IsOnlineOrdered = true;
                }

                // The prefix follows the online flag as it stands here. True takes the ID from
                // GetOrderPrefixSuffixIDByToken, while false or null falls back to the integer
                // value of OrderPrefixSuffix.UAT. Example: a linked order whose IsOnlineOrdered is
                // null gives false above, so this line picks the UAT value.
                equipmentOrder.OrderPrefixID = equipmentOrder.IsOnlineOrdered != null && Convert.ToBoolean(equipmentOrder.IsOnlineOrdered) ? orderPrefixEntity.GetOrderPrefixSuffixIDByToken() : Convert.ToInt32(OrderPrefixSuffix.UAT);
                equipmentOrder.PickupLocationID = equipmentOrderRequest.PickupLocationID;

                #region :: Comapny Related details ::
                equipmentOrder.CompanyID = equipmentOrderRequest.CompanyID;
                // Company orders carry no percentage discount, so the discount and its reason are
                // fixed to zero and empty whatever the request holds.
                equipmentOrder.PercentageOff = 0;
                equipmentOrder.ReasonOfPercentageOff = string.Empty;
                equipmentOrder.IsCompanyOrder = true;
                // A null CompanyTaxRate converts to 0 here rather than throwing.
                equipmentOrder.CompanyTaxRate = Convert.ToDecimal(equipmentOrderRequest.CompanyTaxRate);

                #endregion

                // Company orders are never flagged for later billing.
                equipmentOrder.BillAtLaterDate = false;

                #region :: Cash Related details ::

                equipmentOrder.CashTotal = equipmentOrderRequest.CashTotal;

                #endregion


                #region :: Common Details ::
                equipmentOrder.CreatedBy = equipmentOrderRequest.CreatedBy;
                // CreatedDate uses local server time, not UTC.
                equipmentOrder.CreatedDate = DateTime.Now;
                equipmentOrder.IsDeleted = false;
                // This assignment comes after OrderPrefixID was chosen, so it changes only the
                // stored flag, not the prefix picked above.
                equipmentOrder.IsOnlineOrdered = true;
                equipmentOrder.PONumber = this.CompanyPONumber(equipmentOrderRequest.CompanyID);
                equipmentOrder.DeliveryFee = equipmentOrderRequest.DeliveryFee;
                equipmentOrder.DeliveryFeeWithTax = equipmentOrderRequest.DeliveryFeeWithTax;

                #endregion

                #region :: EquipmentOrderDetail ::

                // Only the first entry of listCompEquipmentOrderDetail is read and any further
                // entries are ignored. An empty list makes the [0] index throw, which ends in the
                // error response with nothing saved.
                List<EquipmentOrderDetail> equipmentOrderDetailList = new List<EquipmentOrderDetail>();
                // OriginalDepartureDate is recorded only for primary orders, while linked orders
                // are created already marked Issued and Returned. An OccupantID of 0 or less is
                // stored as null. Convert.ToDateTime turns a null date into DateTime.MinValue
                // instead of throwing.
                EquipmentOrderDetail equipmentOrderDetail = new EquipmentOrderDetail()
                {
                    OriginalDepartureDate = equipmentOrderRequest.IsPrimaryOrder ? Convert.ToDateTime(equipmentOrderRequest.listCompEquipmentOrderDetail[0].DepartureDate) : (DateTime?)null,
                    Returned = !equipmentOrderRequest.IsPrimaryOrder ? true : false,
                    Issued = !equipmentOrderRequest.IsPrimaryOrder ? true : false,
                    OccupantID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].OccupantID > 0 ? equipmentOrderRequest.listCompEquipmentOrderDetail[0].OccupantID : (long?)null,
                    ComporID = equipmentOrderRequest.ComporId,
                    BillingProfileID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].BillingProfileID,
                    IsBonusBillingProfile = false,
                    DeviceTypeID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].DeviceTypeID,
                    StyleName = equipmentOrderRequest.listCompEquipmentOrderDetail[0].StyleName,
                    Compor = equipmentOrderRequest.listCompEquipmentOrderDetail[0].Compor,
                    SlipNumber = equipmentOrderRequest.listCompEquipmentOrderDetail[0].SlipNumber,
                    AccessoryTypeID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].AccessoryTypeID,
                    CustomerID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].CustomerID,
                    OperatorID = (long)equipmentOrderRequest.listCompEquipmentOrderDetail[0].OperatorID,
                    ArrivalDate = Convert.ToDateTime(equipmentOrderRequest.listCompEquipmentOrderDetail[0].ArrivalDate),
                    DepartureDate = Convert.ToDateTime(equipmentOrderRequest.listCompEquipmentOrderDetail[0].DepartureDate),
                    Price = equipmentOrderRequest.listCompEquipmentOrderDetail[0].Price,
                    ExtPrice = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ExtPrice,
                    PaymentMethodID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].PaymentMethodID,
                    Note = equipmentOrderRequest.listCompEquipmentOrderDetail[0].Note,
                    IsSignOnFile = equipmentOrderRequest.listCompEquipmentOrderDetail[0].IsSignOnFile,
                    PickupLocationID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].PickupLocationID,
                    ChairpadID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ChairpadID,
                    WheelchairSizeID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].WheelchairSizeID,
                    JoystickID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].JoystickID,
                    HandControllerID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].HandControllerID
                };

                #region :: Promotion Details ::

                // Promotion fields are copied only when PromotionFigure is above zero. With 0 or a
                // negative figure, PromotionID, PromotionType and PromotionCode stay at their
                // defaults even if the request supplied them.
                if (equipmentOrderRequest.listCompEquipmentOrderDetail[0].PromotionFigure > 0)
                {
                    equipmentOrderDetail.PromotionID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].PromotionID;
                    equipmentOrderDetail.PromotionType = equipmentOrderRequest.listCompEquipmentOrderDetail[0].PromotionType;
                    equipmentOrderDetail.PromotionFigure = equipmentOrderRequest.listCompEquipmentOrderDetail[0].PromotionFigure;
                    equipmentOrderDetail.PromotionCode = equipmentOrderRequest.listCompEquipmentOrderDetail[0].PromotionCode;
                }

                #endregion

                #region :: Common Details ::

                equipmentOrderDetail.CreatedDate = DateTime.Now;
                equipmentOrderDetail.UpdatedDate = DateTime.Now;
                equipmentOrderDetail.IsDeleted = false;

                #endregion



                #region :: Shipping Infor.::
                // The shipping fields are copied onto the detail line whatever IsShippingAddress
                // says. The flag only decides, below, whether they also overwrite the customer's
                // stored ship-to address.
                equipmentOrderDetail.IsShippingAddress = equipmentOrderRequest.listCompEquipmentOrderDetail[0].IsShippingAddress;
                equipmentOrderDetail.ShipAddress1 = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingAddressLine1;
                equipmentOrderDetail.ShipAddress2 = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingAddressLine2;
                equipmentOrderDetail.ShipCity = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingCity;
                equipmentOrderDetail.ShipStateID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingStateID;
                equipmentOrderDetail.ShipZip = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingZipcode;
                equipmentOrderDetail.ShipDeliveryNotes = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingDeliveryNote;

                #endregion
                // The list holds exactly this one detail line when it reaches the save.
                equipmentOrderDetailList.Add(equipmentOrderDetail);
                #endregion
                //here to update customer Information if IsShippingAddress = true
                if (equipmentOrderDetail.IsShippingAddress)
                {
                    // The customer is found by the detail line's CustomerID, not by CompanyID, and
                    // a missing customer skips the update without error. Only the two address
                    // lines, city, state and zip are written back; ShipDeliveryNotes stays on the
                    // order line only.
                    Customer customer = new CustomerEntity().GetCustomerByID(equipmentOrderRequest.listCompEquipmentOrderDetail[0].CustomerID);
                    if (customer != null)
                    {
                        customer.ShipAddress1 = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingAddressLine1;
                        customer.ShipAddress2 = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingAddressLine2;
                        customer.ShipCity = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingCity;
                        customer.ShipStateID = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingStateID;
                        customer.ShipZip = equipmentOrderRequest.listCompEquipmentOrderDetail[0].ShippingZipcode;
                        // This save runs before the order is saved, so a later failure still
                        // leaves the customer's new shipping address in place.
                        new CustomerEntity().Save(customer);
                    }
                }

                // Order and detail line are saved in one call. equipmentOrder.ID is read right
                // after, so every following step relies on this save filling in the new key.
                new EquipmentOrderEntity().SaveOrderWithEquipmnetItem(equipmentOrder, equipmentOrderDetailList);

                EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
                // ProcessChargePO runs on the newly saved order ID, attributed to the request's
                // CreatedBy user.
                equipmentOrderEntity.ProcessChargePO(equipmentOrder.ID, equipmentOrderRequest.CreatedBy);

                // Both null and 0 mean no linked order here. With a link, the linked order's
                // departure date is updated from this order's detail line.
                if (equipmentOrder.PrimaryOrderId != null && equipmentOrder.PrimaryOrderId != 0)
                {
                    new EquipmentOrderEntity().UpdatePrimaryOrderDepartureDate(Convert.ToInt64(equipmentOrder.PrimaryOrderId), equipmentOrderDetailList);
                }

                // From here the response reports success. An exception in the remaining steps
                // makes the catch block reset StatusCode and Message, while EquipmentOrderID and
                // the formatted ID stay filled.
                equipmentOrderResponse.EquipmentOrderID = equipmentOrder.ID;
                equipmentOrderResponse.EquipmentOrderIDWithFormat = new EquipmentOrderEntity().GetOrderIDWithPrefix(equipmentOrder.ID);
                equipmentOrderResponse.StatusCode = ServicesConstant.StatusCode;
                equipmentOrderResponse.Message = ServicesConstant.RecordSuccess;
                string toEmailAddress = string.Empty;
                string toEmailCCAddress = string.Empty;
                // Recipient data is fetched by the detail line's CustomerID through this class's
                // GetCustomerByID. When that returns null, toEmailAddress stays empty and null is
                // passed on to CompOrderInformationEmail.
                var companyInformation = GetCustomerByID(Convert.ToInt64(equipmentOrderDetail.CustomerID));
                if (companyInformation != null)
                {
                    toEmailAddress = companyInformation.Email;
                    string fullName = companyInformation.FirstName + " " + companyInformation.LastName;
                }

                // Logs the new order ID together with the online portal marker at info level.
                Logger.Info(LoggerMessageType.WebService.ToString() + equipmentOrder.ID + " Portal ::" + RequestPortalForElectronicAsseration.Online);

                // The email step receives the customer data, the saved order and the raw request
                // together.
                equipmentOrderEntity.CompOrderInformationEmail(companyInformation, equipmentOrder, equipmentOrderRequest);

                // Only a non-primary order with a positive PrimaryOrderId clears
                // ExtendOrderRequest on the linked order, which is reloaded through
                // GetCompanyEquipmentOrderByID and saved again. If that lookup returns null,
                // setting the flag throws and the error response is returned although the new
                // order is already saved.
                if (equipmentOrder.IsPrimaryOrder != null && !Convert.ToBoolean(equipmentOrder.IsPrimaryOrder))
                {
                    if (equipmentOrder.PrimaryOrderId != null && equipmentOrder.PrimaryOrderId > 0)
                    {
                        EquipmentOrder equipmentOrderByID = equipmentOrderEntity.GetCompanyEquipmentOrderByID(Convert.ToInt64(equipmentOrder.PrimaryOrderId));
                        equipmentOrderByID.ExtendOrderRequest = false;
                        equipmentOrderEntity.Save(equipmentOrderByID);
                    }
                }
                return equipmentOrderResponse;
            }
            catch (Exception ex)
            {
                // ErrorMessage receives the full exception text from Convert.ToString(ex), which
                // for an exception includes its type and stack trace.
                equipmentOrderResponse.StatusCode = string.Empty;
                equipmentOrderResponse.Message = ServicesConstant.SomeErrorOccure;
                equipmentOrderResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return equipmentOrderResponse;
            }
        }

        /// <summary>
        /// Checks if is customer second order.
        /// </summary>
        /// <param name="customerID">The customer ID.</param>
        /// <returns>Returns count of customer order</returns>
        public int CheckIsCustomerSecondOrder(long customerID)
        {
            int count = 0;
            try
            {
                // The count comes directly from the data layer method of the same name.
                count = new EquipmentOrderEntity().CheckIsCustomerSecondOrder(customerID);
            }
            catch (Exception)
            {
                // Any exception is swallowed and reported as 0, so a caller cannot tell a failed
                // lookup from a customer with no counted orders.
                count = 0;
            }
            return count;
        }

        /// <summary>
        /// Rentals the avaibility.
        /// </summary>
        /// <param name="rentalAvaibilityRequest">The rental avaibility request.</param>
        /// <returns>Returns instance of RentalAvaibilityResponse</returns>
        public RentalAvaibilityResponse RentalAvaibility(RentalAvaibilityRequest rentalAvaibilityRequest)
        {
            // There is no try/catch here, so exceptions from the inventory lookup reach the caller
            // instead of becoming an error response.
            InventoryEntity inventoryEntity = new InventoryEntity();
            RentalAvaibilityResponse rentalAvaibilityResponse = new RentalAvaibilityResponse();
            RealTimeAvailableInventory_Result realTimeAvailableInventoryResult = inventoryEntity.RealTimeAvailableInventoryMapper(rentalAvaibilityRequest);
            // When the lookup returns null every count stays 0. Convert.ToInt32 also maps a null
            // column to 0, so a missing value looks the same as a real zero.
            if (realTimeAvailableInventoryResult != null)
            {
                rentalAvaibilityResponse.Available = Convert.ToInt32(realTimeAvailableInventoryResult.Available);
                rentalAvaibilityResponse.InActive = Convert.ToInt32(realTimeAvailableInventoryResult.InActive);
                rentalAvaibilityResponse.ParentLocationID = Convert.ToInt32(realTimeAvailableInventoryResult.ParentLocationID);
                rentalAvaibilityResponse.Rented = Convert.ToInt32(realTimeAvailableInventoryResult.Rented);
                rentalAvaibilityResponse.Reserved = Convert.ToInt32(realTimeAvailableInventoryResult.Reserved);
                rentalAvaibilityResponse.TotalEquipment = Convert.ToInt32(realTimeAvailableInventoryResult.TotalEquipment);
            }

            return rentalAvaibilityResponse;
        }
        /// <summary>
        /// Get DeviceStyles by ID
        /// </summary>
        /// <param name="getDeviceStyleByIDs">getDeviceStyleByIDs</param>
        /// <returns>Returns instance of ListInventoryResponse</returns>
        public ListInventoryResponse GetDeviceStyleByIDs(DeviceStyleByIDsRequest getDeviceStyleByIDs)
        {
            ListInventoryResponse listInventoryResponse = new ListInventoryResponse();

            try
            {
                // Styles are filtered by both device type and location, and come back as plain
                // strings.
                List<string> lstinventory = new InventoryEntity().GetAllDeviceStyleByDeviceTypeID(getDeviceStyleByIDs.DeviceTypeId, getDeviceStyleByIDs.Locationid);
                List<InventoryResponse> inventoryResponseList = new List<InventoryResponse>();

                // Null and empty results are treated alike: empty StatusCode plus the NoRecord
                // message, with listInventory left unset.
                if (lstinventory == null || lstinventory.Count == 0)
                {
                    listInventoryResponse.StatusCode = string.Empty;
                    listInventoryResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    // Each style string becomes an InventoryResponse with only ModelOfItem filled.
                    foreach (string inventory in lstinventory)
                    {
                        inventoryResponseList.Add(new InventoryResponse
                        {
                            ModelOfItem = inventory
                        });
                    }
                    listInventoryResponse.listInventory = inventoryResponseList;
                    // On success only StatusCode is set, and Message keeps whatever default the
                    // response type has.
                    listInventoryResponse.StatusCode = ServicesConstant.StatusCode;
                }

                return listInventoryResponse;
            }
            catch (Exception ex)
            {
                listInventoryResponse.StatusCode = string.Empty;
                listInventoryResponse.Message = ServicesConstant.SomeErrorOccure;
                listInventoryResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listInventoryResponse;
            }
        }

        /// <summary>
        /// Gets the inventory by ID.
        /// </summary>
        /// <param name="inventoryID">The inventory ID.</param>
        /// <returns>Returns instance of InventoryResponse</returns>
        public InventoryResponse GetInventoryBYID(int inventoryID)
        {
            InventoryResponse inventoryResponse = new InventoryResponse();
            try
            {
                Inventory inventory = new InventoryEntity().GetInventoryByID(inventoryID);

                // A missing inventory row is reported as NoRecord, not as an error.
                if (inventory == null)
                {
                    inventoryResponse.StatusCode = string.Empty;
                    inventoryResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    inventoryResponse.InventoryID = inventory.ID;
                    // A null DeviceTypeID is reported as 0.
                    inventoryResponse.DeviceTypeID = inventory.DeviceTypeID.HasValue ? inventory.DeviceTypeID.Value : 0;
                    inventoryResponse.ItemImagePath = inventory.ItemImagePath;
                    inventoryResponse.ItemName = inventory.ItemName;
                    inventoryResponse.ItemFullDescription = inventory.ItemFullDescription;
                    inventoryResponse.ItemShortDescription = inventory.ItemShortDescription;
                    inventoryResponse.ModelOfItem = inventory.ModelOfItem;
                    inventoryResponse.StatusCode = ServicesConstant.StatusCode;
                    // StatusCode is already set before DeviceTypeName is read. If the DeviceType
                    // navigation or its name is null, the exception goes to the catch block, which
                    // resets StatusCode and Message but leaves the fields copied so far in the
                    // response. ToLower uses the current culture.
                    inventoryResponse.DeviceTypeName = inventory.DeviceType.DeviceTypeName.ToLower();
                }

                return inventoryResponse;
            }
            catch (Exception ex)
            {
                inventoryResponse.StatusCode = string.Empty;
                inventoryResponse.Message = ServicesConstant.SomeErrorOccure;
                inventoryResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return inventoryResponse;
            }
        }

        /// <summary>
        /// Gets the device by location id
        /// </summary>
        /// <param name="locationID">The location ID.</param>
        /// <returns>Returns instance of ListRestricatedDeviceResponse</returns>
        public ListRestricatedDeviceResponse GetDeviceByLocationID(int locationID)
        {
            ListRestricatedDeviceResponse listDeviceStyleResponse = new ListRestricatedDeviceResponse();

            try
            {
                // Devices are looked up for a single location; null and empty results both end as
                // NoRecord.
                List<GetDeviceByLocationID> devicetypes = new InventoryEntity().GetDeviceByLocationID(locationID);
                List<RestricatedDeviceResponse> devicetypeResponseList = new List<RestricatedDeviceResponse>();

                if (devicetypes == null || devicetypes.Count == 0)
                {
                    listDeviceStyleResponse.StatusCode = string.Empty;
                    listDeviceStyleResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    foreach (GetDeviceByLocationID devicetype in devicetypes)
                    {
                        // ItemName carries the device type name, and the comp and regular price
                        // descriptions pass through unchanged.
                        devicetypeResponseList.Add(new RestricatedDeviceResponse
                        {
                            DeviceTypeID = devicetype.DeviceTypeID,
                            ItemImagePath = devicetype.ItemImagePath,
                            ItemName = devicetype.DeviceTypeName,
                            CompPriceDescription = devicetype.CompPriceDescription,
                            RegularPriceDescription = devicetype.RegularPriceDescription
                        });
                    }

                    listDeviceStyleResponse.listRestricatedDevice = devicetypeResponseList;
                    listDeviceStyleResponse.StatusCode = ServicesConstant.StatusCode;
                }

                return listDeviceStyleResponse;
            }
            catch (Exception ex)
            {
                listDeviceStyleResponse.StatusCode = string.Empty;
                listDeviceStyleResponse.Message = ServicesConstant.SomeErrorOccure;
                listDeviceStyleResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listDeviceStyleResponse;
            }
        }

        /// <summary>
        /// Get Inevntory Detail By inventoryId
        /// </summary>
        /// <param name="inventoryID">inventoryID</param>
        /// <returns>Returns instance of ListInventoryResponse</returns>
        public ListInventoryResponse GetInventoryDetailByInventoryID(int inventoryID)
        {
            ListInventoryResponse listInventoryResponse = new ListInventoryResponse();

            try
            {
                // Although keyed by one inventory ID, the data layer returns a list, and every row
                // is mapped.
                List<GetInventoryDetailByInventoryID> lstinvetory = new InventoryEntity().GetInventoryDetailByInventoryID(inventoryID);
                List<InventoryResponse> inventoryResponseList = new List<InventoryResponse>();

                if (lstinvetory == null || lstinvetory.Count == 0)
                {
                    listInventoryResponse.StatusCode = string.Empty;
                    listInventoryResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    foreach (GetInventoryDetailByInventoryID inventory in lstinvetory)
                    {
                        // A null DeviceTypeID on a row becomes 0; the other fields are copied as
                        // they are.
                        inventoryResponseList.Add(new InventoryResponse
                        {
                            ModelOfItem = inventory.ModelOfItem,
                            InventoryID = inventory.ID,
                            DeviceTypeID = inventory.DeviceTypeID ?? 0,
                            ItemName = inventory.ItemName,
                            ItemImagePath = inventory.ItemImagePath,
                            ItemShortDescription = inventory.ItemShortDescription,
                            ItemFullDescription = inventory.ItemFullDescription,
                            DeviceTypeName = inventory.DeviceTypeName
                        });
                    }
                    // The list is attached only after every row is mapped, so a failure midway
                    // returns no partial list.
                    listInventoryResponse.listInventory = inventoryResponseList;
                    listInventoryResponse.StatusCode = ServicesConstant.StatusCode;
                }

                return listInventoryResponse;
            }
            catch (Exception ex)
            {
                listInventoryResponse.StatusCode = string.Empty;
                listInventoryResponse.Message = ServicesConstant.SomeErrorOccure;
                listInventoryResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listInventoryResponse;
            }
        }

        /// <summary>
        /// Gets all card type.
        /// </summary>
        /// <returns>Returns instance of ListCardTypeResponse</returns>
        public ListCardTypeResponse GetAllCardType()
        {
            ListCardTypeResponse listCardTypeResponse = new ListCardTypeResponse();

            try
            {
                // Card types come back unfiltered from CardTypeEntity.
                List<CardType> cardtypelist = new CardTypeEntity().GetAllCardType();

                if (cardtypelist == null || cardtypelist.Count == 0)
                {
                    listCardTypeResponse.StatusCode = string.Empty;
                    listCardTypeResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    // The response list is built only when card types exist, so on the no-record
                    // path listCardType is left unset.
                    List<CardTypeResponse> cardTypeResponseList = new List<CardTypeResponse>();

                    foreach (CardType cardType in cardtypelist)
                    {
                        // Each card type is reduced to its ID and name.
                        cardTypeResponseList.Add(new CardTypeResponse
                        {
                            ID = cardType.ID,
                            CardTypeName = cardType.CardTypeName
                        });
                    }

                    listCardTypeResponse.listCardType = cardTypeResponseList;
                    listCardTypeResponse.StatusCode = ServicesConstant.StatusCode;
                }

                return listCardTypeResponse;
            }
            catch (Exception ex)
            {
                listCardTypeResponse.StatusCode = string.Empty;
                listCardTypeResponse.Message = ServicesConstant.SomeErrorOccure;
                listCardTypeResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listCardTypeResponse;
            }
        }

        /// <summary>
        /// Function used to write log, used for testing purpose.
        /// </summary>
        /// <param name="sMsg">Messgage to be logged.</param>
        private void WriteLog(string sMsg)
        {
            // Each entry is a dashed separator line followed by the message on the next line.
            string sLogEntry = "-------------------------------------";
            // A null message adds nothing after the newline, because string concatenation treats
            // null as empty.
            sLogEntry = sLogEntry + Environment.NewLine + Convert.ToString(sMsg);
            // One file per day: the name embeds the current local day, month and year separated by
            // underscores.
            string strPath = "Levels_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt";
            // BaseDirectory normally ends with a separator, which GetDirectoryName strips, so
            // LogFiles becomes a subfolder of the application base directory. The path is joined
            // with backslashes.
            string sLogRootPath = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory) + "\\" + "LogFiles";
            // The folder is created on first use; Directory.CreateDirectory also succeeds if it
            // already exists.
            if (Directory.Exists(sLogRootPath) == false)
            {
                Directory.CreateDirectory(sLogRootPath);
            }
            // The file is opened in append mode, so entries from the same day accumulate, and
            // Close flushes the entry to disk.
            StreamWriter sw = new StreamWriter(sLogRootPath + "\\" + strPath, true);
            sw.WriteLine(sLogEntry);
            sw.Close();
        }
        #endregion
        /// <summary>
        /// Create Customer Profile id in authorize site and save Payment Profile in Database
        /// </summary>
        /// <param name="request"></param>
        /// <returns>Returns AuthorizePaymentResponse</returns>
        public AuthorizePaymentResponse CreatePaymentProfile(AuthorizePaymentRequest request)
        {
            try
            {
                AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
                AuthorizePaymentResponse authorizedPaymentResponse = new AuthorizePaymentResponse();
                // Nothing below changes CardExpDate, so every returned response, success or
                // failure, carries the current time in it.
                authorizedPaymentResponse.CardExpDate = DateTime.Now;
                string customerProfileId = string.Empty;
                string fullName = string.Empty;
                string email = string.Empty;
                // Without a customer record the method returns NoRecord and nothing is sent to the
                // gateway.
                Customer customer = new CustomerEntity().GetCustomerByID(request.CustomerID);
                if (customer != null)
                {
                    fullName = SetNameInFormate(customer.FirstName, customer.MiddleName, customer.LastName);
                    email = customer.EmailAddress;
                    // A stored AuthorizedProfileID is reused. Only when it is null or empty is a
                    // new gateway customer profile created.
                    customerProfileId = customer.AuthorizedProfileID;
                    AuthorizeNetPaymentUtility authorizeNetPaymentUtility = new AuthorizeNetPaymentUtility();
                    if (string.IsNullOrEmpty(customerProfileId))
                    {
                        Logger.Error("Customer Profile request :: " + customer.ID + " :: " + email + " :: " + fullName);

                        // The gateway customer profile uses the local customer ID as its
                        // reference, plus the stored email and the full name built by
                        // SetNameInFormate.
                        CustomerProfileResponse customerProfileResponse = authorizeNetPaymentUtility.CreateCustomerProfile(customer.ID.ToString(), email, fullName);
                        Logger.Error("Customer Profile response Message :: " + customerProfileResponse.ErrorMessage);
                        // On success the new profile ID is saved onto the customer before any card
                        // is added, so a later card failure still leaves the customer linked and
                        // the next call skips this step. On failure the gateway's error message is
                        // returned and no card is attempted.
                        if (customerProfileResponse.IsSuccessfullyAdded)
                        {
                            CustomerEntity customerEntity = new CustomerEntity();
                            customer.AuthorizedProfileID = customerProfileResponse.ProfileID;
                            customerEntity.Save(customer);
                            customerProfileId = customerProfileResponse.ProfileID;
                        }
                        else
                        {
                            authorizedPaymentResponse.StatusCode = string.Empty;
                            authorizedPaymentResponse.Message = ServicesConstant.SomeErrorOccure;
                            authorizedPaymentResponse.ErrorMessage = customerProfileResponse.ErrorMessage;
                            return authorizedPaymentResponse;
                        }
                    }

                    // The billing address sent to the gateway comes from the request, not from the
                    // customer record. Street joins address1 and address2 with a space, so an
                    // empty address2 leaves a trailing space.
                    AuthorizeNet.Address CustomerAddress = new AuthorizeNet.Address();
                    CustomerAddress.First = request.FirstName;
                    CustomerAddress.Last = request.LastName;
                    CustomerAddress.Phone = request.Phone;
                    CustomerAddress.Street = request.address1 + " " + request.address2;
                    CustomerAddress.City = request.City;
                    CustomerAddress.State = request.State;
                    CustomerAddress.Country = request.Country;
                    CustomerAddress.Zip = request.Zip;
                    // Only a masked number reaches the log. Empty numbers or those of four
                    // characters or fewer become ****, and longer ones keep their last four, so a
                    // 16-digit number ending in 4321 logs as ****4321. The CSV is logged as ***
                    // without being read.
                    string maskedCardNumber = string.IsNullOrEmpty(request.CreditCardNumber) || request.CreditCardNumber.Length <= 4 ? "****" : "****" + request.CreditCardNumber.Substring(request.CreditCardNumber.Length - 4);
                    Logger.Error("Customer Payment Profile Request Payment Profile :: " + customerProfileId + " :: " + maskedCardNumber + " :: " + request.ExpMonth + " :: " + request.ExpYear + " :: " + "***" + " :: " + JsonConvert.SerializeObject(CustomerAddress));
                    // The full card number and CSV go only to the gateway. Locally the method
                    // keeps just the last four digits returned by the gateway and an expiry date
                    // derived from month and year.
                    CustomerPaymentProfileResponse responseOfPaymentProfile = authorizeNetPaymentUtility.CreatePaymentProfileByCustomerProfile(customerProfileId, request.CreditCardNumber, request.ExpMonth, request.ExpYear, request.CSV, CustomerAddress);
                    Logger.Error("Customer Payment Profile Response Payment Profile :: " + responseOfPaymentProfile.PaymentProfileID);
                    Logger.Error("Customer Payment Profile Response Error message:: " + responseOfPaymentProfile.ErrorMessage);
                    AuthorizedPaymentProfile authorizedPaymentProfile = null;
                    // The local record is created only when the gateway accepted the payment
                    // profile; otherwise the gateway's error message is returned and nothing is
                    // saved.
                    if (responseOfPaymentProfile.IsSuccessfullyAdded)
                    {
                        authorizedPaymentProfile = authorizedPaymentProfileEntity.Create();
                        authorizedPaymentProfile.CustomerID = request.CustomerID;
                        authorizedPaymentProfile.FirstName = request.FirstName;
                        authorizedPaymentProfile.MiddleName = request.MiddleName;
                        authorizedPaymentProfile.LastName = request.LastName;
                        authorizedPaymentProfile.Phone = CustomerAddress.Phone;
                        // EmailAddress comes from the request, while the gateway customer profile
                        // was created with the customer's stored email.
                        authorizedPaymentProfile.EmailAddress = request.Email;
                        // PaymentProfileID links the local row to the gateway profile.
                        // CardLastFourDigit is taken from the gateway response, not cut from the
                        // request number.
                        authorizedPaymentProfile.PaymentProfileID = responseOfPaymentProfile.PaymentProfileID;
                        authorizedPaymentProfile.CardTypeID = request.CardTypeID;
                        authorizedPaymentProfile.CardLastFourDigit = responseOfPaymentProfile.LastFourDigit;
                        authorizedPaymentProfile.Address1 = request.address1;
                        authorizedPaymentProfile.Address2 = request.address2;
                        authorizedPaymentProfile.City = request.City;
                        authorizedPaymentProfile.StateID = request.StateID;
                        authorizedPaymentProfile.Zip = request.Zip;
                        authorizedPaymentProfile.IsActive = true;
                        // Expiry is stored as the last day of the expiry month: the first of that
                        // month, plus one month, minus one day. ExpMonth 4 gives the 30th, and
                        // ExpMonth 12 rolls into January and back to the 31st of December. A month
                        // outside 1 to 12 makes the DateTime constructor throw after the gateway
                        // profile already exists.
                        authorizedPaymentProfile.CardExpDate = new DateTime(request.ExpYear, request.ExpMonth, 1).AddMonths(1).AddDays(-1);
                        authorizedPaymentProfileEntity.Save(authorizedPaymentProfile);

                        /*making null value so that it not reflect on JSON at portal */
                        authorizedPaymentResponse.ID = 0;
                        authorizedPaymentResponse.FirstName = string.Empty;
                        authorizedPaymentResponse.MiddleName = string.Empty;
                        authorizedPaymentResponse.LastName = string.Empty;
                        authorizedPaymentResponse.Phone = string.Empty;
                        authorizedPaymentResponse.Address1 = string.Empty;
                        authorizedPaymentResponse.Address2 = string.Empty;
                        authorizedPaymentResponse.CardType = string.Empty;
                        authorizedPaymentResponse.CardNumber = string.Empty;
                        authorizedPaymentResponse.ddlItem = string.Empty;

                        authorizedPaymentResponse.Message = ServicesConstant.RecordSuccess;
                        authorizedPaymentResponse.StatusCode = ServicesConstant.StatusCode;
                        return authorizedPaymentResponse;
                    }
                    else
                    {
                        authorizedPaymentResponse.StatusCode = string.Empty;
                        authorizedPaymentResponse.Message = ServicesConstant.SomeErrorOccure;
                        authorizedPaymentResponse.ErrorMessage = responseOfPaymentProfile.ErrorMessage;
                        return authorizedPaymentResponse;
                    }
                }
                else
                {
                    authorizedPaymentResponse.StatusCode = string.Empty;
                    authorizedPaymentResponse.Message = ServicesConstant.NoRecord;
                    return authorizedPaymentResponse;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other service methods, this one does not turn exceptions into an
                // error response: it logs them and rethrows with the original stack trace.
                Logger.Error(string.Concat("Error while creating payment profile"), ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the Payment Profiles by Customer ID
        /// </summary>
        /// <param name="customerID">CustomerID</param>
        /// <returns></returns>
        public ListAuthorizePaymentResponse GetAllPaymentProfileByCustomerID(long customerID)
        {
            ListAuthorizePaymentResponse listAuthorizePaymentResponse = new ListAuthorizePaymentResponse();
            AuthorizedPaymentProfileEntity authorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();
            try
            {
                // Each stored profile becomes one response entry, in the order the data layer
                // returns them.
                List<AuthorizedPaymentProfile> listAuthorizedPaymentProfile = authorizedPaymentProfileEntity.GetAllAuthorizedPaymentProfileByCustomerID(customerID);
                if (listAuthorizedPaymentProfile != null && listAuthorizedPaymentProfile.Count > 0)
                {
                    List<AuthorizePaymentResponse> authorizePaymentResponseList = new List<AuthorizePaymentResponse>();

                    foreach (AuthorizedPaymentProfile authorizedPaymentProfile in listAuthorizedPaymentProfile)
                    {
                        // ddlItem is a display label: the last four digits, then the card type
                        // name and the expiry as abbreviated month and four-digit year in
                        // parentheses. The month abbreviation follows the current culture. A
                        // profile without a loaded CardType throws and ends in the error response.
                        authorizePaymentResponseList.Add(new AuthorizePaymentResponse
                        {
                            ID = authorizedPaymentProfile.ID,
                            FirstName = authorizedPaymentProfile.FirstName,
                            MiddleName = authorizedPaymentProfile.MiddleName,
                            LastName = authorizedPaymentProfile.LastName,
                            Address1 = authorizedPaymentProfile.Address1,
                            Address2 = authorizedPaymentProfile.Address2,
                            CardType = authorizedPaymentProfile.CardType.CardTypeName,
                            CardNumber = authorizedPaymentProfile.CardLastFourDigit,
                            CardExpDate = authorizedPaymentProfile.CardExpDate,
                            ExtDate = authorizedPaymentProfile.CardExpDate.ToString("MMM/yyyy"),
                            ddlItem = authorizedPaymentProfile.CardLastFourDigit + " (" + authorizedPaymentProfile.CardType.CardTypeName + " - " + authorizedPaymentProfile.CardExpDate.ToString("MMM/yyyy") + ")",
                        });
                    }
                    // The list is attached only after every profile is mapped, so a failure midway
                    // returns no partial list.
                    listAuthorizePaymentResponse.listAuthorizePayment = authorizePaymentResponseList;
                    listAuthorizePaymentResponse.StatusCode = ServicesConstant.StatusCode;
                }
                else
                {
                    listAuthorizePaymentResponse.StatusCode = string.Empty;
                    listAuthorizePaymentResponse.Message = ServicesConstant.NoRecord;
                }
                return listAuthorizePaymentResponse;
            }
            catch (Exception ex)
            {
                listAuthorizePaymentResponse.StatusCode = string.Empty;
                listAuthorizePaymentResponse.Message = ServicesConstant.SomeErrorOccure;
                listAuthorizePaymentResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listAuthorizePaymentResponse;
            }
        }

        /// <summary>
        /// Joins the trimmed first, middle and last names with single spaces and skips null or
        /// empty parts, so no leading or doubled separators appear. Example: (" First ", null,
        /// "Last") gives "First Last", and three nulls give an empty string. A whitespace-only part
        /// passes the emptiness check but trims to empty, so ("  ", null, "Last") still yields
        /// "Last".
        /// </summary>
        public static string SetNameInFormate(string firstName, string middleName, string lastName)
        {
            string fullName = string.Empty;
            if (!string.IsNullOrEmpty(firstName))
            {
                fullName = firstName.Trim();
            }
            if (!string.IsNullOrEmpty(middleName))
            {
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName = fullName + " " + middleName.Trim();
                }
                else
                {
                    fullName = middleName.Trim();
                }
            }
            if (!string.IsNullOrEmpty(lastName))
            {
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName = fullName + " " + lastName.Trim();
                }
                else
                {
                    fullName = lastName.Trim();
                }
            }
            return fullName;
        }

        #region :: LocationRestricted Accessory ::
        /// <summary>
        /// Get restricted accessory by location Id
        /// </summary>
        /// <param name="locationID">locationId</param>
        /// <returns>Return instance of ListAccessoryResponse</returns>
        public ListAccessoryResponse GetRestrictedAccessoryByLocationID(int locationID)
        {
            ListAccessoryResponse listAccessoryResponse = new ListAccessoryResponse();

            try
            {
                // Location restrictions come from LocationRestrictionEntity, and each row is
                // reduced to its ID and accessory type name.
                List<RestrictedAccessoryByLocationID> listAccessory = new LocationRestrictionEntity().GetRestrictedAccessoryByLocationID(locationID);
                List<AccessoryResponse> listAccessoryResponse1 = new List<AccessoryResponse>();

                if (listAccessory == null || listAccessory.Count == 0)
                {
                    listAccessoryResponse.StatusCode = string.Empty;
                    listAccessoryResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    foreach (RestrictedAccessoryByLocationID accessory in listAccessory)
                    {
                        listAccessoryResponse1.Add(new AccessoryResponse
                        {
                            ID = accessory.ID,
                            AccessoryTypeName = accessory.AccessoryTypeName
                        });
                    }

                    listAccessoryResponse.ListAccessory = listAccessoryResponse1;
                    listAccessoryResponse.StatusCode = ServicesConstant.StatusCode;
                }

                return listAccessoryResponse;
            }
            catch (Exception ex)
            {
                listAccessoryResponse.StatusCode = string.Empty;
                listAccessoryResponse.Message = ServicesConstant.SomeErrorOccure;
                listAccessoryResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listAccessoryResponse;
            }
        }

        /// <summary>
        /// Get restricted accessory by devicetype id and location id
        /// </summary>
        /// <param name="accessoryTypeRequest">accessoryTypeRequest</param>
        /// <returns>Return instance of ListAccessoryResponse</returns>
        public ListAccessoryResponse GetRestrictedAccessoryByDeviceTypeID(AccessoryTypeRequest accessoryTypeRequest)
        {
            ListAccessoryResponse listAccessoryResponse = new ListAccessoryResponse();

            try
            {
                // Filters by both device type and location through AccessoryTypeRestrictionEntity.
                // The response has the same shape as GetRestrictedAccessoryByLocationID, so
                // callers can handle both lists alike.
                List<RestrictedAccessoryByDeviceType> listAccessory = new AccessoryTypeRestrictionEntity().GetRestrictedAccessoryByDeviceType(accessoryTypeRequest.DeviceTypeId, accessoryTypeRequest.Locationid);
                List<AccessoryResponse> listAccessoryResponse1 = new List<AccessoryResponse>();

                if (listAccessory == null || listAccessory.Count == 0)
                {
                    listAccessoryResponse.StatusCode = string.Empty;
                    listAccessoryResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    foreach (RestrictedAccessoryByDeviceType accessory in listAccessory)
                    {
                        listAccessoryResponse1.Add(new AccessoryResponse
                        {
                            ID = accessory.ID,
                            AccessoryTypeName = accessory.AccessoryTypeName
                        });
                    }

                    listAccessoryResponse.ListAccessory = listAccessoryResponse1;
                    listAccessoryResponse.StatusCode = ServicesConstant.StatusCode;
                }

                return listAccessoryResponse;
            }
            catch (Exception ex)
            {
                listAccessoryResponse.StatusCode = string.Empty;
                listAccessoryResponse.Message = ServicesConstant.SomeErrorOccure;
                listAccessoryResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listAccessoryResponse;
            }
        }

        /// <summary>
        /// Get payment method for customer
        /// </summary>
        /// <returns></returns>
        public ListPaymentMethodResponse GetAllPaymentMethodForCustomer()
        {
            ListPaymentMethodResponse listPaymentMethodResponse = new ListPaymentMethodResponse();

            try
            {
                // The list comes from PaymentMethodEntity.GetAllPaymentMethodForCustomer, and each
                // entry keeps only its ID and name.
                List<PaymentMethod> lspayment = new PaymentMethodEntity().GetAllPaymentMethodForCustomer();

                if (lspayment == null || lspayment.Count == 0)
                {
                    listPaymentMethodResponse.StatusCode = string.Empty;
                    listPaymentMethodResponse.Message = ServicesConstant.NoRecord;
                }
                else
                {
                    List<PaymentMethodResponse> paymentMethodResponseList = new List<PaymentMethodResponse>();

                    foreach (PaymentMethod paymentMethod in lspayment)
                    {
                        paymentMethodResponseList.Add(new PaymentMethodResponse
                        {
                            PaymentMethodID = paymentMethod.ID,
                            PaymentMethodName = paymentMethod.PaymentMethodName
                        });
                    }
                    listPaymentMethodResponse.ListPaymentMethod = paymentMethodResponseList;
                    listPaymentMethodResponse.StatusCode = ServicesConstant.StatusCode;
                }

                return listPaymentMethodResponse;
            }
            catch (Exception ex)
            {
                listPaymentMethodResponse.StatusCode = string.Empty;
                listPaymentMethodResponse.Message = ServicesConstant.SomeErrorOccure;
                listPaymentMethodResponse.ErrorMessage = ex != null ? Convert.ToString(ex) : string.Empty;
                return listPaymentMethodResponse;
            }
        }

        #endregion
    }
}
