/*
 * Builds the HTML order confirmation for an equipment order, then either sends it with an
 * electronic attestation or passes the order to GenericOrderInformationEmail. A template chosen
 * for the order's location, or else a generic one, has its ## placeholders replaced with customer,
 * order, device table, shipping, billing and card data. While it renders one table row per order
 * detail, the loop records whether any row has one of five named power device types. If one does,
 * it saves an attestation record, attaches a PDF for non-company online orders, emails the
 * customer and may notify the operator; otherwise it calls GenericOrderInformationEmail. Failures
 * are logged and do not reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Mail;
using LANVOLIO.Utility;
using LANVOLIO.DAL;
using static LANVOLIO.BAL.ServiceClass.VideoVersioningMapper;

namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {
        #region PROCEDURE : OrderInformationEmail

        /// <summary>
        /// The order needs its Customer, Location and EquipmentOrderDetails loaded and a saved ID,
        /// because detail rows are fetched again by that ID. The method returns nothing and
        /// swallows every exception, so the caller cannot tell whether any mail went out.
        /// </summary>
        public void OrderInformationEmail(EquipmentOrder equipmentOrder)
        {
            // Set on each pass of the detail loop until the first row with an attested device
            // type, so after the loop it holds that row's device type when one exists. The
            // attestation PDF later looks up terms, rental agreement and video for that device
            // type only.
            long DeviceTypeID = 0;
            // This outer try exists to catch the generic exception thrown by the inner catch, plus
            // anything thrown while logging, and to record it against the order ID. Nothing
            // propagates past it.
            try
            {
                WriteLog("----------------------------------- Order Information Email -------------------------------------");
                WriteLog("(OrderInformationEmail) Process Started to send Mail.");
                // Any failure from template lookup to sending lands in the inner catch below.
                // Mails already sent before the failure are not undone.
                try
                {
                    // Holds the HTML template text. Each later step rewrites it by replacing one
                    // placeholder at a time, so it is the single value that ends up as the mail
                    // body.
                    string strMailBodyContent = string.Empty;
                    // Stays null unless the attestation PDF branch builds one. It is passed to the
                    // send call either way.
                    byte[] attachment = null;

                    #region Get Mail Template Content

                    // The location's own template is looked up by location name first. The generic
                    // template for the same code is used only when that result is null or empty.
                    LocationReceiptTemplateEntity locReceiptTemplateE = new LocationReceiptTemplateEntity();

                    strMailBodyContent = locReceiptTemplateE.GetLocationTemplateContent(equipmentOrder.Location.LocationName, TemplateCode.REC_NEW_ORDER);
                    if (string.IsNullOrEmpty(strMailBodyContent))
                    {
                        ReceiptTemplateEntity receiptTemplateE = new ReceiptTemplateEntity();
                        ReceiptTemplate receiptTemplate = receiptTemplateE.GetReceiptTemplateByTemplateCode((int)TemplateCode.REC_NEW_ORDER);

                        if (receiptTemplate != null)
                        {
                            strMailBodyContent = receiptTemplate.TemplateContent;
                        }
                    }

                    #endregion

                    #region Parse Template

                    #region New Parse On User Based
                    // The invoice number shown in the mail is the order ID with a prefix from
                    // GetOrderIDWithPrefix, not the raw ID that fills ##CustomerId##.
                    string strInvoiceNumber = GetOrderIDWithPrefix(equipmentOrder.ID);
                    // Starts as an empty Operator and is replaced on every pass of the detail
                    // loop. After the loop it holds the operator of the last row in sorted order,
                    // and the attestation record and operator notification use that operator.
                    Operator operatorentity = new Operator();
                    // Customer-supplied text is HTML-encoded before it goes into the HTML body.
                    // The two config values below are inserted as they are.
                    strMailBodyContent = strMailBodyContent.Replace("##Customer##", WebUtility.HtmlEncode(equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName));
                    strMailBodyContent = strMailBodyContent.Replace("##Merchant##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));
                    strMailBodyContent = strMailBodyContent.Replace("##InvoiceNumber##", strInvoiceNumber);
                    strMailBodyContent = strMailBodyContent.Replace("##CustomerId##", Convert.ToString(equipmentOrder.CustomerID));
                    strMailBodyContent = strMailBodyContent.Replace("##RewardPoints##", Convert.ToString(equipmentOrder.Customer.RewardsPoint));
                    strMailBodyContent = strMailBodyContent.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));
                    #endregion
                    #endregion

                    #region Deivice Details

                    // The rows are read from the data layer by order ID. The card block further
                    // down instead filters the order's own EquipmentOrderDetails collection.
                    List<EquipmentOrderDetail> listEquipOrderDetails = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByEquipmentOrderID(equipmentOrder.ID);
                    List<GetDevicePropertyOptionsDetail_Result> listGetDevicePropOption = new List<GetDevicePropertyOptionsDetail_Result>();
                    DevicePropertyOptionsEntity devicePropertyOptionsE = new DevicePropertyOptionsEntity();

                    // True once any row has one of the five device types named at the end of the
                    // loop, and it never resets. When the order has no detail rows, both flags
                    // stay false, so neither the attestation branch nor the generic email runs.
                    bool chckIsPathway = false;
                    bool chckIsPathwayForMail = false;
                    // builderOrderItemDetails collects one table row per detail.
                    // builderOrderDetails wraps those rows in the header table once the loop ends.
                    StringBuilder builderOrderItemDetails = new StringBuilder();
                    StringBuilder builderOrderDetails = new StringBuilder();

                    if (listEquipOrderDetails != null && listEquipOrderDetails.Count > 0)
                    {
                        WriteLog("(OrderInformationEmail) Record Found From EquipmentOrderDetail Table. " + listEquipOrderDetails.Count);
                        // Rows whose IsBonusBillingProfile is true sort first. This order decides
                        // the row order in the table, which row is index 0 for SubOrderID, which
                        // operator is left after the loop and which attested row sets
                        // DeviceTypeID.
                        listEquipOrderDetails = listEquipOrderDetails.OrderByDescending(x => x.IsBonusBillingProfile).ToList();

                        #region Device + Property Details

                        for (int i = 0; i <= listEquipOrderDetails.Count - 1; i++)
                        {
                            // The occupant name is resolved per row from the order's customer plus
                            // that row's operator and occupant IDs. The value is encoded later,
                            // when its cell is written.
                            string strOccupantName = new OccupantEntity().GetOperatorOccupantName(Convert.ToInt64(equipmentOrder.CustomerID), listEquipOrderDetails[i].OperatorID, listEquipOrderDetails[i].OccupantID);
                            // Reloaded on every row. Only the last assignment survives into the
                            // attestation code.
                            operatorentity = new OperatorEntity().GetOperatorByID(listEquipOrderDetails[i].Operator.ID);

                            if (!chckIsPathway)
                                DeviceTypeID = listEquipOrderDetails[i].DeviceTypeID;
                            // The device cell starts as the device type name. Each option below
                            // with a non-null, non-zero ID appends a line break and the name of
                            // its first property row. For example, a joystick option named "Left
                            // Hand" adds "<br />Left ", and a hand controller named "Right Hand
                            // Side" adds "<br />Right ".
                            string strDeviceWithProperty = Convert.ToString(listEquipOrderDetails[i].DeviceType.DeviceTypeName);
                            // Null and zero both mean the row has no chairpad option, so no lookup
                            // is made.
                            if (listEquipOrderDetails[i].ChairpadID != null)
                            {
                                if (listEquipOrderDetails[i].ChairpadID != 0)
                                {
                                    devicePropertyOptionsE = new DevicePropertyOptionsEntity();
                                    listGetDevicePropOption = devicePropertyOptionsE.GetDevicePropertyOptionsDetail(Convert.ToInt32(listEquipOrderDetails[i].ChairpadID)).ToList();
                                    strDeviceWithProperty = strDeviceWithProperty + "<br />" + listGetDevicePropOption.FirstOrDefault().DevicePropertyName;
                                }
                            }

                            // The joystick name has "Hand" removed, which leaves only the side
                            // before it in the cell.
                            if (listEquipOrderDetails[i].JoystickID != null)
                            {
                                if (listEquipOrderDetails[i].JoystickID != 0)
                                {
                                    devicePropertyOptionsE = new DevicePropertyOptionsEntity();
                                    listGetDevicePropOption = devicePropertyOptionsE.GetDevicePropertyOptionsDetail(Convert.ToInt32(listEquipOrderDetails[i].JoystickID)).ToList();
                                    strDeviceWithProperty = strDeviceWithProperty + "<br />" + listGetDevicePropOption.FirstOrDefault().DevicePropertyName.Replace("Hand", "");
                                }
                            }

                            // For hand controllers the whole phrase "Hand Side" is removed
                            // instead.
                            if (listEquipOrderDetails[i].HandControllerID != null)
                            {
                                if (listEquipOrderDetails[i].HandControllerID != 0)
                                {
                                    devicePropertyOptionsE = new DevicePropertyOptionsEntity();
                                    listGetDevicePropOption = devicePropertyOptionsE.GetDevicePropertyOptionsDetail(Convert.ToInt32(listEquipOrderDetails[i].HandControllerID)).ToList();
                                    strDeviceWithProperty = strDeviceWithProperty + "<br />" + listGetDevicePropOption.FirstOrDefault().DevicePropertyName.Replace("Hand Side", "");
                                }
                            }

                            // The wheelchair size name is appended unchanged, like the chairpad.
                            if (listEquipOrderDetails[i].WheelchairSizeID != null)
                            {
                                if (listEquipOrderDetails[i].WheelchairSizeID != 0)
                                {
                                    devicePropertyOptionsE = new DevicePropertyOptionsEntity();
                                    listGetDevicePropOption = devicePropertyOptionsE.GetDevicePropertyOptionsDetail(Convert.ToInt32(listEquipOrderDetails[i].WheelchairSizeID)).ToList();
                                    strDeviceWithProperty = strDeviceWithProperty + "<br />" + listGetDevicePropOption.FirstOrDefault().DevicePropertyName;
                                }
                            }

                            #endregion Device + Property Details

                            #region Common Details

                            // The order's location name is the same for every row and fills the
                            // Destination column.
                            string strLocationName = Convert.ToString(equipmentOrder.Location.LocationName);

                            // The pickup location ID is converted with Convert.ToInt64, so a null
                            // ID is looked up as 0.
                            LANVOLIO.DAL.CustomerPickupLocation objCustomerLoctype = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(listEquipOrderDetails[i].PickupLocationID));
                            StringBuilder StrCustomerLocation = new StringBuilder();
                            // When no pickup record is found, the cell shows "-". When a record
                            // exists, the row's IsShippingAddress flag chooses between that row's
                            // shipping address and the pickup location's name.
                            if (objCustomerLoctype != null)
                            {
                                if (listEquipOrderDetails[i].IsShippingAddress == true)
                                {
                                    // The state name comes from the row's ShipStateID, converted
                                    // with Convert.ToInt32 before the lookup.
                                    LANVOLIO.DAL.State state = new StateEntity().GetStateByID(Convert.ToInt32(listEquipOrderDetails[i].ShipStateID));

                                    StrCustomerLocation.Append(WebUtility.HtmlEncode(listEquipOrderDetails[i].ShipAddress1) + ", ");
                                    if (!string.IsNullOrEmpty(listEquipOrderDetails[i].ShipAddress2))
                                    {
                                        StrCustomerLocation.Append(WebUtility.HtmlEncode(listEquipOrderDetails[i].ShipAddress2) + ", ");
                                    }

                                    StrCustomerLocation.Append(WebUtility.HtmlEncode(listEquipOrderDetails[i].ShipCity) + ", ");
                                    StrCustomerLocation.Append(WebUtility.HtmlEncode(state.StateName) + ", ");
                                    StrCustomerLocation.Append(WebUtility.HtmlEncode(listEquipOrderDetails[i].ShipZip));

                                    if (!string.IsNullOrEmpty(listEquipOrderDetails[i].ShipDeliveryNotes))
                                    {
                                        StrCustomerLocation.Append(", " + WebUtility.HtmlEncode(listEquipOrderDetails[i].ShipDeliveryNotes));
                                    }
                                }
                                else
                                    StrCustomerLocation.Append(WebUtility.HtmlEncode(objCustomerLoctype.CustomerPickupLocationName));
                            }
                            else
                            {
                                StrCustomerLocation.Append("-");
                            }

                            string strAccessoryType = string.Empty;
                            // A row shows the accessory type name only when its AccessoryTypeID is
                            // set and positive, and "-" otherwise.
                            if (listEquipOrderDetails[i].AccessoryTypeID != null && listEquipOrderDetails[i].AccessoryTypeID > 0)
                            {
                                strAccessoryType = listEquipOrderDetails[i].AccessoryType.AccessoryTypeName;
                            }
                            else
                            {
                                strAccessoryType = "-";
                            }
                            // This format yields three space-separated parts: date, clock time and
                            // AM/PM designator. The cells below split on spaces, so part 0 becomes
                            // the date column and parts 1 and 2 rejoin as a time such as "09:30
                            // PM".
                            var arrivaldate = (listEquipOrderDetails[i].ArrivalDate == null) ? "" : listEquipOrderDetails[i].ArrivalDate.ToString("MM-dd-yy hh:mm tt");
                            var departuredate = (listEquipOrderDetails[i].DepartureDate == null) ? "" : listEquipOrderDetails[i].DepartureDate.ToString("MM-dd-yy hh:mm tt");

                            // The two cell templates differ only in white-space:nowrap. The
                            // arrival date and time cells use the nowrap one so they do not wrap,
                            // and the departure cells use the plain one.
                            builderOrderItemDetails.Append("<tr style='font-size: 12px'>");
                            string templateContent = "<td style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";
                            string templateContentWithoutStyle = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";

                            // Cells must be appended in the same order as the header columns built
                            // below: occupant, device, accessory, destination, pick-up location,
                            // then the arrival and departure date and time pairs. The device cell
                            // is left unencoded because it carries its own <br /> tags.
                            builderOrderItemDetails.Append(templateContent.Replace("##content##", WebUtility.HtmlEncode(strOccupantName.Trim())));
                            builderOrderItemDetails.Append(templateContent.Replace("##content##", strDeviceWithProperty.Trim()));
                            builderOrderItemDetails.Append(templateContent.Replace("##content##", strAccessoryType.Trim()));
                            builderOrderItemDetails.Append(templateContent.Replace("##content##", strLocationName.Trim()));
                            builderOrderItemDetails.Append(templateContent.Replace("##content##", Convert.ToString(StrCustomerLocation).Trim()));

                            builderOrderItemDetails.Append(templateContentWithoutStyle.Replace("##content##", arrivaldate.Split(' ')[0].Trim()));
                            builderOrderItemDetails.Append(templateContentWithoutStyle.Replace("##content##", arrivaldate.Split(' ')[1].Trim() + " " + arrivaldate.Split(' ')[2].Trim()));

                            builderOrderItemDetails.Append(templateContent.Replace("##content##", departuredate.Split(' ')[0].Trim()));
                            builderOrderItemDetails.Append(templateContent.Replace("##content##", departuredate.Split(' ')[1].Trim() + " " + departuredate.Split(' ')[2].Trim()));

                            builderOrderItemDetails.Append("</tr>");

                            #endregion Common Details
                            // Names are compared in lower case, so capitalisation in the data does
                            // not matter. Once a row matches, the flag stays true for the rest of
                            // the loop, and DeviceTypeID stops changing after that row.
                            if (listEquipOrderDetails[i].DeviceType.DeviceTypeName.ToLower() == "bariatric scooter" ||
                             listEquipOrderDetails[i].DeviceType.DeviceTypeName.ToLower() == "portable travel scooter" ||
                            listEquipOrderDetails[i].DeviceType.DeviceTypeName.ToLower() == "standard power wheelchair" ||
                             listEquipOrderDetails[i].DeviceType.DeviceTypeName.ToLower() == "standard scooter" ||
                             listEquipOrderDetails[i].DeviceType.DeviceTypeName.ToLower() == "bariatric power wheelchair")
                            {
                                chckIsPathway = true;
                            }
                        }
                        // Only orders with no matching row get the generic email below. This runs
                        // only when detail rows were found, so an order with no rows gets neither
                        // path.
                        chckIsPathwayForMail = chckIsPathway == true ? false : true;

                        #region New Device Details Columns Formation

                        // Every pass of the loop appends a <tr>, so this is true whenever at least
                        // one detail row was processed.
                        if (!string.IsNullOrEmpty(Convert.ToString(builderOrderItemDetails)))
                        {
                            #region Device Details With Occupant Info
                            // Builds the outer table and header row, leaves a ##OrderItemsDetail##
                            // marker where the data rows belong, and swaps the marker for the rows
                            // at the end of this block.
                            builderOrderDetails.Append("<style>@media (max-width:600px){font-size: 5px !important}</style>");
                            builderOrderDetails.Append("<p>");
                            builderOrderDetails.Append("<table border='0' cellspacing='0' cellpadding='0' style='font-size:10px;border-collapse: collapse; border-spacing: 0; width: 100%'>");
                            builderOrderDetails.Append("<tr>");
                            builderOrderDetails.Append("<td valign='top' align='left' style='border-bottom: 1px solid #DDDDDD; border-right: 1px solid #DDDDDD;'>");
                            builderOrderDetails.Append("<table cellspacing='0' cellpadding='0' border='0' style='font-size: 10px;border-collapse: collapse; border-spacing: 0;width:100%'>");
                            builderOrderDetails.Append("<tr>");
                            builderOrderDetails.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                            // The &#13; entity puts a carriage return between the two header
                            // labels in the first column.
                            builderOrderDetails.Append("Operator Name&#13;Occupant Name");
                            builderOrderDetails.Append("</th>");
                            builderOrderDetails.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                            builderOrderDetails.Append("Device Type");
                            builderOrderDetails.Append("</th>");
                            builderOrderDetails.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                            builderOrderDetails.Append("Accessory Type");
                            builderOrderDetails.Append("</th>");
                            builderOrderDetails.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                            builderOrderDetails.Append("Destination");
                            builderOrderDetails.Append("</th>");
                            builderOrderDetails.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                            builderOrderDetails.Append("Pick-up Location");
                            builderOrderDetails.Append("</th>");
                            builderOrderDetails.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                            builderOrderDetails.Append("Arrival Date");
                            builderOrderDetails.Append("</th>");
                            builderOrderDetails.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                            builderOrderDetails.Append("Arrival Time");
                            builderOrderDetails.Append("</th>");
                            builderOrderDetails.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                            builderOrderDetails.Append("Departure Date");
                            builderOrderDetails.Append("</th>");
                            builderOrderDetails.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                            builderOrderDetails.Append("Departure Time");
                            builderOrderDetails.Append("</th>");
                            builderOrderDetails.Append("</tr>");
                            // This marker text matches one of the mail template's placeholders. It
                            // has to be replaced at the end of this block, before the table enters
                            // the body, or the marker would be left inside the body and hit again
                            // by the second Replace further down.
                            builderOrderDetails.Append("##OrderItemsDetail##");
                            builderOrderDetails.Append("</table>");
                            builderOrderDetails.Append("</td>");
                            builderOrderDetails.Append("</tr>");
                            builderOrderDetails.Append("</table>");
                            builderOrderDetails.Append("</p>");
                            #endregion

                            // Replacing in the builder puts every data row under the header in one
                            // step.
                            builderOrderDetails.Replace("##OrderItemsDetail##", Convert.ToString(builderOrderItemDetails));
                        }

                        #endregion New Device Details Columns Formation
                    }

                    // A template may use either placeholder, and both receive the same table. When
                    // there are no rows, both become empty, because the wrapper builder was never
                    // filled.
                    strMailBodyContent = strMailBodyContent.Replace("##OrderItemsDetailWithOperator##", Convert.ToString(builderOrderDetails));
                    strMailBodyContent = strMailBodyContent.Replace("##OrderItemsDetail##", (string.IsNullOrEmpty(Convert.ToString(builderOrderItemDetails))) ? "" : Convert.ToString(builderOrderDetails));

                    #region Shipping Adress Replacing Condition

                    // The customer shipping block is shown only for orders whose IsCompanyOrder is
                    // false and where at least one of the listed customer fields is set. A null
                    // IsCompanyOrder does not compare equal to false, so it hides the block here,
                    // unlike the GetValueOrDefault checks further down.
                    if (
                        (!string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress1) ||
                        !string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress2) ||
                        !string.IsNullOrEmpty(equipmentOrder.Customer.ShipCity) ||
                        !string.IsNullOrEmpty(equipmentOrder.Customer.ShipZip) ||
                        equipmentOrder.Customer.State1 != null ||
                        equipmentOrder.Customer.OtherBillState != null) && equipmentOrder.IsCompanyOrder == false
                    )
                    {
                        // Each non-empty part is encoded and followed by <br />, and empty parts
                        // drop out entirely, so blank lines never appear.
                        string strOtrBillAddressLine1 = (String.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress1)) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.ShipAddress1) + "<br />";
                        string strOtrBillAddressLine2 = (String.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress2)) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.ShipAddress2) + "<br />";
                        string strOtrBillCity = (String.IsNullOrEmpty(equipmentOrder.Customer.ShipCity)) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.ShipCity) + "<br />";
                        string strOtrBillZip = (String.IsNullOrEmpty(equipmentOrder.Customer.ShipZip)) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.ShipZip) + "<br />";
                        string strOtrBillCountry = (equipmentOrder.Customer.OtherShipCountry == null) ? "" : WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherShipCountry)) + "<br />";

                        // The state comes from the State1 name when present, else from
                        // OtherShipState, else it is left empty.
                        string strStateA = WebUtility.HtmlEncode(Convert.ToString((equipmentOrder.Customer.State1 == null) ? "" : equipmentOrder.Customer.State1.StateName));
                        string strStateB = WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherShipState));
                        string strOtrBillState = string.Empty;
                        if (!string.IsNullOrEmpty(strStateA))
                        {
                            strOtrBillState = strStateA;
                        }
                        else if (!string.IsNullOrEmpty(strStateB))
                        {
                            strOtrBillState = strStateB;
                        }

                        StringBuilder strShippingAdress = new StringBuilder();
                        strShippingAdress.Append("<p>");
                        strShippingAdress.Append(strOtrBillAddressLine1);
                        strShippingAdress.Append(strOtrBillAddressLine2);
                        strShippingAdress.Append(strOtrBillCity);
                        strShippingAdress.Append(strOtrBillState);
                        // The state and zip share a line. For example, "CA" and "94110<br />"
                        // become "CA&nbsp;94110<br />". Without a state, the zip follows the city
                        // line directly.
                        strShippingAdress.Append((String.IsNullOrEmpty(strOtrBillState) == true) ? strOtrBillZip : "&nbsp;" + strOtrBillZip);
                        strShippingAdress.Append(strOtrBillCountry);
                        strShippingAdress.Append("</p>");

                        // Because the builder always adds <p> and </p>, an address with every part
                        // empty renders exactly "<p></p>". In that case both shipping placeholders
                        // are cleared rather than showing an empty section.
                        if (string.IsNullOrEmpty(Convert.ToString(strShippingAdress)) || Convert.ToString(strShippingAdress).ToLower() == "<p></p>")
                        {
                            strMailBodyContent = strMailBodyContent.Replace("##ShippingInformationLabel##", "");
                            strMailBodyContent = strMailBodyContent.Replace("##ShippingInformationData##", "");
                        }
                        else
                        {
                            // The bold label is added only when there is address text to follow
                            // it.
                            strMailBodyContent = strMailBodyContent.Replace("##ShippingInformationLabel##", "<p style='font-weight: bold;'>Shipping Information</p>");
                            strMailBodyContent = strMailBodyContent.Replace("##ShippingInformationData##", Convert.ToString(strShippingAdress));

                        }
                    }
                    else
                    {
                        strMailBodyContent = strMailBodyContent.Replace("##ShippingInformationLabel##", "");
                        strMailBodyContent = strMailBodyContent.Replace("##ShippingInformationData##", "");
                    }

                    #endregion

                    #region Billing Adress Parsing

                    // The billing state uses the same order as shipping: the State name first,
                    // then OtherBillState text, then empty.
                    string strBillStateA = WebUtility.HtmlEncode(Convert.ToString((equipmentOrder.Customer.State == null) ? "" : equipmentOrder.Customer.State.StateName));
                    string strBillStateB = WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherBillState));
                    string strOtherBillCountry = (equipmentOrder.Customer.OtherBillCountry == null) ? "" : WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherBillCountry)) + "<br />";

                    string strBillState = string.Empty;

                    if (!string.IsNullOrEmpty(strBillStateA))
                    {
                        strBillState = strBillStateA;
                    }
                    else if (!string.IsNullOrEmpty(strBillStateB))
                    {
                        strBillState = strBillStateB;
                    }

                    // Unlike the other billing lines, the zip gets no trailing <br /> here,
                    // because it is joined with the country below.
                    string strBillAddressLine1 = (String.IsNullOrEmpty(equipmentOrder.Customer.BillAddress1)) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.BillAddress1) + "<br />";
                    string strBillAddressLine2 = (String.IsNullOrEmpty(equipmentOrder.Customer.BillAddress2)) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.BillAddress2) + "<br />";
                    string strBillCity = (String.IsNullOrEmpty(equipmentOrder.Customer.BillCity)) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.BillCity) + "<br />";
                    string strBillZip = (String.IsNullOrEmpty(equipmentOrder.Customer.BillZip)) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.BillZip);
                    // The ##customername## value carries its own "Customer Name:" label and line
                    // break, so the template does not supply them.
                    string strCustomername = "Customer Name: " + WebUtility.HtmlEncode(equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName) + "<br/>";

                    // For example, zip "62701" with country "USA" gives "62701<br />USA<br />".
                    // With no zip, only the country line remains, and with neither the value is
                    // empty.
                    if (String.IsNullOrEmpty(strBillZip))
                    {
                        strBillZip = strOtherBillCountry;
                    }
                    else
                    {
                        strBillZip = strBillZip + "<br />" + strOtherBillCountry;
                    }

                    #endregion

                    #region Email Adress Parsing

                    // With an address present, this yields a line break followed by an encoded
                    // mailto link showing the address. Without one it is empty, so the template
                    // loses the whole line.
                    string strEmail = string.IsNullOrEmpty(equipmentOrder.Customer.EmailAddress) ? "" : "<br /><a href='mailto:" + WebUtility.HtmlEncode(equipmentOrder.Customer.EmailAddress) + "'>" + WebUtility.HtmlEncode(equipmentOrder.Customer.EmailAddress) + "</a>";

                    #endregion

                    #region Replacing Adress Details

                    strMailBodyContent = strMailBodyContent.Replace("##customername##", strCustomername);
                    strMailBodyContent = strMailBodyContent.Replace("##billingaddress1##", strBillAddressLine1);
                    strMailBodyContent = strMailBodyContent.Replace("##billingaddress2##", strBillAddressLine2);
                    strMailBodyContent = strMailBodyContent.Replace("##billingcity##", strBillCity);
                    strMailBodyContent = strMailBodyContent.Replace("##billingstate##", strBillState);
                    strMailBodyContent = strMailBodyContent.Replace("##billingzipcode##", strBillZip);
                    strMailBodyContent = strMailBodyContent.Replace("##emailaddress##", strEmail);
                    // The total is the sum of CashTotal and CreditTotal, formatted by
                    // Convert.ToString without any currency symbol.
                    strMailBodyContent = strMailBodyContent.Replace("##Total##", Convert.ToString(equipmentOrder.CashTotal + equipmentOrder.CreditTotal));
                    #endregion

                    #region CC Details
                    var strCC = new StringBuilder(string.Empty);
                    // Card lines appear only when some detail in the order's collection has
                    // payment method ID 1 and an authorized payment profile exists. The capture
                    // date and transaction ID are added only when IsCreditBilled is set, and each
                    // line is skipped when its value is null.
                    if (equipmentOrder.EquipmentOrderDetails.Where(x => x.PaymentMethodID == 1).Count() > 0 && equipmentOrder.AuthorizedPaymentProfile != null)
                    {
                        if (equipmentOrder.AuthorizedPaymentProfile.CardType != null)
                        {
                            strCC.Append("Card Type : " + Convert.ToString(equipmentOrder.AuthorizedPaymentProfile.CardType.CardTypeName) + "<br/>");
                        }
                        if (equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit != null)
                        {
                            strCC.Append("Card Number : " + Convert.ToString(equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit) + "<br/>");
                        }

                        if (equipmentOrder.IsCreditBilled)
                        {
                            if (equipmentOrder.CapturePaymentTransactionDate != null)
                            {
                                strCC.Append("Date/Time: " + Convert.ToString(equipmentOrder.CapturePaymentTransactionDate) + "<br/>");
                            }
                            if (equipmentOrder.CapturePaymentTransactionID != null)
                            {
                                strCC.Append("Transaction ID: " + Convert.ToString(equipmentOrder.CapturePaymentTransactionID) + "<br/>");
                            }
                        }
                    }

                    // With no qualifying payment, the builder is empty and the placeholder is
                    // removed.
                    strMailBodyContent = strMailBodyContent.Replace("##ccpayment##", Convert.ToString(strCC));

                    // The logo placeholder is filled with the configured path text as it stands.
                    strMailBodyContent = strMailBodyContent.Replace("##emaillogo##", CommonLogic.GetConfigValue("EmailLogoPath"));
                    #endregion

                    // The complete rendered body, including customer details, is written to the
                    // log before sending.
                    WriteLog("(OrderInformationEmail) Template Layout HTML : " + strMailBodyContent);
                    // This configured sender is passed as the first address to
                    // SendMailWithAttachment, ahead of a second, fixed address.
                    MailAddress fromEmail = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));

                    //Below Code is only for New Attestations PDF
                    if (chckIsPathway)
                    {
                        #region Attestations Changes Code PDF
                        // The record ties the order to its first sorted detail row and to the
                        // operator left over from the loop. The payor side is marked as signed
                        // now, while the operator side stays unsigned with a token.
                        ElectronicAttestationEntity ElectronicAttestationE = new ElectronicAttestationEntity();
                        LANVOLIO.DAL.ElectronicAttestation electronicAttestation = ElectronicAttestationE.Create();

                        // Index 0 is safe here only because this branch runs after at least one
                        // row matched in the loop.
                        electronicAttestation.SubOrderID = listEquipOrderDetails[0].ID;
                        electronicAttestation.RequestPortal = 1;
                        electronicAttestation.OrderID = equipmentOrder.ID;
                        electronicAttestation.PayorId = Convert.ToInt64(equipmentOrder.CustomerID);
                        electronicAttestation.PayorSignDate = DateTime.Now;
                        electronicAttestation.PayorStatus = true;
                        // Payor and operator count as the same person when the operator is the
                        // default one or its last name contains "testopt". The match here is
                        // case-sensitive, while the notification check below lowercases the name
                        // first.
                        if (!(operatorentity.IsDefault || operatorentity.LastName.Contains("testopt")))
                        {
                            electronicAttestation.IsPayorOperatorSame = false;
                        }
                        else
                        {
                            electronicAttestation.IsPayorOperatorSame = true;
                        }

                        // A new GUID per call, suffixed with "Operator", becomes the operator's
                        // token on the attestation.
                        Guid guid = Guid.NewGuid();
                        string token = guid.ToString();

                        electronicAttestation.OperatorID = operatorentity.ID;
                        electronicAttestation.OperatorStatus = false;
                        electronicAttestation.OperatorToken = token + "Operator";

                        // Saved before the PDF and emails are built. The EAID passed to
                        // SendEmailtoOperator is read from this saved record.
                        new ElectronicAttestationEntity().Save(electronicAttestation);

                        // The PDF is built only for orders that are not company orders and were
                        // ordered online. GetValueOrDefault treats null in either flag as false.
                        if (!equipmentOrder.IsCompanyOrder.GetValueOrDefault() && equipmentOrder.IsOnlineOrdered.GetValueOrDefault())
                        {
                            // This uses the device type of the first detail row with one of the
                            // five listed device types, whatever type the other rows have.
                            DeviceType deviceType = new DeviceTypeEntity().GetDeviceTypeByID(DeviceTypeID);
                            // The video text has no fallback and may stay empty. Terms and rental
                            // agreement fall back to receipt templates with fixed IDs when the
                            // device type's own text is empty.
                            string strTermsAndCondition = string.Empty;
                            string strRentalAgreement = string.Empty;
                            string _videoContent = string.Empty;

                            if (!string.IsNullOrEmpty(deviceType.VideoText))
                            {
                                _videoContent = deviceType.VideoText;
                            }

                            if (!string.IsNullOrEmpty(deviceType.TermsAndConditionText))
                            {
                                strTermsAndCondition = Convert.ToString(deviceType.TermsAndConditionText);
                            }

                            else
                            {
                                ReceiptTemplateEntity receiptTemplateE = new ReceiptTemplateEntity();
                                strTermsAndCondition = receiptTemplateE.GetReceiptTemplateByID(16).TemplateContent;
                            }
                            if (!string.IsNullOrEmpty(deviceType.RentalAgreementText))
                            {
                                strRentalAgreement = Convert.ToString(deviceType.RentalAgreementText);
                            }
                            else
                            {
                                ReceiptTemplateEntity receiptTemplateE = new ReceiptTemplateEntity();

                                strRentalAgreement = receiptTemplateE.GetReceiptTemplateByID(20).TemplateContent;
                            }

                            // The training video comes from the first mapping for this device type
                            // at the order's location. With no mapping or no matching video, the
                            // URL is null.
                            DeviceVideoMapping videourl = db.DeviceVideoMappings.Where(m => m.DeviceID == DeviceTypeID && m.LocationID == equipmentOrder.Location.ID).FirstOrDefault();

                            VideoMaster video = videourl != null ? db.VideoMasters.Where(m => m.VideoId == videourl.VideoID).FirstOrDefault() : null;

                            DeviceTrainingAndVideoResponse videoandterms = new DeviceTrainingAndVideoResponse();
                            videoandterms.TermsAndConditionText = strTermsAndCondition;
                            videoandterms.RentalAgreementText = strRentalAgreement;
                            // The URL is the configured bucket URL, then the training video
                            // folder, then the video file name, joined by slashes.
                            videoandterms.TrainingVideoURL = video != null ? (CommonLogic.GetConfigValue("AWSS3BucketURL") + "/" + CommonLogic.GetConfigValue("AWSS3DeviceTrainingVideoFolder") + "/" + video.VideoName) : null;
                            videoandterms.TraningVideoText = _videoContent;
                            // The PDF repeats the same-person decision made above, so the document
                            // matches the saved record.
                            videoandterms.IsPayorOperatorSame = electronicAttestation.IsPayorOperatorSame;
                            videoandterms.OperatorName = operatorentity.FirstName + " " + operatorentity.LastName;
                            videoandterms.PayorName = equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName;
                            videoandterms.RentalCompanyName = equipmentOrder.Location.CompanyName;

                            // The PDF is generated for the payor, stamped with the order ID and
                            // the current time. Its bytes become the mail attachment.
                            attachment = PDFAttachment("Payor", equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName, equipmentOrder.ID, DateTime.Now, videoandterms);

                            // Terms and rental agreement travel in the PDF, so their body
                            // placeholders are blanked in this branch.
                            strMailBodyContent = strMailBodyContent.Replace("##DeviceTermsAndCondition##", string.Empty);

                            strMailBodyContent = strMailBodyContent.Replace("##DeviceRentalAgreement##", string.Empty);
                        }
                        #endregion


                        // The customer mail is sent only when an email address is on file. The
                        // attachment is null when the PDF branch above did not run. The send
                        // result only controls the success log line.
                        if (!string.IsNullOrEmpty(equipmentOrder.Customer.EmailAddress))
                        {
                            WriteLog("(OrderInformationEmail) Sending Mail....");
                            MailAddress fromEmail2 = new MailAddress("orders@mailer.example", "Order Desk");
                            MailAddress toEmail1 = new MailAddress(equipmentOrder.Customer.EmailAddress, equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName);
                            if (CommonLogic.SendMailWithAttachment(fromEmail, toEmail1, fromEmail2, strMailBodyContent, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Your Order Information", "Order Confirmation Email", attachment, equipmentOrder.ID, ""))
                            {
                                WriteLog("(OrderInformationEmail) Mail Sending successfull to User.");
                            }
                        }

                        // The operator is notified under the same order conditions as the PDF, but
                        // not when the operator is the default one or a test operator.
                        if (!equipmentOrder.IsCompanyOrder.GetValueOrDefault() && equipmentOrder.IsOnlineOrdered.GetValueOrDefault())
                        {
                            if (!(operatorentity.IsDefault || operatorentity.LastName.ToLower().Contains("testopt")))
                            {
                                SendEmailtoOperator(operatorentity.ID, equipmentOrder.ID, electronicAttestation.EAID);
                            }
                        }
                        // Records the attested order ID in the general logger after both emails.
                        Logger.Info(LoggerMessageType.Info + " :: " + (electronicAttestation.OrderID).ToString());
                    }

                    // Orders with no row of the five device types skip the attestation and
                    // customer mail here and are handed to GenericOrderInformationEmail with the
                    // original order.
                    if (chckIsPathwayForMail)
                    {
                        if (chckIsPathwayForMail)
                        {
                            WriteLog("----------------------------------- Generic Order Email -------------------------------------");
                            WriteLog("(GenericOrderInformationEmail) Sending Mail Generic Order Email to admin.");
                            GenericOrderInformationEmail(equipmentOrder);
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // The message and any inner message go to WriteLog. The new exception carries
                    // only a fixed text, so the original details appear only in this log.
                    WriteLog("(OrderInformationEmail) Error Occured While Sending Order Information Email : " + ex.Message);
                    if (ex.InnerException != null)
                    {
                        WriteLog("(OrderInformationEmail) Error Inner Exception Occured While Sending Order Information Email : " + ex.InnerException.Message);
                    }
                    throw new Exception("There was an error in mail sending");
                }
            }
            catch (Exception ex)
            {
                // This logs the generic exception with the order ID and ends the method normally,
                // so callers continue as if the mail step had finished.
                Logger.Error("OrderId : " + equipmentOrder.ID, ex);
            }
        }
        #endregion
    }
}
