/*
 * Builds and sends the HTML refund confirmation email for one equipment order. A receipt template
 * is chosen first, location-specific with a global fallback. Its ##...## placeholders are then
 * filled in a fixed order: customer and merchant fields, an order-line table, shipping and billing
 * blocks, the total and, for credit refunds, card details. The table lists either credit-paid or
 * non-credit lines, depending on the order's refund flags. The finished body is written to the log
 * and mailed to the customer when an email address is on file. A failure at any step reaches the
 * caller as one generic exception.
 */
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceModel;
using log4net;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Transactions;
using System.Net.Http;
using HiQPdf;

using System.Web.UI;

namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {
        #region "Public Methods"

        /// <summary>
        /// This function sends equipment order refund email
        /// </summary>
        /// <param name="equipmentOrder">LANVOLIO.DAL.EquipmentOrder</param>
        public void GenericOrderRefundEmail(LANVOLIO.DAL.EquipmentOrder equipmentOrder)
        {
            // The lookups, the placeholder filling and the send all sit inside this try. The catch
            // at the end throws a new exception with a fixed message, so the original exception
            // type, message and stack trace do not reach the caller.
            try
            {
                // The text starts empty. If neither template lookup yields content, it stays
                // empty, and every Replace below returns an empty string, so the logged and mailed
                // body is empty too.
                string receiptTemplateText = string.Empty;
                #region Template

                LocationReceiptTemplateEntity locationReceoptTemplateEntity = new LocationReceiptTemplateEntity();
                LocationReceiptTemplate locationReceiptTemplate = new LocationReceiptTemplate();
                // The location template is looked up by the order's location name and the
                // GenericRefundOrderConfirmation code. A null or empty result sends control to the
                // global lookup below.
                receiptTemplateText = locationReceoptTemplateEntity.GetLocationTemplateContent(equipmentOrder.Location.LocationName, TemplateCode.GenericRefundOrderConfirmation);
                if (string.IsNullOrEmpty(receiptTemplateText))
                {
                    ReceiptTemplateEntity receiptTemplateEntity = new ReceiptTemplateEntity();
                    // The global template is requested by the RefundOrderConfirmation code, cast
                    // to int. If no template comes back, the text stays empty.
                    ReceiptTemplate receiptTemplate = receiptTemplateEntity.GetReceiptTemplateByTemplateCode((int)TemplateCode.RefundOrderConfirmation);
                    if (receiptTemplate != null)
                    {
                        receiptTemplateText = receiptTemplate.TemplateContent;
                    }
                }

                // The prefixed order number fills ##InvoiceNumber##, while ##CustomerId## gets the
                // raw numeric customer ID.
                string orderId = GetOrderIDWithPrefix(equipmentOrder.ID);

                // string.Replace is ordinal and case-sensitive and replaces every occurrence, so
                // template placeholders must match these spellings exactly. The first name is
                // HTML-encoded, but the merchant and title values from config are inserted as
                // stored.
                receiptTemplateText = receiptTemplateText.Replace("##Customer##", System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.FirstName));
                receiptTemplateText = receiptTemplateText.Replace("##Merchant##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));
                receiptTemplateText = receiptTemplateText.Replace("##InvoiceNumber##", orderId);
                receiptTemplateText = receiptTemplateText.Replace("##CustomerId##", equipmentOrder.CustomerID.ToString());
                receiptTemplateText = receiptTemplateText.Replace("##RewardPoints##", equipmentOrder.Customer.RewardsPoint.ToString());
                receiptTemplateText = receiptTemplateText.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));




                EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                // The order lines are fetched by order ID here. The card block further down checks
                // the order's own EquipmentOrderDetails collection instead.
                List<EquipmentOrderDetail> equipmentOrderDetailList = equipmentOrderDetailEntity.GetEquipmentOrderDetailByEquipmentOrderID(equipmentOrder.ID);

                bool isoperatorDetailSent = false;
                // eqOrderStrBuilder collects one <tr> per included order line. eqPriceStrBuilder
                // later wraps those rows in a table with a header row.
                StringBuilder eqOrderStrBuilder = new StringBuilder();
                StringBuilder eqPriceStrBuilder = new StringBuilder();
                if (equipmentOrderDetailList != null)
                {
                    // The refund flags decide which lines become rows. With IsRefundCredit set,
                    // only Credit-paid lines are listed; otherwise, with IsRefundCash set, only
                    // lines paid by any other method are listed. The credit test wins when both
                    // flags are true, and no rows are built when neither is. Example: lines paid
                    // Credit, Cash, Credit on a credit refund give two rows.
                    for (int i = 0; i < equipmentOrderDetailList.Count; i++)
                    {
                        if (equipmentOrder.IsRefundCredit)
                        {
                            if (equipmentOrderDetailList[i].PaymentMethodID == (int)PaymentMethodCode.Credit)
                            {
                                // PickupLocationID is converted to long for the lookup. When no
                                // pickup record comes back, the cell shows "-" even for a line
                                // with a shipping address, because the address branch sits inside
                                // the non-null check.
                                var PickupLocation = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(equipmentOrderDetailList[i].PickupLocationID));
                                var sbPickupLocation = new StringBuilder();
                                if (PickupLocation != null)
                                {
                                    // For shipping-address lines, the cell is built from the
                                    // line's own Ship* fields rather than from the pickup record,
                                    // as "Address1, Address2, City, StateName, Zip, notes".
                                    // Address2 and the delivery notes are left out when empty, and
                                    // nothing follows the zip unless notes exist.
                                    if (equipmentOrderDetailList[i].IsShippingAddress)
                                    {
                                        StateEntity stateEntity = new StateEntity();
                                        // ShipStateID is converted to int for the state lookup,
                                        // and the returned state's name goes into the address
                                        // text.
                                        State state = stateEntity.GetStateByID(Convert.ToInt32(equipmentOrderDetailList[i].ShipStateID));

                                        sbPickupLocation.Append(equipmentOrderDetailList[i].ShipAddress1 + ", ");
                                        if (!string.IsNullOrEmpty(equipmentOrderDetailList[i].ShipAddress2))
                                        {
                                            sbPickupLocation.Append(equipmentOrderDetailList[i].ShipAddress2 + ", ");
                                        }
                                        sbPickupLocation.Append(equipmentOrderDetailList[i].ShipCity + ", ");
                                        sbPickupLocation.Append(state.StateName + ", ");
                                        sbPickupLocation.Append(equipmentOrderDetailList[i].ShipZip);
                                        if (!string.IsNullOrEmpty(equipmentOrderDetailList[i].ShipDeliveryNotes))
                                        {
                                            sbPickupLocation.Append(", " + equipmentOrderDetailList[i].ShipDeliveryNotes);
                                        }
                                    }
                                    else
                                    {
                                        // For lines without a shipping address, the pickup
                                        // record's name is the whole cell.
                                        sbPickupLocation.Append(PickupLocation.CustomerPickupLocationName);
                                    }
                                }
                                else
                                {
                                    sbPickupLocation.Append("-");
                                }
                                string accessoryType = string.Empty;
                                // The accessory name is shown only when AccessoryTypeID has a
                                // value greater than zero. A null, zero or negative ID shows "-".
                                if (equipmentOrderDetailList[i].AccessoryTypeID != null && equipmentOrderDetailList[i].AccessoryTypeID > 0)
                                {
                                    accessoryType = equipmentOrderDetailList[i].AccessoryType.AccessoryTypeName;
                                }
                                else
                                {
                                    accessoryType = "-";
                                }
                                // Convert.ToString turns a null first or last name into an empty
                                // string, so a missing part leaves only the joining space.
                                var operatorname = Convert.ToString(equipmentOrderDetailList[i].Operator.FirstName) + " " + Convert.ToString(equipmentOrderDetailList[i].Operator.LastName);
                                var devicename = Convert.ToString(equipmentOrderDetailList[i].DeviceType.DeviceTypeName);
                                var destination = Convert.ToString(equipmentOrder.Location.LocationName);
                                // Dates use the pattern "MM-dd-yyyy hh:mm tt", which yields three
                                // space-separated tokens: the date, the 12-hour time and the
                                // current culture's AM/PM designator. The cells below use these
                                // tokens by position.
                                var arrivalDateTimes = string.IsNullOrEmpty(Convert.ToString(equipmentOrderDetailList[i].ArrivalDate)) ? "" : equipmentOrderDetailList[i].ArrivalDate.ToString("MM-dd-yyyy hh:mm tt");
                                var departureDateTimes = string.IsNullOrEmpty(Convert.ToString(equipmentOrderDetailList[i].DepartureDate)) ? "" : equipmentOrderDetailList[i].DepartureDate.ToString("MM-dd-yyyy hh:mm tt");

                                eqOrderStrBuilder.Append("<tr style='font-size: 12px'>");

                                // These are two cell templates whose ##content## marker is filled
                                // for each cell. The date variant adds an explicit 12px font size.
                                // Text values are HTML-encoded before insertion; date and time
                                // pieces are inserted as formatted.
                                string tdstyle = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                                string tdstylefordate = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";
                                // The nine cells are appended in the same order as the nine header
                                // cells built below: operator, device, accessory, destination,
                                // pick-up location, arrival date, arrival time, departure date and
                                // departure time. Adding or moving a column means changing both
                                // places.
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(operatorname)));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(devicename)));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(accessoryType.Trim())));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(destination)));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(sbPickupLocation.ToString())));
                                // Token 0 fills the date column, and tokens 1 and 2 are rejoined
                                // with a space for the time column. So a value ending "02:30 PM"
                                // shows "02:30 PM" under Arrival Time.
                                eqOrderStrBuilder.Append(tdstylefordate.Replace("##content##", (arrivalDateTimes.Split(' '))[0].Trim()));
                                eqOrderStrBuilder.Append(tdstylefordate.Replace("##content##", (arrivalDateTimes.Split(' '))[1].Trim() + " " + (arrivalDateTimes.Split(' '))[2].Trim()));
                                // The departure cells follow the same token split but use the
                                // plain cell template.
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", (departureDateTimes.Split(' '))[0].Trim()));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", (departureDateTimes.Split(' '))[1].Trim() + " " + (departureDateTimes.Split(' '))[2].Trim()));

                                eqOrderStrBuilder.Append("</tr>");

                                if (equipmentOrderDetailList[i].DeviceType.DeviceTypeName.ToLower() == "scooter" || equipmentOrderDetailList[i].DeviceType.DeviceTypeName.ToLower() == "power wheelchair")
                                {
                                    isoperatorDetailSent = true;
                                }
                            }

                        }
                        else if (equipmentOrder.IsRefundCash)
                        {
                            // Cash refunds take every line whose payment method is not Credit.
                            // Apart from this test, the row is built exactly as in the credit
                            // branch, so any change to columns, encoding or formatting must be
                            // repeated in both branches.
                            if (equipmentOrderDetailList[i].PaymentMethodID != (int)PaymentMethodCode.Credit)
                            {
                                // The pickup-location lookup and the "-" fallback work as in the
                                // credit branch.
                                var PickupLocation = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(equipmentOrderDetailList[i].PickupLocationID));
                                var sbPickupLocation = new StringBuilder();
                                if (PickupLocation != null)
                                {
                                    if (equipmentOrderDetailList[i].IsShippingAddress)
                                    {
                                        StateEntity stateEntity = new StateEntity();
                                        State state = stateEntity.GetStateByID(Convert.ToInt32(equipmentOrderDetailList[i].ShipStateID));

                                        sbPickupLocation.Append(equipmentOrderDetailList[i].ShipAddress1 + ", ");
                                        if (!string.IsNullOrEmpty(equipmentOrderDetailList[i].ShipAddress2))
                                        {
                                            sbPickupLocation.Append(equipmentOrderDetailList[i].ShipAddress2 + ", ");
                                        }
                                        sbPickupLocation.Append(equipmentOrderDetailList[i].ShipCity + ", ");
                                        sbPickupLocation.Append(state.StateName + ", ");
                                        sbPickupLocation.Append(equipmentOrderDetailList[i].ShipZip);
                                        if (!string.IsNullOrEmpty(equipmentOrderDetailList[i].ShipDeliveryNotes))
                                        {
                                            sbPickupLocation.Append(", " + equipmentOrderDetailList[i].ShipDeliveryNotes);
                                        }
                                    }
                                    else
                                    {
                                        sbPickupLocation.Append(PickupLocation.CustomerPickupLocationName);
                                    }
                                }
                                else
                                {
                                    sbPickupLocation.Append("-");
                                }
                                string accessoryType = string.Empty;
                                if (equipmentOrderDetailList[i].AccessoryTypeID != null && equipmentOrderDetailList[i].AccessoryTypeID > 0)
                                {
                                    accessoryType = equipmentOrderDetailList[i].AccessoryType.AccessoryTypeName;
                                }
                                else
                                {
                                    accessoryType = "-";
                                }
                                var operatorname = Convert.ToString(equipmentOrderDetailList[i].Operator.FirstName) + " " + Convert.ToString(equipmentOrderDetailList[i].Operator.LastName);
                                var devicename = Convert.ToString(equipmentOrderDetailList[i].DeviceType.DeviceTypeName);
                                var destination = Convert.ToString(equipmentOrder.Location.LocationName);
                                // The dates use the same pattern and token split as in the credit
                                // branch.
                                var arrivalDateTimes = string.IsNullOrEmpty(Convert.ToString(equipmentOrderDetailList[i].ArrivalDate)) ? "" : equipmentOrderDetailList[i].ArrivalDate.ToString("MM-dd-yyyy hh:mm tt");
                                var departureDateTimes = string.IsNullOrEmpty(Convert.ToString(equipmentOrderDetailList[i].DepartureDate)) ? "" : equipmentOrderDetailList[i].DepartureDate.ToString("MM-dd-yyyy hh:mm tt");

                                eqOrderStrBuilder.Append("<tr style='font-size: 12px'>");

                                string tdstyle = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                                string tdstylefordate = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(operatorname)));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(devicename)));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(accessoryType.Trim())));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(destination)));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", System.Net.WebUtility.HtmlEncode(sbPickupLocation.ToString())));
                                eqOrderStrBuilder.Append(tdstylefordate.Replace("##content##", (arrivalDateTimes.Split(' '))[0].Trim()));
                                eqOrderStrBuilder.Append(tdstylefordate.Replace("##content##", (arrivalDateTimes.Split(' '))[1].Trim() + " " + (arrivalDateTimes.Split(' '))[2].Trim()));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", (departureDateTimes.Split(' '))[0].Trim()));
                                eqOrderStrBuilder.Append(tdstyle.Replace("##content##", (departureDateTimes.Split(' '))[1].Trim() + " " + (departureDateTimes.Split(' '))[2].Trim()));

                                eqOrderStrBuilder.Append("</tr>");

                                if (equipmentOrderDetailList[i].DeviceType.DeviceTypeName.ToLower() == "scooter" || equipmentOrderDetailList[i].DeviceType.DeviceTypeName.ToLower() == "power wheelchair")
                                {
                                    isoperatorDetailSent = true;
                                }
                            }

                        }
                    }

                   eqPriceStrBuilder.Append("<style>@media (max-width:600px){font-size: 5px !important}</style>");
                    eqPriceStrBuilder.Append("<p>");

                    // The wrapper table is built whenever the line list is non-null, even if no
                    // line qualified, in which case it holds only the header row.
                    eqPriceStrBuilder.Append("<table border='0' cellspacing='0' cellpadding='0' style='font-size:10px;border-collapse: collapse; border-spacing: 0; width: 100%'>");
                    eqPriceStrBuilder.Append("<tr>");
                    eqPriceStrBuilder.Append("<td valign='top' align='left' style='border-bottom: 1px solid #DDDDDD; border-right: 1px solid #DDDDDD;'>");
                    eqPriceStrBuilder.Append("<table cellspacing='0' cellpadding='0' border='0' style='font-size: 10px;border-collapse: collapse; border-spacing: 0;width:100%'>");
                    eqPriceStrBuilder.Append("<tr>");
                    eqPriceStrBuilder.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    // The first header holds two labels joined by a carriage-return character
                    // reference.
                    eqPriceStrBuilder.Append("Operator Name&#13;Occupant Name");
                    eqPriceStrBuilder.Append("</th>");
                    eqPriceStrBuilder.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    eqPriceStrBuilder.Append("Device Type");
                    eqPriceStrBuilder.Append("</th>");
                    eqPriceStrBuilder.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    eqPriceStrBuilder.Append("Accessory Type");
                    eqPriceStrBuilder.Append("</th>");
                    eqPriceStrBuilder.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    eqPriceStrBuilder.Append("Destination");
                    eqPriceStrBuilder.Append("</th>");
                    eqPriceStrBuilder.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    eqPriceStrBuilder.Append("Pick-up Location");
                    eqPriceStrBuilder.Append("</th>");
                    eqPriceStrBuilder.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                    eqPriceStrBuilder.Append("Arrival Date");
                    eqPriceStrBuilder.Append("</th>");
                    eqPriceStrBuilder.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    eqPriceStrBuilder.Append("Arrival Time");
                    eqPriceStrBuilder.Append("</th>");
                    eqPriceStrBuilder.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                    eqPriceStrBuilder.Append("Departure Date");
                    eqPriceStrBuilder.Append("</th>");
                    eqPriceStrBuilder.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    eqPriceStrBuilder.Append("Departure Time");
                    eqPriceStrBuilder.Append("</th>");
                    eqPriceStrBuilder.Append("</tr>");
                    // This ##OrderItemsDetail## is an internal marker that shares its name with a
                    // template placeholder. It is replaced with the collected rows just below,
                    // before the table reaches the template.
                    eqPriceStrBuilder.Append("##OrderItemsDetail##");
                    eqPriceStrBuilder.Append("</table>");
                    eqPriceStrBuilder.Append("</td>");
                    eqPriceStrBuilder.Append("</tr>");
                    eqPriceStrBuilder.Append("</table>");
                    eqPriceStrBuilder.Append("</p>");
                    // This splice must happen before the template replacements. If the marker were
                    // still present, inserting the table at ##OrderItemsDetailWithOperator## and
                    // then replacing ##OrderItemsDetail## across the template would also fill the
                    // copy inside the inserted table.
                    eqPriceStrBuilder.Replace("##OrderItemsDetail##", Convert.ToString(eqOrderStrBuilder));

                   
                }


                // ##OrderItemsDetailWithOperator## always receives the table, header-only when no
                // row qualified. It becomes empty only when the line list was null.
                receiptTemplateText = receiptTemplateText.Replace("##OrderItemsDetailWithOperator##", Convert.ToString(eqPriceStrBuilder));

                // ##OrderItemsDetail## receives the same table only when at least one row was
                // built; otherwise it is blanked. Example: a credit refund on an order whose lines
                // are all paid in cash leaves this placeholder empty, while the other one still
                // shows a header.
                receiptTemplateText = receiptTemplateText.Replace("##OrderItemsDetail##", string.IsNullOrEmpty(Convert.ToString(eqOrderStrBuilder)) ? "" : Convert.ToString(eqPriceStrBuilder));

                // The shipping section is considered when any of the customer's ship text fields
                // is non-empty or when State1 or OtherBillState is set. A customer with only
                // OtherBillState set enters this branch but reaches the "<p></p>" case below, so
                // no shipping section appears.
                if (!string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress1) || !string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress2) || !string.IsNullOrEmpty(equipmentOrder.Customer.ShipCity) || !string.IsNullOrEmpty(equipmentOrder.Customer.ShipZip) || equipmentOrder.Customer.State1 != null || equipmentOrder.Customer.OtherBillState != null)
                {
                    // Company orders never show shipping information, and both shipping
                    // placeholders are blanked.
                    if (equipmentOrder.IsCompanyOrder == false)
                    {
                        // Each present shipping line is encoded and followed by <br />, so missing
                        // lines leave no blank line.
                        string shipAddress1 = string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress1) ? "" : System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.ShipAddress1) + "<br />";
                        string shipAddress2 = string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress2) ? "" : System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.ShipAddress2) + "<br />";
                        string shipCity = string.IsNullOrEmpty(equipmentOrder.Customer.ShipCity) ? "" : System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.ShipCity) + "<br />";
                        string shipZip = string.IsNullOrEmpty(equipmentOrder.Customer.ShipZip) ? "" : System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.ShipZip) + "<br />";
                        // The country line appears only when OtherShipCountry is non-null.
                        string shipCountry = equipmentOrder.Customer.OtherShipCountry == null ? "" : System.Net.WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherShipCountry)) + "<br />";
                        // The name from State1 takes precedence over the free-text OtherShipState.
                        // If neither has a value, the state slot stays empty.
                        string shipState = System.Net.WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.State1 == null ? "" : equipmentOrder.Customer.State1.StateName));
                        string shipOtherState = System.Net.WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherShipState));
                        string shipStateS = string.Empty;
                        if (!string.IsNullOrEmpty(shipState))
                        {
                            shipStateS = shipState;
                        }
                        else if (!string.IsNullOrEmpty(shipOtherState))
                        {
                            shipStateS = shipOtherState;
                        }


                        StringBuilder ShippingInformationData = new StringBuilder();
                        ShippingInformationData.Append("<p>");
                        ShippingInformationData.Append(shipAddress1);
                        ShippingInformationData.Append(shipAddress2);
                        ShippingInformationData.Append(shipCity);
                        ShippingInformationData.Append(shipStateS);
                        // The zip is separated from the state by a non-breaking space only when a
                        // state is present, giving "Ohio&nbsp;44101<br />". Without a state, the
                        // zip starts its own line.
                        ShippingInformationData.Append(string.IsNullOrEmpty(shipStateS) ? shipZip : "&nbsp;" + shipZip);
                        ShippingInformationData.Append(shipCountry);
                        ShippingInformationData.Append("</p>");

                        // The builder always holds the <p> wrapper, so the null-or-empty test
                        // never holds here. The "<p></p>" comparison is what detects that every
                        // part was empty, in which case the label is dropped along with the data.
                        if (string.IsNullOrEmpty(Convert.ToString(ShippingInformationData)) || Convert.ToString(ShippingInformationData).ToLower() == "<p></p>")
                        {
                            receiptTemplateText = receiptTemplateText.Replace("##ShippingInformationLabel##", "");
                            receiptTemplateText = receiptTemplateText.Replace("##ShippingInformationData##", "");
                        }
                        else
                        {
                            // The bold label is added only when there is shipping data to show
                            // under it.
                            receiptTemplateText = receiptTemplateText.Replace("##ShippingInformationLabel##", "<p style='font-weight: bold;'>Shipping Information</p>");
                            receiptTemplateText = receiptTemplateText.Replace("##ShippingInformationData##", ShippingInformationData.ToString());
                        }
                    }
                    else
                    {
                        receiptTemplateText = receiptTemplateText.Replace("##ShippingInformationLabel##", "");
                        receiptTemplateText = receiptTemplateText.Replace("##ShippingInformationData##", "");
                    }
                }
                else
                {
                    // With no shipping fields at all, both shipping placeholders are removed from
                    // the template.
                    receiptTemplateText = receiptTemplateText.Replace("##ShippingInformationLabel##", "");
                    receiptTemplateText = receiptTemplateText.Replace("##ShippingInformationData##", "");
                }


                // Billing uses Customer.State and OtherBillState with the same precedence as
                // shipping, so the state name wins over the free-text value.
                string billState = System.Net.WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.State == null ? "" : equipmentOrder.Customer.State.StateName));
                string billOtherState = System.Net.WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherBillState));
                string billCountry = equipmentOrder.Customer.OtherBillCountry == null ? "" : System.Net.WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherBillCountry)) + "<br />";
                string billAddressState = string.Empty;
                if (!string.IsNullOrEmpty(billState))
                {
                    billAddressState = billState;
                }
                else if (!string.IsNullOrEmpty(billOtherState))
                {
                    billAddressState = billOtherState;
                }

                // Each billing line is encoded and followed by <br /> only when present. The
                // state, placed at ##billingstate##, gets no break of its own.
                string billAddress1 = string.IsNullOrEmpty(equipmentOrder.Customer.BillAddress1) ? "" : System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.BillAddress1) + "<br />";
                string billAddress2 = string.IsNullOrEmpty(equipmentOrder.Customer.BillAddress2) ? "" : System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.BillAddress2) + "<br />";
                string billCity = string.IsNullOrEmpty(equipmentOrder.Customer.BillCity) ? "" : System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.BillCity) + "<br />";
                string billState1 = billAddressState;
                string billZip = string.IsNullOrEmpty(equipmentOrder.Customer.BillZip) ? "" : System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.BillZip);

                // The country line goes after the zip. With zip "12345" and a country set, the
                // result is "12345<br />Country<br />". With no zip it is just the country line,
                // and with neither value the placeholder becomes empty.
                if (string.IsNullOrEmpty(billZip))
                {
                    billZip = billCountry;
                }
                else
                {
                    billZip = billZip + "<br />" + billCountry;
                }
                // The email address appears as a mailto link preceded by a line break, with the
                // same encoded value in the href and the link text. It is empty when the customer
                // has no address.
                string emailAddress = string.IsNullOrEmpty(equipmentOrder.Customer.EmailAddress) ? "" : "<br /><a href='mailto:" + System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.EmailAddress) + "'>" + System.Net.WebUtility.HtmlEncode(equipmentOrder.Customer.EmailAddress) + "</a>";

                receiptTemplateText = receiptTemplateText.Replace("##billingaddress1##", billAddress1);
                receiptTemplateText = receiptTemplateText.Replace("##billingaddress2##", billAddress2);
                receiptTemplateText = receiptTemplateText.Replace("##billingcity##", billCity);
                receiptTemplateText = receiptTemplateText.Replace("##billingstate##", billState1);
                receiptTemplateText = receiptTemplateText.Replace("##billingzipcode##", billZip);
                receiptTemplateText = receiptTemplateText.Replace("##emailaddress##", emailAddress);

                // ##Total## is CashTotal plus CreditTotal in default ToString formatting,
                // whichever refund flag chose the table rows. Cash 40 and credit 60 show their
                // sum, 100.
                receiptTemplateText = receiptTemplateText.Replace("##Total##", (equipmentOrder.CashTotal + equipmentOrder.CreditTotal).ToString());

                var sbCC = new StringBuilder(string.Empty);
                // Card details are written only when the order has at least one Credit-paid line
                // and IsRefundCredit is set. In every other case, ##ccpayment## is replaced with
                // an empty string.
                if (equipmentOrder.EquipmentOrderDetails.Where(x => x.PaymentMethodID == (int)PaymentMethodCode.Credit).Count() > 0 && equipmentOrder.IsRefundCredit)
                {

                    if (equipmentOrder.AuthorizedPaymentProfile.CardType != null)
                    {
                        // Each card field is appended only when present and ends with <br/>. The
                        // card number shown is CardLastFourDigit.
                        sbCC.Append("Card Type : " + equipmentOrder.AuthorizedPaymentProfile.CardType.CardTypeName.ToString() + "<br/>");
                    }
                    if (equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit != null)
                    {
                        sbCC.Append("Card Number : " + equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit.ToString() + "<br/>");
                    }
                    // The capture date and transaction ID are added only when IsCreditBilled is
                    // set, each only when non-null. The date uses its default ToString format.
                    if (equipmentOrder.IsCreditBilled)
                    {
                        if (equipmentOrder.CapturePaymentTransactionDate != null)
                        {
                            sbCC.Append("Date/Time: " + equipmentOrder.CapturePaymentTransactionDate.ToString() + "<br/>");
                        }
                        if (equipmentOrder.CapturePaymentTransactionID != null)
                        {
                            sbCC.Append("Transaction ID: " + equipmentOrder.CapturePaymentTransactionID.ToString() + "<br/>");
                        }
                    }


                }

                receiptTemplateText = receiptTemplateText.Replace("##ccpayment##", sbCC.ToString());
                // The logo placeholder is filled with a path read from config.
                receiptTemplateText = receiptTemplateText.Replace("##emaillogo##",CommonLogic.GetConfigValue("EmailLogoPath"));
                #endregion -------


                // The whole rendered body, including the customer's name, addresses and email, is
                // written to the log before the send. This happens even when no email is sent
                // afterwards.
                WriteLog("------------ GENERIC ORDER REFUND -----------------");
                WriteLog(receiptTemplateText);

                // The sender address and display name come from config. A value the MailAddress
                // constructor rejects throws, and the catch turns that into the generic exception.
                MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                // Mail is sent only when the customer's address is neither null nor empty.
                // Otherwise, the method returns after logging, without sending and without an
                // error.
                if (equipmentOrder.Customer.EmailAddress != null && equipmentOrder.Customer.EmailAddress != string.Empty)
                {
                    MailAddress toAddress = new MailAddress(equipmentOrder.Customer.EmailAddress, equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName);
                    // The subject is the configured mail subject and the configured refund subject
                    // joined by " – ". A fixed description and the order ID are passed along with
                    // the body.
                    CommonLogic.SendMail(fromAddress, toAddress, null, null,
                                         receiptTemplateText,
                                         CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – " +

                                                    CommonLogic.GetConfigValue("LANVOLIOOrderRefundSubject"),
                                         "Generic Refund Confirmation Email",
                                         equipmentOrder.ID);
                }
            }
            catch (Exception)
            {
                // The replacement exception carries no inner exception, so callers see only this
                // fixed message.
                throw new Exception("There was an error in mail sending for refund information");
            }

        }
        #endregion "Public Methods"
    }
}
