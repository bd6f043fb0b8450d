/*
 * Builds and sends a refund confirmation email for an equipment order, provided the order detail
 * loaded for it carries a ComporID. An HTML template is looked up for the order's location under
 * code 30, with the shared template of the same code as fallback. Its ##...## tokens are then
 * replaced with customer, order, shipping, billing and payment values. Order lines become table
 * rows for whichever refund side applies: payment method 1 lines for a credit refund, other lines
 * for a cash refund, nested inside a header table. The finished HTML is written to the log, mailed
 * when the Compor record has an email address, and any failure is rethrown as one generic
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using LANVOLIO.DAL;
using LANVOLIO.Utility;

namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {       
        /// <summary>
        /// Returns nothing; its only effects are the two log entries and the mail. When the detail
        /// loaded for the order has no ComporID, nothing is logged or sent, because the Compor
        /// record supplies both the customer name and the recipient address.
        /// </summary>
        public void ComporOrderRefundEmail(EquipmentOrder equipmentOrder)
        {
            // Every data load, replacement and the send run inside this try, so any exception from
            // any step ends in the single rethrow at the bottom of the method.
            try
            {
                // Shipping and billing pieces start empty. Each is later set to an encoded value
                // ending in a line break, or left empty so that its token is removed from the
                // email instead of being left in it.
                string strOrderNumber = string.Empty;
                string strShippingAddress1 = string.Empty;
                string strShippingAddress2 = string.Empty;
                string strShippingCity = string.Empty;
                string strShippingZip = string.Empty;
                string strShippingCountry = string.Empty;
                string strShippingState = string.Empty;
                string strAnotherShippingState = string.Empty;

                string strBillingaddress1 = string.Empty;
                string strBillingaddress2 = string.Empty;
                string strBillingCity = string.Empty;
                string strBillingZipCode = string.Empty;
                string strBillingState = string.Empty;

                string strEmailAddress = string.Empty;

                string accountPhone = string.Empty;
                string accountName = string.Empty;

                // A single detail row is loaded here. It supplies the ComporID, the customer ID,
                // the reward points and the customer's shipping fields. The full list of order
                // lines for the table is fetched separately further down.
                EquipmentOrderDetail equipmentOrderDetail = this.GetEquipmentOrderDetailByOrderID(equipmentOrder.ID);
                if(equipmentOrderDetail.ComporID.HasValue)
                {
                    // Convert.ToInt64 unwraps the nullable ID that HasValue has already checked.
                    // The loaded record feeds ##Customer##, the mailto link and the recipient
                    // address.
                    var compor = new ComporEntity().GetComporByID(Convert.ToInt64(equipmentOrderDetail.ComporID));

                    string strCustomerEmailContent = string.Empty;
                    LocationReceiptTemplateEntity locationReceiptTemplatetEntity = new LocationReceiptTemplateEntity();
                    LocationReceiptTemplate locationReceiptTemplate = new LocationReceiptTemplate();
                    // A location-specific template takes precedence. The location is matched by
                    // its name, not by an ID, and the template code passed is 30.
                    strCustomerEmailContent = locationReceiptTemplatetEntity.GetLocationTemplateContent(equipmentOrder.Location.LocationName, (TemplateCode)Convert.ToInt32(30));
                    // Fallback when the location has no template or an empty one: the shared
                    // template with the same code 30 is used. If neither exists, the content stays
                    // null, the first Replace below throws, and the catch turns that into the
                    // generic exception.
                    if (strCustomerEmailContent == null || strCustomerEmailContent.Length == 0)
                    {
                        ReceiptTemplateEntity templateEntity = new ReceiptTemplateEntity();
                        ReceiptTemplate dbTemplateContent = templateEntity.GetReceiptTemplateByTemplateCode(30);
                        if (dbTemplateContent != null)
                        {
                            strCustomerEmailContent = dbTemplateContent.TemplateContent;
                        }
                    }

                    // The prefixed number returned by GetOrderIDWithPrefix fills
                    // ##InvoiceNumber##. The raw order ID is used for the data lookups and is also
                    // passed to SendMail.
                    strOrderNumber = GetOrderIDWithPrefix(equipmentOrder.ID);

                    // Only the customer name is HTML-encoded here. The merchant and title come
                    // from configuration and go in unchanged, and the customer ID and reward
                    // points are inserted through ToString without encoding.
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##Customer##", WebUtility.HtmlEncode(compor.FirstName + " " + compor.LastName));
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##Merchant##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##InvoiceNumber##", strOrderNumber);
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##CustomerId##", equipmentOrderDetail.CustomerID.ToString());
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##RewardPoints##", equipmentOrderDetail.Customer.RewardsPoint.ToString());
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));

                    // The full list of order lines drives the table. When the list is null,
                    // neither the rows nor the table are built, so both order-item tokens below
                    // become empty strings.
                    List<EquipmentOrderDetail> lstEquipmentOrderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByEquipmentOrderID(equipmentOrder.ID);
                    // strOrderItems collects the <tr> rows and strMainTable the header table that
                    // wraps them. Both stay empty when the list is null. The rows alone also stay
                    // empty when no line matches the refund kind.
                    StringBuilder strOrderItems = new StringBuilder();
                    StringBuilder strMainTable = new StringBuilder();
                    if (lstEquipmentOrderDetail != null)
                    {
                        // Lines with IsBonusBillingProfile true come first, because
                        // OrderByDescending on a bool puts true before false. Being a stable sort,
                        // it keeps the loaded order within each group.
                        lstEquipmentOrderDetail = lstEquipmentOrderDetail.OrderByDescending(x => x.IsBonusBillingProfile).ToList();
                        for (int i = 0; i < lstEquipmentOrderDetail.Count; i++)
                        {
                            // The refund kind decides which lines appear. For a credit refund only
                            // payment method 1 lines are rendered. Because the cash branch is an
                            // else-if, a credit refund skips the other lines even when
                            // IsRefundCash is also set.
                            if (equipmentOrder.IsRefundCredit)
                            {
                                if (lstEquipmentOrderDetail[i].PaymentMethodID == 1)
                                {
                                    // If PickupLocationID is null, Convert.ToInt64 passes 0 to the
                                    // lookup. The cell shows the line's shipping address only when
                                    // a pickup record was found and IsShippingAddress is set.
                                    // Otherwise it shows the location's name, or a dash when no
                                    // record was found.
                                    var pickupLocation = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(lstEquipmentOrderDetail[i].PickupLocationID));
                                    StringBuilder sbpickupLocation = new StringBuilder();
                                    if (pickupLocation != null)
                                    {
                                        // Each part is encoded as it is appended, and the parts
                                        // are joined by commas. Example: "12 Main St, Springfield,
                                        // Ohio, 43004, Leave at door". Address2 and the delivery
                                        // notes are left out when empty.
                                        if (lstEquipmentOrderDetail[i].IsShippingAddress)
                                        {
                                            // The state name comes from a separate lookup by
                                            // ShipStateID, converted with Convert.ToInt32. The
                                            // lookup's result is used without a null check.
                                            var state = new StateEntity().GetStateByID(Convert.ToInt32(lstEquipmentOrderDetail[i].ShipStateID));
                                            sbpickupLocation.Append(WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipAddress1) + ", ");
                                            if (!string.IsNullOrEmpty(lstEquipmentOrderDetail[i].ShipAddress2))
                                            {
                                                sbpickupLocation.Append(WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipAddress2) + ", ");
                                            }
                                            sbpickupLocation.Append(WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipCity) + ", ");
                                            sbpickupLocation.Append(WebUtility.HtmlEncode(state.StateName) + ", ");
                                            sbpickupLocation.Append(WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipZip));
                                            if (!string.IsNullOrEmpty(lstEquipmentOrderDetail[i].ShipDeliveryNotes))
                                            {
                                                sbpickupLocation.Append(", " + WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipDeliveryNotes));
                                            }
                                        }
                                        else
                                        {
                                            sbpickupLocation.Append(WebUtility.HtmlEncode(pickupLocation.CustomerPickupLocationName));
                                        }
                                    }
                                    else
                                    {
                                        sbpickupLocation.Append("-");
                                    }

                                    // Accessory shows the type name only for a positive
                                    // AccessoryTypeID. Null, zero or negative IDs show a dash, so
                                    // the cell is never blank.
                                    string strAccessoryNameItem = string.Empty;
                                    if (lstEquipmentOrderDetail[i].AccessoryTypeID != null)
                                    {
                                        if (lstEquipmentOrderDetail[i].AccessoryTypeID > 0)
                                        {
                                            strAccessoryNameItem = lstEquipmentOrderDetail[i].AccessoryType.AccessoryTypeName;
                                        }
                                        else
                                        {
                                            strAccessoryNameItem = "-";
                                        }
                                    }
                                    else
                                    {
                                        strAccessoryNameItem = "-";
                                    }

                                    // In this credit branch the first column comes from
                                    // GetOperatorOccupantName, called with the customer, operator
                                    // and occupant IDs. The cash branch instead uses the
                                    // Operator's first and last name.
                                    string strOperatorNameItem = new OccupantEntity().GetOperatorOccupantName(Convert.ToInt64(equipmentOrderDetail.Customer.ID), lstEquipmentOrderDetail[i].OperatorID, Convert.ToInt64(lstEquipmentOrderDetail[i].OccupantID));
                                    string strBuildingItem = Convert.ToString(lstEquipmentOrderDetail[i].DeviceType.DeviceTypeName);
                                    string strDestinationItem = Convert.ToString(equipmentOrder.Location.LocationName);
                                    // Dates use two-digit years here (MM-dd-yy) but four-digit
                                    // years in the cash branch. The formatted text has three
                                    // space-separated parts, date, clock time and AM/PM
                                    // designator, which the cells below pull apart.
                                    string strArrivalDateItem = string.IsNullOrEmpty(Convert.ToString(lstEquipmentOrderDetail[i].ArrivalDate)) ? "" : lstEquipmentOrderDetail[i].ArrivalDate.ToString("MM-dd-yy hh:mm tt");
                                    string strDepartureDateItem = string.IsNullOrEmpty(Convert.ToString(lstEquipmentOrderDetail[i].DepartureDate)) ? "" : lstEquipmentOrderDetail[i].DepartureDate.ToString("MM-dd-yy hh:mm tt");

                                    // Cells are appended in header order: name, device type,
                                    // accessory, destination, pickup location, arrival date,
                                    // arrival time, departure date, departure time.
                                    strOrderItems.Append("<tr style='font-size: 12px'>");

                                    // Both cell templates hold a ##content## token filled by
                                    // string.Replace. strColumnBig adds white-space:nowrap to keep
                                    // its value on one line. Arrival cells use the big template,
                                    // departure cells the small one.
                                    string strColumnSmall = "<td style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                                    string strColumnBig = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";

                                    strOrderItems.Append(strColumnSmall.Replace("##content##", WebUtility.HtmlEncode(strOperatorNameItem)));
                                    strOrderItems.Append(strColumnSmall.Replace("##content##", WebUtility.HtmlEncode(strBuildingItem)));
                                    strOrderItems.Append(strColumnSmall.Replace("##content##", WebUtility.HtmlEncode(strAccessoryNameItem.Trim())));
                                    strOrderItems.Append(strColumnSmall.Replace("##content##", WebUtility.HtmlEncode(strDestinationItem)));
                                    // The pickup text was encoded piece by piece above, so it goes
                                    // in unchanged. Encoding it again would show entities such as
                                    // &amp; literally in the mail.
                                    strOrderItems.Append(strColumnSmall.Replace("##content##", sbpickupLocation.ToString()));
                                    // Split(' ') cuts the formatted date into date, time and
                                    // designator. Example: "03-05-24 09:30 PM" puts "03-05-24" in
                                    // this cell and "09:30 PM" in the next.
                                    strOrderItems.Append(strColumnBig.Replace("##content##", strArrivalDateItem.Split(' ')[0].Trim()));
                                    strOrderItems.Append(strColumnBig.Replace("##content##", strArrivalDateItem.Split(' ')[1].Trim() + " " + strArrivalDateItem.Split(' ')[2].Trim()));
                                    strOrderItems.Append(strColumnSmall.Replace("##content##", strDepartureDateItem.Split(' ')[0].Trim()));
                                    strOrderItems.Append(strColumnSmall.Replace("##content##", strDepartureDateItem.Split(' ')[1].Trim() + " " + strDepartureDateItem.Split(' ')[2].Trim()));

                                    strOrderItems.Append("</tr>");
                                }
                            }
                            else if (equipmentOrder.IsRefundCash && lstEquipmentOrderDetail[i].PaymentMethodID != 1)
                            {
                                // Cash refund lines are those whose payment method is not 1. The
                                // pickup, accessory and cell logic matches the credit branch
                                // above.
                                var pickupLocation = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(lstEquipmentOrderDetail[i].PickupLocationID));
                                StringBuilder sbpickupLocation = new StringBuilder();
                                if (pickupLocation != null)
                                {
                                    if (lstEquipmentOrderDetail[i].IsShippingAddress)
                                    {
                                        var state = new StateEntity().GetStateByID(Convert.ToInt32(lstEquipmentOrderDetail[i].ShipStateID));
                                        sbpickupLocation.Append(WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipAddress1) + ", ");
                                        if (!string.IsNullOrEmpty(lstEquipmentOrderDetail[i].ShipAddress2))
                                        {
                                            sbpickupLocation.Append(WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipAddress2) + ", ");
                                        }
                                        sbpickupLocation.Append(WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipCity) + ", ");
                                        sbpickupLocation.Append(WebUtility.HtmlEncode(state.StateName) + ", ");
                                        sbpickupLocation.Append(WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipZip));
                                        if (!string.IsNullOrEmpty(lstEquipmentOrderDetail[i].ShipDeliveryNotes))
                                        {
                                            sbpickupLocation.Append(", " + WebUtility.HtmlEncode(lstEquipmentOrderDetail[i].ShipDeliveryNotes));
                                        }
                                    }
                                    else
                                    {
                                        sbpickupLocation.Append(WebUtility.HtmlEncode(pickupLocation.CustomerPickupLocationName));
                                    }
                                }
                                else
                                {
                                    sbpickupLocation.Append("-");
                                }

                                string strAccessoryNameItem = string.Empty;
                                if (lstEquipmentOrderDetail[i].AccessoryTypeID != null)
                                {
                                    if (lstEquipmentOrderDetail[i].AccessoryTypeID > 0)
                                    {
                                        strAccessoryNameItem = lstEquipmentOrderDetail[i].AccessoryType.AccessoryTypeName;
                                    }
                                    else
                                    {
                                        strAccessoryNameItem = "-";
                                    }
                                }
                                else
                                {
                                    strAccessoryNameItem = "-";
                                }

                                // The first column is the Operator's first and last name joined by
                                // a space. When a name part is null it adds nothing, so the cell
                                // can hold just the space.
                                string strInstanceNameItem = Convert.ToString(lstEquipmentOrderDetail[i].Operator.FirstName) + " " + Convert.ToString(lstEquipmentOrderDetail[i].Operator.LastName);
                                string strBuildingItem = Convert.ToString(lstEquipmentOrderDetail[i].DeviceType.DeviceTypeName);
                                string strDestinationItem = Convert.ToString(equipmentOrder.Location.LocationName);
                                // Four-digit years here. Example: "03-05-2024 09:30 PM" is split
                                // into the date cell "03-05-2024" and the time cell "09:30 PM"
                                // below.
                                string strArrivalDateItem = string.IsNullOrEmpty(Convert.ToString(lstEquipmentOrderDetail[i].ArrivalDate)) ? "" : lstEquipmentOrderDetail[i].ArrivalDate.ToString("MM-dd-yyyy hh:mm tt");
                                string strDepartureDateItem = string.IsNullOrEmpty(Convert.ToString(lstEquipmentOrderDetail[i].DepartureDate)) ? "" : lstEquipmentOrderDetail[i].DepartureDate.ToString("MM-dd-yyyy hh:mm tt");

                                strOrderItems.Append("<tr style='font-size: 12px'>");

                                string strColumnBig = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";
                                string strColumnSmall = "<td style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";

                                strOrderItems.Append(strColumnSmall.Replace("##content##", WebUtility.HtmlEncode(strInstanceNameItem)));
                                strOrderItems.Append(strColumnSmall.Replace("##content##", WebUtility.HtmlEncode(strBuildingItem)));
                                strOrderItems.Append(strColumnSmall.Replace("##content##", WebUtility.HtmlEncode(strAccessoryNameItem.Trim())));
                                strOrderItems.Append(strColumnSmall.Replace("##content##", WebUtility.HtmlEncode(strDestinationItem)));
                                strOrderItems.Append(strColumnSmall.Replace("##content##", sbpickupLocation.ToString()));
                                strOrderItems.Append(strColumnBig.Replace("##content##", strArrivalDateItem.Split(' ')[0].Trim()));
                                strOrderItems.Append(strColumnBig.Replace("##content##", strArrivalDateItem.Split(' ')[1].Trim() + " " + strArrivalDateItem.Split(' ')[2].Trim()));
                                strOrderItems.Append(strColumnSmall.Replace("##content##", strDepartureDateItem.Split(' ')[0].Trim()));
                                strOrderItems.Append(strColumnSmall.Replace("##content##", strDepartureDateItem.Split(' ')[1].Trim() + " " + strDepartureDateItem.Split(' ')[2].Trim()));

                                strOrderItems.Append("</tr>");
                            }

                        }

                        // The table is built whenever the list was loaded, even if no line
                        // matched. In that case it holds the header row only.
                        strMainTable.Append("<style>@media (max-width:600px){font-size: 5px !important}</style>");

                        strMainTable.Append("<p>");
                        // An outer one-cell table draws the bottom and right borders. The inner
                        // cells draw their own left and top borders, and together these form the
                        // full grid.
                        strMainTable.Append("<table border='0' cellspacing='0' cellpadding='0' style='font-size:10px;border-collapse: collapse; border-spacing: 0; width: 100%'>");
                        strMainTable.Append("<tr>");
                        strMainTable.Append("<td valign='top' align='left' style='border-bottom: 1px solid #DDDDDD; border-right: 1px solid #DDDDDD;'>");
                        strMainTable.Append("<table cellspacing='0' cellpadding='0' border='0' style='font-size: 10px;border-collapse: collapse; border-spacing: 0;width:100%'>");

                        // Nine header cells, matching the nine cells each row appends, in the same
                        // order. Adding a column means changing both the header here and both row
                        // branches above.
                        strMainTable.Append("<tr>");

                        strMainTable.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                        // &#13; is a carriage-return entity that separates the two labels inside
                        // one header cell.
                        strMainTable.Append("Operator Name&#13;Occupant Name");
                        strMainTable.Append("</th>");

                        strMainTable.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                        strMainTable.Append("Device Type");
                        strMainTable.Append("</th>");

                        strMainTable.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                        strMainTable.Append("Accessory Type");
                        strMainTable.Append("</th>");

                        strMainTable.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                        strMainTable.Append("Destination");
                        strMainTable.Append("</th>");

                        strMainTable.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                        strMainTable.Append("Pick-up Location");
                        strMainTable.Append("</th>");

                        strMainTable.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                        strMainTable.Append("Arrival Date");
                        strMainTable.Append("</th>");

                        strMainTable.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                        strMainTable.Append("Arrival Time");
                        strMainTable.Append("</th>");

                        strMainTable.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                        strMainTable.Append("Departure Date");
                        strMainTable.Append("</th>");

                        strMainTable.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                        strMainTable.Append("Departure Time");
                        strMainTable.Append("</th>");

                        strMainTable.Append("</tr>");

                        // Placeholder for the rows, filled in once the closing tags have been
                        // written.
                        strMainTable.Append("##OrderItemsDetail##");

                        strMainTable.Append("</table>");
                        strMainTable.Append("</td>");
                        strMainTable.Append("</tr>");
                        strMainTable.Append("</table>");

                        strMainTable.Append("</p>");

                        // StringBuilder.Replace fills the rows into the table in place. This must
                        // happen before the table goes into the email. Otherwise the token would
                        // be carried into the content, where the ##OrderItemsDetail## replacement
                        // below would swap it for the whole table again.
                        strMainTable.Replace("##OrderItemsDetail##", Convert.ToString(strOrderItems));
                    }

                    // The two tokens differ only when empty. ##OrderItemsDetailWithOperator##
                    // always gets the table, which is header-only when no line matched.
                    // ##OrderItemsDetail## gets it only when at least one row was built. With a
                    // null list, both become empty.
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##OrderItemsDetailWithOperator##", Convert.ToString(strMainTable));
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##OrderItemsDetail##", string.IsNullOrEmpty(Convert.ToString(strOrderItems)) ? "" : Convert.ToString(strMainTable));

                    // The shipping section is considered when any of the customer's shipping text
                    // fields is set, or when either the State1 or the OtherBillState reference is
                    // non-null.
                    if (!string.IsNullOrEmpty(equipmentOrderDetail.Customer.ShipAddress1) || !string.IsNullOrEmpty(equipmentOrderDetail.Customer.ShipAddress2) || !string.IsNullOrEmpty(equipmentOrderDetail.Customer.ShipCity)
                    || !string.IsNullOrEmpty(equipmentOrderDetail.Customer.ShipZip) || !(equipmentOrderDetail.Customer.State1 == null) || !(equipmentOrderDetail.Customer.OtherBillState == null))
                    {
                        // Company orders never show shipping information; both shipping tokens are
                        // blanked for them.
                        if (equipmentOrder.IsCompanyOrder == false)
                        {
                            // Each present part is encoded and ends with <br /> so it takes its
                            // own line. Absent parts add nothing to the block.
                            strShippingAddress1 = !string.IsNullOrEmpty(equipmentOrderDetail.Customer.ShipAddress1) ? WebUtility.HtmlEncode(equipmentOrderDetail.Customer.ShipAddress1) + "<br />" : "";
                            strShippingAddress2 = !string.IsNullOrEmpty(equipmentOrderDetail.Customer.ShipAddress2) ? WebUtility.HtmlEncode(equipmentOrderDetail.Customer.ShipAddress2) + "<br />" : "";
                            strShippingCity = !string.IsNullOrEmpty(equipmentOrderDetail.Customer.ShipCity) ? WebUtility.HtmlEncode(equipmentOrderDetail.Customer.ShipCity) + "<br />" : "";
                            strShippingZip = !string.IsNullOrEmpty(equipmentOrderDetail.Customer.ShipZip) ? WebUtility.HtmlEncode(equipmentOrderDetail.Customer.ShipZip) + "<br />" : "";
                            strShippingCountry = !(equipmentOrderDetail.Customer.OtherShipCountry == null) ? WebUtility.HtmlEncode(Convert.ToString(equipmentOrderDetail.Customer.OtherShipCountry)) + "<br />" : "";

                            // State1's name wins. OtherShipState is used only when State1 gives no
                            // name, and the chosen state is encoded when appended.
                            strShippingState = Convert.ToString(!(equipmentOrderDetail.Customer.State1 == null) ? equipmentOrderDetail.Customer.State1.StateName : "");
                            strAnotherShippingState = Convert.ToString(equipmentOrderDetail.Customer.OtherShipState);
                            string shippingState = string.Empty;
                            if (!string.IsNullOrEmpty(strShippingState))
                            {
                                shippingState = strShippingState;
                            }
                            else if (!string.IsNullOrEmpty(strAnotherShippingState))
                            {
                                shippingState = strAnotherShippingState;
                            }
                            StringBuilder sbShippingAddress = new StringBuilder();
                            sbShippingAddress.Append("<p>");
                            sbShippingAddress.Append(strShippingAddress1);
                            sbShippingAddress.Append(strShippingAddress2);
                            sbShippingAddress.Append(strShippingCity);

                            sbShippingAddress.Append(WebUtility.HtmlEncode(shippingState));
                            // State and zip share one line, separated by a non-breaking space, for
                            // example "Ohio&nbsp;43004<br />". With no state, the zip stands
                            // alone.
                            sbShippingAddress.Append(string.IsNullOrEmpty(shippingState) ? strShippingZip : "&nbsp;" + strShippingZip);
                            sbShippingAddress.Append(strShippingCountry);
                            sbShippingAddress.Append("</p>");

                            // When every part was empty, the builder holds only "<p></p>". Label
                            // and data are then both blanked, so no empty heading appears.
                            if (string.IsNullOrEmpty(Convert.ToString(sbShippingAddress)) || Convert.ToString(sbShippingAddress).ToLower() == "<p></p>")
                            {
                                strCustomerEmailContent = strCustomerEmailContent.Replace("##ShippingInformationLabel##", "");
                                strCustomerEmailContent = strCustomerEmailContent.Replace("##ShippingInformationData##", "");
                            }
                            else
                            {
                                strCustomerEmailContent = strCustomerEmailContent.Replace("##ShippingInformationLabel##", "<p style='font-weight: bold;'>Shipping Information</p>");
                                strCustomerEmailContent = strCustomerEmailContent.Replace("##ShippingInformationData##", sbShippingAddress.ToString());
                            }
                        }
                        else
                        {
                            strCustomerEmailContent = strCustomerEmailContent.Replace("##ShippingInformationLabel##", "");
                            strCustomerEmailContent = strCustomerEmailContent.Replace("##ShippingInformationData##", "");
                        }

                    }
                    else
                    {
                        // Same blanking when the customer has no shipping data at all, so neither
                        // shipping token is left in the email.
                        strCustomerEmailContent = strCustomerEmailContent.Replace("##ShippingInformationLabel##", "");
                        strCustomerEmailContent = strCustomerEmailContent.Replace("##ShippingInformationData##", "");
                    }

                    #region "Email Template"

                    // Billing data comes from the order's company record, not from the customer.
                    CompanyEntity companyEntity = new CompanyEntity();
                    Company companyData = new Company();
                    companyData = companyEntity.GetCompanyByID(Convert.ToInt64(equipmentOrder.CompanyID));

                    accountName = string.Empty;
                    accountPhone = string.Empty;
                    strBillingaddress1 = string.Empty;
                    strBillingaddress2 = string.Empty;
                    strBillingCity = string.Empty;
                    strBillingZipCode = string.Empty;
                    // The billing state is encoded and has no trailing line break, unlike the
                    // other billing parts. It is empty when there is no company or the company has
                    // no state.
                    strBillingState = companyData != null && companyData.State != null ? WebUtility.HtmlEncode(companyData.State.StateName) : string.Empty;
                    strEmailAddress = string.Empty;

                    // Without a company record, every billing token is replaced by an empty
                    // string. With one, each part gets its <br/> even when its field is empty,
                    // which leaves a blank line at that spot.
                    if (companyData != null)
                    {
                        strBillingaddress1 = WebUtility.HtmlEncode(companyData.Address1) + "<br/>";
                        strBillingaddress2 = WebUtility.HtmlEncode(companyData.Address2) + "<br/>";
                        strBillingCity = WebUtility.HtmlEncode(companyData.City) + "<br/>";
                        strBillingZipCode = WebUtility.HtmlEncode(companyData.Zip) + "<br/>";
                        accountPhone = companyData.ContactCellPhone;
                        accountName = "Account Name: " + WebUtility.HtmlEncode(equipmentOrder.Company.AccountName) + "<br/>";
                    }

                    // The address is encoded both in the mailto link and in its visible text. The
                    // leading <br /> puts it on its own line, and an absent address yields
                    // nothing.
                    strEmailAddress = string.IsNullOrEmpty(compor.EmailAddress) ? "" : "<br /><a href='mailto:" + WebUtility.HtmlEncode(compor.EmailAddress) + "'>" + WebUtility.HtmlEncode(compor.EmailAddress) + "</a>";

                    // Billing tokens use lowercase names, unlike the order tokens above. Replace
                    // is case-sensitive, so the template must spell them exactly this way.
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##billingaddress1##", strBillingaddress1);
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##billingaddress2##", strBillingaddress2);
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##billingcity##", strBillingCity);
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##billingstate##", strBillingState);
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##billingzipcode##", strBillingZipCode);
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##emailaddress##", strEmailAddress);

                    // The total is the cash and credit totals added together. Convert.ToString
                    // renders it with no currency symbol or fixed decimals added here.
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##Total##", Convert.ToString(equipmentOrder.CashTotal + equipmentOrder.CreditTotal));

                    StringBuilder bldCCPayment = new StringBuilder(string.Empty);
                    // Card details appear only for a credit refund on an order with at least one
                    // payment method 1 line. This check counts the order's EquipmentOrderDetails
                    // collection, not the list loaded above. Each card field is added only when
                    // present.
                    if (equipmentOrder.EquipmentOrderDetails.Where(x=> x.PaymentMethodID==1).Count() > 0 && equipmentOrder.IsRefundCredit)
                    {
                        if (equipmentOrder.AuthorizedPaymentProfile.CardType != null)
                        {
                            bldCCPayment.Append("Card Type : " + equipmentOrder.AuthorizedPaymentProfile.CardType.CardTypeName.ToString() + "<br/>");
                        }

                        if (equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit != null)
                        {
                            bldCCPayment.Append("Card Number : " + equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit.ToString() + "<br/>");
                        }

                        // The capture date and transaction ID appear only once the credit has been
                        // billed, each on its own line and only when set.
                        if (equipmentOrder.IsCreditBilled)
                        {
                            if (equipmentOrder.CapturePaymentTransactionDate != null)
                            {
                                bldCCPayment.Append("Date/Time: " + equipmentOrder.CapturePaymentTransactionDate.ToString() + "<br/>");
                            }

                            if (equipmentOrder.CapturePaymentTransactionID != null)
                            {
                                bldCCPayment.Append("Transaction ID: " + equipmentOrder.CapturePaymentTransactionID.ToString() + "<br/>");
                            }
                        }
                    }

                    // ##ccpayment## becomes an empty string when no card lines were added.
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##ccpayment##", bldCCPayment.ToString());
                    strCustomerEmailContent = strCustomerEmailContent.Replace("##emaillogo##", CommonLogic.GetConfigValue("EmailLogoPath"));

                    // The full HTML is logged under a marker line before any send. It is logged
                    // even when no address exists and nothing is sent.
                    WriteLog("------------ ORDER REFUND -----------------");
                    WriteLog(strCustomerEmailContent);

                    // Sender address and display name both come from configuration.
                    MailAddress fromAddress = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));

                    // Without a recipient address no mail is sent, and the method returns normally
                    // after logging.
                    if (!string.IsNullOrEmpty(compor.EmailAddress))
                    {
                        MailAddress toAddress = new MailAddress(compor.EmailAddress, compor.FirstName + " " + compor.LastName);
                        // The subject joins the configured mail subject and the refund subject
                        // with an en dash. The two null arguments, a fixed label and the order ID
                        // are passed through to SendMail.
                        CommonLogic.SendMail(fromAddress, toAddress, null, null, strCustomerEmailContent, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – " + CommonLogic.GetConfigValue("LANVOLIOOrderRefundSubject"), "Refund Confirmation Email", equipmentOrder.ID);
                    }
                    #endregion
                }
                
            }
            catch (Exception)
            {
                // Any exception inside the try, whether from a lookup, a null template or the
                // send, reaches the caller as this one exception with a fixed message. The
                // original exception is not attached to it.
                throw new Exception("There was an error in mail sending for refund information");
            }
        }
    }
}
