/*
 * Builds and sends one HTML confirmation email covering several equipment orders. The first order
 * in the list supplies the customer, template location, billing and card details, while every
 * order adds its invoice number, transaction ID and one table row. For each row the method also
 * saves an electronic attestation, may email the operator, and queues a training request. Those
 * requests are later turned into PDF attachments, one per distinct device type and location pair.
 * Any exception is logged in the inner catch and rethrown as a general exception, which the outer
 * catch logs and swallows, so failures show only in the logs.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using LANVOLIO.BAL.ServiceClass;
using static LANVOLIO.BAL.ServiceClass.VideoVersioningMapper;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using AccessoryType = LANVOLIO.DAL.AccessoryType;

namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {
        /// <summary>
        /// Precondition: the list must hold at least one order with Customer and Location loaded,
        /// because index zero is read before any check. An empty list throws at that first read and
        /// ends in the catch blocks. Attestations saved and operator emails sent in earlier loop
        /// passes stay in place if a later step throws, since nothing here rolls them back.
        /// </summary>
        public void MultilineOrderInformationEmail(List<EquipmentOrder> equipmentOrderList)
        {
            // Catches the general exception thrown by the inner catch so it does not reach the
            // caller. Only its generic message reaches this point, because the original error is
            // logged by the inner catch.
            try
            {
                try
                {
                    string strHTMLText = string.Empty;
                    byte[] content = null;
                    List<DeviceTrainingAndVideoRequest> DeviceTrainings = new List<DeviceTrainingAndVideoRequest>();
                    LocationReceiptTemplateEntity _locationReceiptTemplateEntity = new LocationReceiptTemplateEntity();
                    LocationReceiptTemplate _locationReceiptTemplate = new LocationReceiptTemplate();
                    // The first order's detail is loaded only to read its device type name for
                    // choosing the template. The loop below loads it again together with the other
                    // orders' details.
                    EquipmentOrderDetail eqpOrderdetail =
                        new EquipmentOrderEntity().GetEquipmentOrderDetailByOrderID(equipmentOrderList[0].ID);
                    //Available Location Receipt Template Query as per Location Name and Template Code
                    strHTMLText = _locationReceiptTemplateEntity.GetLocationTemplateContent(equipmentOrderList[0].Location.LocationName, TemplateCode.MultipleOrderInformationEmail);

                    // Names are compared in lower case, so "Standard Scooter" matches. For these
                    // five types the location's OrderInformationEmaillessthan50miles template
                    // replaces the multiple-order template, even when that one was found. Only the
                    // first order's device type decides this.
                    if (eqpOrderdetail.DeviceType.DeviceTypeName.ToLower() == "bariatric scooter"
                        || eqpOrderdetail.DeviceType.DeviceTypeName.ToLower() == "portable travel scooter"
                        || eqpOrderdetail.DeviceType.DeviceTypeName.ToLower() == "standard power wheelchair"
                        || eqpOrderdetail.DeviceType.DeviceTypeName.ToLower() == "standard scooter"
                        || eqpOrderdetail.DeviceType.DeviceTypeName.ToLower() == "bariatric power wheelchair")
                    {
                        // An empty result here still falls through to the global template check
                        // below.
                        strHTMLText = _locationReceiptTemplateEntity.GetLocationTemplateContent(
                            equipmentOrderList[0].Location.LocationName,
                            TemplateCode.OrderInformationEmaillessthan50miles);
                    }

                    // Used when the location has no template for the code chosen above. The global
                    // receipt template for MultipleOrderInformationEmail is used whichever code
                    // was tried. If that template is missing too, strHTMLText keeps the value
                    // returned by the location lookup.
                    if (string.IsNullOrEmpty(strHTMLText))
                    {
                        //Get Receipt Template
                        ReceiptTemplateEntity _receiptTemplateEntity = new ReceiptTemplateEntity();
                        ReceiptTemplate _receiptTemplate = _receiptTemplateEntity.GetReceiptTemplateByTemplateCode((int)TemplateCode.MultipleOrderInformationEmail);
                        if(_receiptTemplate != null)
                        {
                            strHTMLText = _receiptTemplate.TemplateContent;
                        }

                    }


                    //Replace Tag Values
                    strHTMLText = strHTMLText.Replace("##Customer##", WebUtility.HtmlEncode(equipmentOrderList[0].Customer.FirstName + " " + equipmentOrderList[0].Customer.LastName));
                    // The merchant name comes from configuration, not from the order.
                    strHTMLText = strHTMLText.Replace("##Merchant##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));
                    // Both builders collect one comma-terminated entry per order, and the trailing
                    // comma is cut off where they are used.
                    StringBuilder _invoiceNumber = new StringBuilder();
                    StringBuilder _TransactionId = new StringBuilder();
                    List<EquipmentOrderDetail> _equipmentOrderDetailList = new List<EquipmentOrderDetail>();
                    OrderPrefixEntity _orderPrefixEntity = new OrderPrefixEntity();

                    // Orders are walked in list order, so invoice numbers and transaction IDs
                    // appear in that order. A null CapturePaymentTransactionID still adds a comma,
                    // giving an empty entry, for example "T1,,T3".
                    foreach (LANVOLIO.DAL.EquipmentOrder _order in equipmentOrderList)
                    {
                        _TransactionId = _TransactionId.Append(Convert.ToString(_order.CapturePaymentTransactionID) + ",");
                        // The invoice number is the order's prefix value followed directly by its
                        // ID. For prefix P and orders 101 and 102 the builder holds "P101,P102,".
                        _invoiceNumber = _invoiceNumber.Append(_orderPrefixEntity.GetOrderPrefixByID(_order.OrderPrefixID) + _order.ID + ",");
                        // Each order yields one detail record, and these records, not the orders,
                        // drive the table rows below.
                        var _equipmentOrderDetail = new EquipmentOrderEntity().GetEquipmentOrderDetailByOrderID(_order.ID);
                        _equipmentOrderDetailList.Add(_equipmentOrderDetail);
                    }
                    // Remove drops the final comma, so "P101,P102," becomes "P101,P102".
                    strHTMLText = strHTMLText.Replace("##InvoiceNumber##", _invoiceNumber.ToString().Remove(_invoiceNumber.ToString().Length - 1));
                    strHTMLText = strHTMLText.Replace("##CustomerId##", Convert.ToString(equipmentOrderList[0].CustomerID));
                    // Reward points are shown only for the first order's customer.
                    strHTMLText = strHTMLText.Replace("##RewardPoints##", Convert.ToString(equipmentOrderList[0].Customer.RewardsPoint));
                    strHTMLText = strHTMLText.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));

                    List<GetDevicePropertyOptionsDetail_Result> _devicePropertyOptionsDetailResultList = new List<GetDevicePropertyOptionsDetail_Result>();
                    DevicePropertyOptionsEntity _devicePropertyOptionsEntity = new DevicePropertyOptionsEntity();

                    StringBuilder _sbOrderItemsDetail = new StringBuilder();
                    StringBuilder LANVOLIOOrderConfirmationEmail = new StringBuilder();

                    // Every order added one entry above, so this block runs whenever the list is
                    // non-empty. Each loop pass produces one table row, one saved attestation and
                    // one training request.
                    if (_equipmentOrderDetailList != null && _equipmentOrderDetailList.Count > 0)
                    {
                        long locationID = Convert.ToInt64(equipmentOrderList[0].PickupLocationID);
                        long deviceTypeID = _equipmentOrderDetailList[0].DeviceTypeID;
                        // The count logged equals the number of orders passed in.
                        WriteLog("(OrderInformationEmail) Record Found From EquipmentOrderDetail Table. " + _equipmentOrderDetailList.Count);
                        // Rows with IsBonusBillingProfile true come first. OrderByDescending is
                        // stable, so rows inside each group keep their list order. This order
                        // carries into the table, the attestations and the training requests.
                        _equipmentOrderDetailList = _equipmentOrderDetailList.OrderByDescending(x => x.IsBonusBillingProfile).ToList();
                        for (int i = 0; i < _equipmentOrderDetailList.Count; i++)
                        {
                            LANVOLIO.DAL.Operator _operator = new LANVOLIO.DAL.Operator();
                            // The operator is reloaded by ID. This copy feeds the occupant lookup,
                            // the attestation, the test-operator checks and the training request.
                            _operator = new OperatorEntity().GetOperatorByID(_equipmentOrderDetailList[i].Operator.ID);

                            string OccupantName = string.Empty;
                            // The occupant name uses the first order's customer with this detail's
                            // operator and occupant IDs. It fills the first cell when OccupantID
                            // is not positive.
                            OccupantName = new OccupantEntity().GetOperatorOccupantName(Convert.ToInt64(equipmentOrderList[0].CustomerID), _equipmentOrderDetailList[i].OperatorID, _equipmentOrderDetailList[i].OccupantID);

                            // Starts as the device type name. Each selected option below appends
                            // "<br />" and its property name, in the fixed order chairpad,
                            // joystick, hand controller, wheelchair size.
                            string deviceCodeAndName = _equipmentOrderDetailList[i].DeviceTypeID != 4
                                ? Convert.ToString(_equipmentOrderDetailList[i].DeviceType.DeviceTypeName)
                                : Convert.ToString(_equipmentOrderDetailList[i].DeviceType.DeviceTypeName);

                            // An option is used only when its ID is set and positive. Only the
                            // first property-option row's DevicePropertyName is appended.
                            if (_equipmentOrderDetailList[i].ChairpadID != null &&
                                _equipmentOrderDetailList[i].ChairpadID > 0)
                            {
                                DevicePropertyOptionsEntity _devicePropertyOptionsEntity1 = new DevicePropertyOptionsEntity();
                                _devicePropertyOptionsDetailResultList = _devicePropertyOptionsEntity1
                                   .GetDevicePropertyOptionsDetail(Convert.ToInt32(_equipmentOrderDetailList[i]
                                   .ChairpadID)).ToList();

                                deviceCodeAndName = deviceCodeAndName + "<br />" +
                                   _devicePropertyOptionsDetailResultList.FirstOrDefault()
                                   .DevicePropertyName;
                            }
                            if (_equipmentOrderDetailList[i].JoystickID != null &&
                               _equipmentOrderDetailList[i].JoystickID > 0)
                            {
                                DevicePropertyOptionsEntity _devicePropertyOptionsEntity1 = new DevicePropertyOptionsEntity();
                                _devicePropertyOptionsDetailResultList = _devicePropertyOptionsEntity1
                                   .GetDevicePropertyOptionsDetail(Convert
                                       .ToInt32(_equipmentOrderDetailList[i]
                                       .JoystickID)).ToList();

                                // Every occurrence of "Hand" in the joystick option name is
                                // removed, not only a leading word.
                                deviceCodeAndName = deviceCodeAndName + "<br />" +
                                    _devicePropertyOptionsDetailResultList.FirstOrDefault()
                                    .DevicePropertyName.Replace("Hand",""); //#5708 : Hand should be loaded as a position not at EMail
                            }

                            if (_equipmentOrderDetailList[i].HandControllerID != null &&
                                _equipmentOrderDetailList[i].HandControllerID > 0)
                            {
                                DevicePropertyOptionsEntity _devicePropertyOptionsEntity1 = new DevicePropertyOptionsEntity();
                                _devicePropertyOptionsDetailResultList = _devicePropertyOptionsEntity1
                                    .GetDevicePropertyOptionsDetail(Convert.ToInt32(_equipmentOrderDetailList[i]
                                   .HandControllerID)).ToList();
                                // Only the exact text "Hand Side" is removed. The rest of the hand
                                // controller name stays.
                                deviceCodeAndName = deviceCodeAndName + "<br />" +
                                    _devicePropertyOptionsDetailResultList.FirstOrDefault()
                                    .DevicePropertyName.Replace("Hand Side",""); //#5708 : Hand Side should not be loaded.If it does it should only side  
                            }

                            // The wheelchair size, when set, is appended last, so it becomes the
                            // final line of the device cell.
                            if (_equipmentOrderDetailList[i].WheelchairSizeID != null &&
                                _equipmentOrderDetailList[i].WheelchairSizeID > 0)
                            {
                                DevicePropertyOptionsEntity _devicePropertyOptionsEntity1 = new DevicePropertyOptionsEntity();
                                _devicePropertyOptionsDetailResultList = _devicePropertyOptionsEntity1
                                    .GetDevicePropertyOptionsDetail(Convert
                                       .ToInt32(_equipmentOrderDetailList[i]
                                       .WheelchairSizeID)).ToList();
                                deviceCodeAndName = deviceCodeAndName + "<br />" +
                                    _devicePropertyOptionsDetailResultList
                                    .FirstOrDefault().DevicePropertyName;
                            }

                            // The destination is read from the order in equipmentOrderList that
                            // this detail belongs to.
                            string destination = Convert.ToString(equipmentOrderList.First(o => o.ID == _equipmentOrderDetailList[i].EquipmentOrderID).Location.LocationName);
                            // The pickup cell uses shipping or pickup data only when a pickup
                            // location record is found for the detail. With no record the cell
                            // shows "-" even if IsShippingAddress is set.
                            CustomerPickupLocation _customerPickupLocation =
                                new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(
                                    Convert.ToInt64(_equipmentOrderDetailList[i].PickupLocationID));
                            StringBuilder pickupLocationAndShippingAddress = new StringBuilder();
                            if (_customerPickupLocation != null)
                            {
                                // Shipping format is Address1, optional Address2, City, State and
                                // Zip, then optional delivery notes. Each part is HTML-encoded and
                                // separated by ", ".
                                if (_equipmentOrderDetailList[i].IsShippingAddress)
                                {
                                    // A null ShipStateID converts to 0 before the state lookup.
                                    State _state = new StateEntity().GetStateByID(Convert.ToInt32(_equipmentOrderDetailList[i].ShipStateID));
                                    pickupLocationAndShippingAddress.Append(WebUtility.HtmlEncode(_equipmentOrderDetailList[i].ShipAddress1) + ", ");
                                    if (!string.IsNullOrEmpty(_equipmentOrderDetailList[i].ShipAddress2))
                                    {
                                        pickupLocationAndShippingAddress.Append(WebUtility.HtmlEncode(_equipmentOrderDetailList[i].ShipAddress2) + ", ");
                                    }
                                    pickupLocationAndShippingAddress.Append(WebUtility.HtmlEncode(_equipmentOrderDetailList[i].ShipCity) + ", ");
                                    pickupLocationAndShippingAddress.Append(WebUtility.HtmlEncode(_state.StateName) + ", ");
                                    pickupLocationAndShippingAddress.Append(WebUtility.HtmlEncode(_equipmentOrderDetailList[i].ShipZip));
                                    if (!string.IsNullOrEmpty(_equipmentOrderDetailList[i].ShipDeliveryNotes))
                                    {
                                        pickupLocationAndShippingAddress.Append(", " + WebUtility.HtmlEncode(_equipmentOrderDetailList[i].ShipDeliveryNotes));
                                    }
                                }
                                else
                                {
                                    // Without a shipping address, the cell shows the encoded name
                                    // of the pickup location.
                                    pickupLocationAndShippingAddress.Append(WebUtility.HtmlEncode(_customerPickupLocation.CustomerPickupLocationName));
                                }
                            }
                            else
                            {
                                pickupLocationAndShippingAddress.Append("-");
                            }

                            // The accessory cell shows the type name only when AccessoryTypeID is
                            // set and positive, otherwise "-".
                            string accesoryTypeName = string.Empty;
                            if (_equipmentOrderDetailList[i].AccessoryTypeID != null &&
                                _equipmentOrderDetailList[i].AccessoryTypeID > 0)
                            {
                                accesoryTypeName = _equipmentOrderDetailList[i].AccessoryType.AccessoryTypeName;
                            }
                            else
                            {
                                accesoryTypeName = "-";
                            }

                            string orderArrivalDate = string.Empty;
                            string orderDepartureDate = string.Empty;

                            //Added to LANVOLIO order confirmation Email
                            if (!string.IsNullOrEmpty(Convert.ToString(_equipmentOrderDetailList[i].ArrivalDate)))
                            {
                                orderArrivalDate = _equipmentOrderDetailList[i].ArrivalDate.ToString("MM-dd-yy hh:mm tt");
                            }

                            if (!string.IsNullOrEmpty(Convert.ToString(_equipmentOrderDetailList[i].DepartureDate)))
                            {
                                orderDepartureDate = _equipmentOrderDetailList[i].DepartureDate.ToString("MM-dd-yy hh:mm tt");
                            }

                            // Each row holds nine cells, matching the nine header columns built
                            // after the loop: occupant, device, accessory, destination, pickup,
                            // arrival date, arrival time, departure date and departure time.
                            _sbOrderItemsDetail.Append("<tr style='font-size: 12px'>");
                            // The ##content## token in these cell templates is replaced once per
                            // cell. The second template adds white-space:nowrap and is used only
                            // for the arrival date and time cells.
                            string customTDHTMLcontent = "<td style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>" + "##content## </td>";
                            string customTDHTMLcontent2 = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>" + "##content## </td>";



                            // A positive OccupantID fetches the name again, using the customer's
                            // ID and the reloaded operator's ID. Otherwise the name found above is
                            // used, trimmed.
                            if (_equipmentOrderDetailList[i].OccupantID > 0)
                            {
                                string occupant = new OccupantEntity().GetOperatorOccupantName(Convert.ToInt64(equipmentOrderList[0].Customer.ID), _operator.ID, _equipmentOrderDetailList[i].OccupantID);
                                _sbOrderItemsDetail.Append(customTDHTMLcontent.Replace("##content##", WebUtility.HtmlEncode(occupant)));
                            }
                            else
                            {
                                _sbOrderItemsDetail.Append(customTDHTMLcontent.Replace("##content##", WebUtility.HtmlEncode(OccupantName.Trim())));
                            }

                            // The device text is not HTML-encoded because it carries the "<br />"
                            // separators added above.
                            _sbOrderItemsDetail.Append(customTDHTMLcontent.Replace("##content##", deviceCodeAndName.Trim()));
                            _sbOrderItemsDetail.Append(customTDHTMLcontent.Replace("##content##", accesoryTypeName.Trim()));
                            _sbOrderItemsDetail.Append(customTDHTMLcontent.Replace("##content##", destination.Trim()));
                            _sbOrderItemsDetail.Append(customTDHTMLcontent.Replace("##content##", Convert.ToString(pickupLocationAndShippingAddress).Trim()));
                            _sbOrderItemsDetail.Append(customTDHTMLcontent2.Replace("##content##", orderArrivalDate.Split(' ')[0].Trim()));
                            // Parts one and two are joined back into the time with its designator,
                            // for example "02:30 PM".
                            _sbOrderItemsDetail.Append(customTDHTMLcontent2.Replace("##content##", orderArrivalDate.Split(' ')[1].Trim() + " " + orderArrivalDate.Split(' ')[2].Trim()));
                            _sbOrderItemsDetail.Append(customTDHTMLcontent.Replace("##content##", orderDepartureDate.Split(' ')[0].Trim()));
                            _sbOrderItemsDetail.Append(customTDHTMLcontent.Replace("##content##", orderDepartureDate.Split(' ')[1].Trim() + " " + orderDepartureDate.Split(' ')[2].Trim()));
                            _sbOrderItemsDetail.Append("</tr>");

                            // One attestation is saved per detail row. It is tied to the detail ID
                            // as SubOrderID and to its order, is marked as signed by the payor
                            // now, and has the operator not yet signed.
                            ElectronicAttestation _electronicAttestation = new ElectronicAttestationEntity().Create();
                            _electronicAttestation.SubOrderID = _equipmentOrderDetailList[i].ID;

                            _electronicAttestation.RequestPortal = (int)AttestationRequestPortal.OrderConfirmation;
                            _electronicAttestation.OrderID = _equipmentOrderDetailList[i].EquipmentOrderID;

                            // The payor is always the first order's customer, for rows of every
                            // order in the list.
                            _electronicAttestation.PayorId = Convert.ToInt64(equipmentOrderList[0].CustomerID);
                            _electronicAttestation.PayorSignDate = System.DateTime.Now;
                            _electronicAttestation.PayorStatus = true;
                            // IsPayorOperatorSame is false only for a non-default operator whose
                            // last name does not contain "testopt". Default or test operators
                            // count as the payor.
                            if (!_operator.IsDefault && !_operator.LastName.Contains("testopt"))
                            {
                                _electronicAttestation.IsPayorOperatorSame = false;
                            }
                            else
                            {
                                _electronicAttestation.IsPayorOperatorSame = true;
                            }
                            // Each attestation gets its own token: a new GUID string with
                            // "Operator" appended.
                            Guid _tokenGuid = Guid.NewGuid();
                            string token = _tokenGuid.ToString();
                            _electronicAttestation.OperatorID = _operator.ID;
                            _electronicAttestation.OperatorStatus = false;
                            _electronicAttestation.OperatorToken = token + "Operator";
                            // Saved before the operator email and the training request, both of
                            // which take the attestation's EAID.
                            new ElectronicAttestationEntity().Save(_electronicAttestation);

                            // The operator is emailed only when not default and the lower-cased
                            // last name lacks "testopt".
                            if (!_operator.IsDefault && !_operator.LastName.ToLower().Contains("testopt"))
                            {
                                SendEmailtoOperator(_operator.ID, _equipmentOrderDetailList[i].EquipmentOrderID,
                                    _electronicAttestation.EAID);
                            }

                            // These requests later decide which training documents are attached.
                            // The location comes from the order this detail belongs to.
                            DeviceTrainingAndVideoRequest request = new DeviceTrainingAndVideoRequest();
                            // DeviceTypeID and LocationID vary per row, while CustomerID is always
                            // the first order's customer. The attachment step later de-duplicates
                            // on DeviceTypeID and LocationID.
                            request.DeviceTypeID = _equipmentOrderDetailList[i].DeviceTypeID;
                            request.LocationID = Convert
                                .ToInt64(equipmentOrderList.First(o => o.ID == _equipmentOrderDetailList[i].EquipmentOrderID).PickupLocationID);
                            request.CustomerID = Convert
                                .ToInt64(equipmentOrderList[0].CustomerID);
                            request.OperatorID = _operator.ID;
                            // The default flag and attestation ID travel with the request into the
                            // training lookup.
                            request.IsDefaultOperator = _operator.IsDefault;
                            request.AttestationID = _electronicAttestation.EAID;
                            DeviceTrainings.Add(request);
                        }
                    }

                    // The wrapper table is built after the loop. It holds a header row of nine
                    // columns and the ##OrderItemsDetail## token where the collected rows are
                    // inserted.
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<style>@media (max-width:600px){font-size: 5px !important}</style>");
                    LANVOLIOOrderConfirmationEmail.Append("<p>");
                    LANVOLIOOrderConfirmationEmail.Append("<table border='0' cellspacing='0' cellpadding='0' " +
                                                     "style='font-size:10px;border-collapse: collapse; border-spacing: 0; width: 100%'>");
                    LANVOLIOOrderConfirmationEmail.Append("<tr>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<td valign='top' align='left' style='border-bottom: 1px solid #DDDDDD; border-right: 1px solid #DDDDDD;'>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<table cellspacing='0' cellpadding='0' border='0' style='font-size: 10px;border-collapse: collapse; border-spacing: 0;width:100%'>");
                    LANVOLIOOrderConfirmationEmail.Append("<tr>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    // This header sits over the occupant cell filled in each row.
                    LANVOLIOOrderConfirmationEmail.Append("Operator Name&#13;Occupant Name");
                    LANVOLIOOrderConfirmationEmail.Append("</th>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    LANVOLIOOrderConfirmationEmail.Append("Device Type");
                    LANVOLIOOrderConfirmationEmail.Append("</th>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    LANVOLIOOrderConfirmationEmail.Append("Accessory Type");
                    LANVOLIOOrderConfirmationEmail.Append("</th>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    LANVOLIOOrderConfirmationEmail.Append("Destination");
                    LANVOLIOOrderConfirmationEmail.Append("</th>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    LANVOLIOOrderConfirmationEmail.Append("Pick-up Location");
                    LANVOLIOOrderConfirmationEmail.Append("</th>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                    LANVOLIOOrderConfirmationEmail.Append("Arrival Date");
                    LANVOLIOOrderConfirmationEmail.Append("</th>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    LANVOLIOOrderConfirmationEmail.Append("Arrival Time");
                    LANVOLIOOrderConfirmationEmail.Append("</th>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                    LANVOLIOOrderConfirmationEmail.Append("Departure Date");
                    LANVOLIOOrderConfirmationEmail.Append("</th>");
                    LANVOLIOOrderConfirmationEmail.Append(
                        "<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    LANVOLIOOrderConfirmationEmail.Append("Departure Time");
                    LANVOLIOOrderConfirmationEmail.Append("</th>");
                    LANVOLIOOrderConfirmationEmail.Append("</tr>");
                    // This token inside the builder is replaced with the rows before the table
                    // enters the template.
                    LANVOLIOOrderConfirmationEmail.Append("##OrderItemsDetail##");
                    LANVOLIOOrderConfirmationEmail.Append("</table>");
                    LANVOLIOOrderConfirmationEmail.Append("</td>");
                    LANVOLIOOrderConfirmationEmail.Append("</tr>");
                    LANVOLIOOrderConfirmationEmail.Append("</table>");
                    LANVOLIOOrderConfirmationEmail.Append("</p>");


                    //assign order details
                    LANVOLIOOrderConfirmationEmail.Replace("##OrderItemsDetail##",
                        Convert.ToString(_sbOrderItemsDetail));
                    // ##OrderItemsDetailWithOperator## always receives the table with its header,
                    // even when no rows were built.
                    strHTMLText = strHTMLText.Replace("##OrderItemsDetailWithOperator##",
                        Convert.ToString(LANVOLIOOrderConfirmationEmail));

                    // ##OrderItemsDetail## receives the same table only when at least one row
                    // exists. With no rows it becomes an empty string.
                    strHTMLText = strHTMLText.Replace("##OrderItemsDetail##",
                        string.IsNullOrEmpty(Convert.ToString(_sbOrderItemsDetail)) == true
                            ? ""
                            : Convert.ToString(LANVOLIOOrderConfirmationEmail));

                    //Get Payor with Shipping Address or not 
                    string shippingaddressLabel;
                    string shippingaddressData;

                    // The shipping block is considered when the first customer has any shipping
                    // field, a State1, or an OtherBillState set.
                    if (!string.IsNullOrEmpty(equipmentOrderList[0].Customer.ShipAddress1) ||
                        !string.IsNullOrEmpty(equipmentOrderList[0].Customer.ShipAddress2) ||
                        !string.IsNullOrEmpty(equipmentOrderList[0].Customer.ShipCity) ||
                        !string.IsNullOrEmpty(equipmentOrderList[0].Customer.ShipZip) ||
                        equipmentOrderList[0].Customer.State1 != null ||
                        equipmentOrderList[0].Customer.OtherBillState != null)
                    {
                        // A company order hides the shipping block even when shipping fields are
                        // filled.
                        if (equipmentOrderList[0].IsCompanyOrder == false)
                        {
                            // Each shipping line ends with "<br />" when present and is empty
                            // otherwise, so missing parts leave no blank lines.
                            string shippingaddress1 =
                                string.IsNullOrEmpty(equipmentOrderList[0].Customer.ShipAddress1) == true
                                    ? ""
                                    : WebUtility.HtmlEncode(equipmentOrderList[0].Customer.ShipAddress1) + "<br />";
                            string shippingaddress2 =
                                string.IsNullOrEmpty(equipmentOrderList[0].Customer.ShipAddress2) == true
                                    ? ""
                                    : WebUtility.HtmlEncode(equipmentOrderList[0].Customer.ShipAddress2) + "<br />";
                            string shippingcity = string.IsNullOrEmpty(equipmentOrderList[0].Customer.ShipCity) == true
                                ? ""
                                : WebUtility.HtmlEncode(equipmentOrderList[0].Customer.ShipCity) + "<br />";
                            string shippingzipcode =
                                string.IsNullOrEmpty(equipmentOrderList[0].Customer.ShipZip) == true
                                    ? ""
                                    : WebUtility.HtmlEncode(equipmentOrderList[0].Customer.ShipZip) + "<br />";
                            string shippingcountry =
                                equipmentOrderList[0].Customer.OtherShipCountry == null
                                    ? ""
                                    : WebUtility.HtmlEncode(Convert.ToString(equipmentOrderList[0].Customer.OtherShipCountry)) + "<br />";
                            // The shipping state prefers the State1 name and falls back to the
                            // encoded OtherShipState.
                            string shippingstate = WebUtility.HtmlEncode(Convert.ToString(equipmentOrderList[0].Customer.State1 == null
                                ? ""
                                : equipmentOrderList[0].Customer.State1.StateName));
                            string shippingotherstate = WebUtility.HtmlEncode(Convert.ToString(equipmentOrderList[0].Customer.OtherShipState));
                            string shippingstatefinalvalue = string.Empty;
                            if (!string.IsNullOrEmpty(shippingstate))
                            {
                                shippingstatefinalvalue = shippingstate;
                            }
                            else if (!string.IsNullOrEmpty(shippingotherstate))
                            {
                                shippingstatefinalvalue = shippingotherstate;
                            }


                            // The builder always starts with "<p>", so it is never empty. The test
                            // below catches the empty case by comparing with "<p></p>", which
                            // results when every part is empty.
                            StringBuilder shippingInformation = new StringBuilder();
                            shippingInformation.Append("<p>");
                            shippingInformation.Append(shippingaddress1);
                            shippingInformation.Append(shippingaddress2);
                            shippingInformation.Append(shippingcity);
                            shippingInformation.Append(shippingstatefinalvalue);
                            // "&nbsp;" keeps the state and zip on one line, for example
                            // "Texas&nbsp;75001<br />".
                            shippingInformation.Append(string.IsNullOrEmpty(shippingstatefinalvalue)
                                ? shippingzipcode
                                : "&nbsp;" + shippingzipcode);
                            shippingInformation.Append(shippingcountry);
                            shippingInformation.Append("</p>");

                            if (string.IsNullOrEmpty(Convert.ToString(shippingInformation)) ||
                                Convert.ToString(shippingInformation).ToLower() == "<p></p>")
                            {
                                shippingaddressLabel = "";
                                shippingaddressData = "";
                            }
                            else
                            {
                                // The label is shown only when at least one shipping part has
                                // text.
                                shippingaddressLabel = "<p style='font-weight: bold;'>Shipping Information</p>";
                                shippingaddressData = Convert.ToString(shippingInformation);
                            }
                        }
                        else
                        {
                            shippingaddressLabel = "";
                            shippingaddressData = "";
                        }
                    }
                    else
                    {
                        shippingaddressLabel = "";
                        shippingaddressData = "";
                    }

                    // Both shipping placeholders become empty strings whenever the block is
                    // hidden, so the template shows neither label nor data.
                    strHTMLText = strHTMLText.Replace("##ShippingInformationLabel##", shippingaddressLabel);
                    strHTMLText = strHTMLText.Replace("##ShippingInformationData##", shippingaddressData);


                    // The billing state prefers the State name, then OtherBillState, and is empty
                    // if neither is set.
                    string state = WebUtility.HtmlEncode(Convert.ToString(equipmentOrderList[0].Customer.State == null
                        ? ""
                        : equipmentOrderList[0].Customer.State.StateName));
                    string statename = WebUtility.HtmlEncode(Convert.ToString(equipmentOrderList[0].Customer.OtherBillState));
                    // The country ends with "<br />" when set and is empty otherwise.
                    string country = equipmentOrderList[0].Customer.OtherBillCountry == null
                        ? ""
                        : WebUtility.HtmlEncode(Convert.ToString(equipmentOrderList[0].Customer.OtherBillCountry)) + "<br />";
                    string stateFinalValue = string.Empty;
                    if (!string.IsNullOrEmpty(state))
                    {
                        stateFinalValue = state;
                    }
                    else if (!string.IsNullOrEmpty(statename))
                    {
                        stateFinalValue = statename;
                    }


                    // Each billing line ends with "<br />" when present, so missing parts leave no
                    // blank lines. The zip line is the exception and is handled below.
                    string billingaddress1 = string.IsNullOrEmpty(equipmentOrderList[0].Customer.BillAddress1) == true
                        ? ""
                        : WebUtility.HtmlEncode(equipmentOrderList[0].Customer.BillAddress1) + "<br />";
                    string billingaddress2 = string.IsNullOrEmpty(equipmentOrderList[0].Customer.BillAddress2) == true
                        ? ""
                        : WebUtility.HtmlEncode(equipmentOrderList[0].Customer.BillAddress2) + "<br />";
                    string billingcity = string.IsNullOrEmpty(equipmentOrderList[0].Customer.BillCity) == true
                        ? ""
                        : WebUtility.HtmlEncode(equipmentOrderList[0].Customer.BillCity) + "<br />";
                    string billingstate = stateFinalValue;
                    string billingzipcode = string.IsNullOrEmpty(equipmentOrderList[0].Customer.BillZip) == true
                        ? ""
                        : WebUtility.HtmlEncode(equipmentOrderList[0].Customer.BillZip);
                    // The customer name line is always included, even when both name parts are
                    // empty.
                    string customername = "Customer Name: " + WebUtility.HtmlEncode(equipmentOrderList[0].Customer.FirstName + " " + equipmentOrderList[0].Customer.LastName) + "<br/>";
                    // Zip and country share the zip slot. Zip "Z" with country "C" gives "Z<br
                    // />C<br />", no zip gives "C<br />", and neither gives "".
                    if (string.IsNullOrEmpty(billingzipcode))
                    {
                        billingzipcode = country;
                    }
                    else
                    {
                        billingzipcode = billingzipcode + "<br />" + country;
                    }

                    // The address is encoded both as the mailto target and as the link text. An
                    // empty address leaves the slot blank.
                    string emailaddress = string.IsNullOrEmpty(equipmentOrderList[0].Customer.EmailAddress) == true
                        ? ""
                        : "<br /><a href='mailto:" + WebUtility.HtmlEncode(equipmentOrderList[0].Customer.EmailAddress) + "'>" + WebUtility.HtmlEncode(equipmentOrderList[0].Customer.EmailAddress) + "</a>";

                    strHTMLText = strHTMLText.Replace("##customername##", customername);
                    strHTMLText = strHTMLText.Replace("##billingaddress1##", billingaddress1);
                    strHTMLText = strHTMLText.Replace("##billingaddress2##", billingaddress2);
                    strHTMLText = strHTMLText.Replace("##billingcity##", billingcity);
                    strHTMLText = strHTMLText.Replace("##billingstate##", billingstate);
                    strHTMLText = strHTMLText.Replace("##billingzipcode##", billingzipcode);
                    strHTMLText = strHTMLText.Replace("##emailaddress##", emailaddress);

                    // The total sums CashTotal plus CreditTotal over every order in the list and
                    // is formatted with the current culture.
                    strHTMLText = strHTMLText.Replace("##Total##", Convert.ToString(equipmentOrderList.Sum(x => x.CashTotal + x.CreditTotal)));
                    StringBuilder ccpaymentdetail = new StringBuilder(string.Empty);

                    // Card details come only from the first order. They appear only when that
                    // order has at least one detail with the Cash payment method and an
                    // AuthorizedPaymentProfile.
                    if (equipmentOrderList[0].EquipmentOrderDetails
                            .Where(x => x.PaymentMethodID == (int)PaymentMethod.Cash).Count() > 0)
                    {
                        if (equipmentOrderList[0].AuthorizedPaymentProfile != null)
                        {
                            if (equipmentOrderList[0].AuthorizedPaymentProfile.CardType != null)
                            {
                                ccpaymentdetail.Append("Card Type : " +
                                                       Convert.ToString(equipmentOrderList[0].AuthorizedPaymentProfile
                                                           .CardType.CardTypeName) + "<br/>");
                            }

                            if (equipmentOrderList[0].AuthorizedPaymentProfile.CardLastFourDigit != null)
                            {
                                ccpaymentdetail.Append("Card Number : " +
                                                       Convert.ToString(equipmentOrderList[0].AuthorizedPaymentProfile
                                                           .CardLastFourDigit) + "<br/>");
                            }

                            // Date/time and transaction IDs are added only when the first order is
                            // marked IsCreditBilled.
                            if (equipmentOrderList[0].IsCreditBilled)
                            {
                                if (equipmentOrderList[0].CapturePaymentTransactionDate != null)
                                {
                                    ccpaymentdetail.Append("Date/Time: " +
                                                           Convert.ToString(equipmentOrderList[0]
                                                               .CapturePaymentTransactionDate) + "<br/>");
                                }

                                // The check is on the first order's ID, but the line lists the IDs
                                // of all orders with the trailing comma removed, for example
                                // "T1,,T3" when the second order had none.
                                if (equipmentOrderList[0].CapturePaymentTransactionID != null)
                                {
                                    ccpaymentdetail.Append("Transaction ID: " +
                                                           _TransactionId.ToString()
                                                               .Remove(_TransactionId.ToString().Length -
                                                                       1) + "<br/>");
                                }
                            }
                        }
                    }

                    // With no card details the placeholder becomes an empty string.
                    strHTMLText = strHTMLText.Replace("##ccpayment##", Convert.ToString(ccpaymentdetail));
                    // The logo placeholder is filled with a configured path.
                    strHTMLText = strHTMLText.Replace("##emaillogo##", CommonLogic.GetConfigValue("EmailLogoPath"));

                    // The log gets the fully merged HTML, including the customer's name and
                    // addresses.
                    WriteLog("(OrderInformationEmail) Template Layout HTML : " + strHTMLText);

                    //Send Email to User with addition Email id
                    MailAddress from = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                    // Filled below only when an email address exists.
                    List<byte[]> attachments = new List<byte[]>();

                    // Nothing is sent when the customer has no email address. The saved
                    // attestations, operator emails and log entries above have already happened by
                    // then.
                    if (equipmentOrderList[0].Customer.EmailAddress != null &&
                            equipmentOrderList[0].Customer.EmailAddress != string.Empty)
                    {
                        List<DeviceTrainingAndVideoResponse> deviceTrainingsSelected = new List<DeviceTrainingAndVideoResponse>();
                        // Responses are kept one per DeviceTypeID and LocationID pair, and the
                        // first one wins. Responses for pairs (2, 5), (2, 5) and (3, 5) yield two
                        // PDFs.
                        foreach (var item in new ServicesMapper().GetDeviceTrainingVideoAndDataList(DeviceTrainings))
                        {
                            if (deviceTrainingsSelected.Where(x=>x.DeviceTypeID == item.DeviceTypeID && x.LocationID == item.LocationID).FirstOrDefault() == null)
                            {
                                deviceTrainingsSelected.Add(item);
                                // Each PDF is built for the "Payor" role with the customer's name,
                                // the first order's ID and the current time.
                                content = PDFAttachmentBuffer("Payor", equipmentOrderList[0].Customer.FirstName + " " + equipmentOrderList[0].Customer.LastName, equipmentOrderList[0].ID, System.DateTime.Now, item);
                                attachments.Add(content);
                            }
                        }
                        // Both placeholders are cleared so no token text remains in the mail body.
                        strHTMLText = strHTMLText.Replace("##DeviceTermsAndCondition##", string.Empty);
                        strHTMLText = strHTMLText.Replace("##DeviceRentalAgreement##", string.Empty);
                        WriteLog("(OrderInformationEmail) Sending Mail....");
                        // A fixed order-copy mailbox is passed alongside the customer address to
                        // the send call.
                        MailAddress toAddress = new MailAddress("order-copy@mail.example", "Order Copy");

                        // The customer's display name is first and last name joined by a space.
                        MailAddress AdditionalEmailTo = new MailAddress(equipmentOrderList[0].Customer.EmailAddress,
                            equipmentOrderList[0].Customer.FirstName + " " + equipmentOrderList[0].Customer.LastName);

                        // The subject is the configured mail subject plus a fixed suffix, and the
                        // first order's ID goes with the attachments. Only a true return is
                        // logged, so a false return leaves no log line and raises no exception.
                        if (CommonLogic.SendMailWithMultAttachment(from, AdditionalEmailTo, toAddress, strHTMLText,
                                CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your Order Information",
                                "Order Confirmation Email", attachments, equipmentOrderList[0].ID))
                        {
                            WriteLog("(OrderInformationEmail) Mail Sending successfull to User.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The original exception is logged here with its message and any inner
                    // message. It is then replaced by a generic exception, so the outer catch sees
                    // only that text.
                    Logger.Error("Error at multiline order", ex);
                    WriteLog("(OrderInformationEmail) Error Occured While Sending Order Information Email : " + ex.Message);
                    if (ex.InnerException != null)
                    {
                        WriteLog("(OrderInformationEmail) Error Inner Exception Occured While Sending Order Information Email : " + ex.InnerException.Message);
                    }
                    throw new Exception("There was an error in mail sending");
                }
            }
            catch (Exception outerEx)
            {
                // The generic exception is logged and not rethrown, so the caller continues as if
                // the call had returned.
                Logger.Error("Error at multiline order", outerEx);
            }
        }
    }

}
