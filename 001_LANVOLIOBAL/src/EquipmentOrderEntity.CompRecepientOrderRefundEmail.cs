/*
 * Builds the refund confirmation email for an equipment order and sends it to the customer.
 * CompRecepientOrderRefundEmail first loads an HTML template, preferring the order location's
 * ORDER_REFUND template over the global one. It then fills the template's ##...## placeholders in
 * order: customer and merchant data, an HTML table of refunded detail rows, shipping and billing
 * blocks, and card payment details. Rows are filtered by refund kind: a credit refund lists only
 * details with PaymentMethodID 1, and a cash refund lists only the others. The finished body is
 * written to the log and mailed only when the customer has an email address, and any failure
 * surfaces as one generic exception.
 */
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System.Web.Security;
using System;
using System.Transactions;
using System.Text;
using System.Net.Mail;
using System.Net;

namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {
        /// <summary>
        /// Every step runs inside one try block, so a failure in any lookup, formatting step or the
        /// send itself ends the method with the generic exception at the bottom.
        /// </summary>
        public void CompRecepientOrderRefundEmail(EquipmentOrder equipmentOrder)
        {
            try
            {
                // This single detail, looked up by order ID, supplies the customer, customer ID
                // and compor ID used throughout the method; the refunded rows themselves are
                // fetched separately further down.
                EquipmentOrderDetail channels = this.GetEquipmentOrderDetailByOrderID(equipmentOrder.ID);
                string body = string.Empty;
                // The compor is loaded from the detail's ComporID and is used only for the email
                // link in the billing section.
                Compor compor = new ComporEntity().GetComporByID(Convert.ToInt64(channels.ComporID));
                LocationReceiptTemplateEntity receiptTemplateEntity = new LocationReceiptTemplateEntity();
                LocationReceiptTemplate newItem = new LocationReceiptTemplate();
                // The location-specific template is tried first. The global template with the same
                // code is consulted only when this returns null or empty, and if that is also
                // missing the body keeps whatever this call returned.
                body = receiptTemplateEntity.GetLocationTemplateContent(equipmentOrder.Location.LocationName, TemplateCode.ORDER_REFUND);
                if (string.IsNullOrEmpty(body))
                {
                    ReceiptTemplateEntity receiptTemplateEntity1 = new ReceiptTemplateEntity();
                    ReceiptTemplate receiptTemplate = receiptTemplateEntity1.GetReceiptTemplateByTemplateCode((int)TemplateCode.ORDER_REFUND);
                    if (receiptTemplate != null)
                    {
                        body = receiptTemplate.TemplateContent;
                    }
                }
                string orderIDWithPrefix = GetOrderIDWithPrefix(equipmentOrder.ID);
                // Values that come from customer data are HTML-encoded because the template is
                // HTML; the config values for merchant and title are inserted unencoded.
                body = body.Replace("##Customer##", WebUtility.HtmlEncode(channels.Customer.FirstName));
                body = body.Replace("##Merchant##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));
                body = body.Replace("##InvoiceNumber##", orderIDWithPrefix);
                body = body.Replace("##CustomerId##", Convert.ToString(channels.CustomerID));
                body = body.Replace("##RewardPoints##", Convert.ToString(channels.Customer.RewardsPoint));
                body = body.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));
                // This is the full list of detail rows for the order. A null result skips the
                // whole table, so both item placeholders are later replaced with empty text.
                List<EquipmentOrderDetail> objRefundingItems = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByEquipmentOrderID(equipmentOrder.ID);
                StringBuilder item = new StringBuilder();
                StringBuilder item1 = new StringBuilder();
                if (objRefundingItems != null)
                {
                    // Rows with IsBonusBillingProfile true come first, since true sorts after
                    // false and the order is descending. LINQ ordering is stable, so rows with
                    // equal flags keep their fetched order.
                    objRefundingItems = objRefundingItems.OrderByDescending(x => x.IsBonusBillingProfile).ToList();
                    for (int i = 0; i < objRefundingItems.Count; i++)
                    {
                        // IsRefundCredit is checked first, so when it is set the cash branch is
                        // never considered. Rows with other payment methods are then skipped
                        // entirely.
                        if (equipmentOrder.IsRefundCredit)
                        {
                            // Only PaymentMethodID 1 rows belong in a credit refund; other rows
                            // produce no table row here.
                            if (objRefundingItems[i].PaymentMethodID == 1)
                            {
                                // The pickup location lookup decides which of three forms the
                                // pick-up cell shows: a dash, a shipping address or the location
                                // name.
                                CustomerPickupLocation customerPickupLocationByID = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(objRefundingItems[i].PickupLocationID));
                                StringBuilder item2 = new StringBuilder();
                                // A missing pickup location shows "-" unless the row has a
                                // shipping address.
                                if (customerPickupLocationByID == null && !objRefundingItems[i].IsShippingAddress)
                                {
                                    item2.Append("-");
                                }
                                else if (objRefundingItems[i].IsShippingAddress)
                                {
                                    // Shipping rows build a comma-separated address from the ship
                                    // fields, skipping Address2 and delivery notes when they are
                                    // empty; each part is encoded as it is appended.
                                    State stateByID = new StateEntity().GetStateByID(Convert.ToInt32(objRefundingItems[i].ShipStateID));
                                    item2.Append(string.Concat(WebUtility.HtmlEncode(objRefundingItems[i].ShipAddress1), ", "));
                                    if (!string.IsNullOrEmpty(objRefundingItems[i].ShipAddress2))
                                    {
                                        item2.Append(string.Concat(WebUtility.HtmlEncode(objRefundingItems[i].ShipAddress2), ", "));
                                    }
                                    item2.Append(string.Concat(WebUtility.HtmlEncode(objRefundingItems[i].ShipCity), ", "));
                                    item2.Append(string.Concat(WebUtility.HtmlEncode(stateByID.StateName), ", "));
                                    item2.Append(WebUtility.HtmlEncode(objRefundingItems[i].ShipZip));
                                    if (!string.IsNullOrEmpty(objRefundingItems[i].ShipDeliveryNotes))
                                    {
                                        item2.Append(string.Concat(", ", WebUtility.HtmlEncode(objRefundingItems[i].ShipDeliveryNotes)));
                                    }
                                }
                                else
                                {
                                    // Otherwise the cell shows only the encoded pickup location
                                    // name.
                                    item2.Append(WebUtility.HtmlEncode(customerPickupLocationByID.CustomerPickupLocationName));
                                }
                                // The accessory column shows "-" when the row has no accessory ID
                                // or one that is zero or negative.
                                string str = (!objRefundingItems[i].AccessoryTypeID.HasValue || objRefundingItems[i].AccessoryTypeID <= 0 ? "-" : objRefundingItems[i].AccessoryType.AccessoryTypeName);
                                // In credit refunds this column shows the name returned by the
                                // occupant lookup for the customer, operator and occupant, while
                                // the cash branch shows the operator's first and last name.
                                string str1 = new OccupantEntity().GetOperatorOccupantName(Convert.ToInt64(channels.Customer.ID), objRefundingItems[i].OperatorID, new long?(Convert.ToInt64(objRefundingItems[i].OccupantID)));
                                string str2 = Convert.ToString(objRefundingItems[i].DeviceType.DeviceTypeName);
                                string item3 = Convert.ToString(equipmentOrder.Location.LocationName);
                                // The credit branch formats with a two-digit year and the cash
                                // branch with a four-digit year. Splitting the formatted text on
                                // spaces yields three parts: date, clock time and the "tt"
                                // designator. The date fills one cell, and the time plus
                                // designator fill the next.
                                string str3 = (string.IsNullOrEmpty(Convert.ToString(objRefundingItems[i].ArrivalDate)) ? "" : objRefundingItems[i].ArrivalDate.ToString("MM-dd-yy hh:mm tt"));
                                string str4 = (string.IsNullOrEmpty(Convert.ToString(objRefundingItems[i].DepartureDate)) ? "" : objRefundingItems[i].DepartureDate.ToString("MM-dd-yy hh:mm tt"));
                                item.Append("<tr style='font-size: 12px'>");
                                // str5 is the plain cell template and str6 adds
                                // white-space:nowrap; only the arrival cells use the nowrap
                                // template.
                                string str5 = "<td style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                                string str6 = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";
                                item.Append(str5.Replace("##content##", WebUtility.HtmlEncode(str1)));
                                item.Append(str5.Replace("##content##", WebUtility.HtmlEncode(str2)));
                                item.Append(str5.Replace("##content##", WebUtility.HtmlEncode(str.Trim())));
                                item.Append(str5.Replace("##content##", WebUtility.HtmlEncode(item3)));
                                // The address builder already encoded each part, so it is inserted
                                // as is. Encoding it again would show entities such as "&amp;" as
                                // literal text.
                                item.Append(str5.Replace("##content##", Convert.ToString(item2)));
                                // Cells must be appended in the same order as the nine header
                                // columns built below: name, device type, accessory, destination,
                                // pick-up location, arrival date, arrival time, departure date,
                                // departure time.
                                item.Append(str6.Replace("##content##", str3.Split(new char[] { ' ' })[0].Trim()));
                                item.Append(str6.Replace("##content##", string.Concat(str3.Split(new char[] { ' ' })[1].Trim(), " ", str3.Split(new char[] { ' ' })[2].Trim())));
                                item.Append(str5.Replace("##content##", str4.Split(new char[] { ' ' })[0].Trim()));
                                item.Append(str5.Replace("##content##", string.Concat(str4.Split(new char[] { ' ' })[1].Trim(), " ", str4.Split(new char[] { ' ' })[2].Trim())));
                                item.Append("</tr>");
                            }
                        }
                        else if (equipmentOrder.IsRefundCash && objRefundingItems[i].PaymentMethodID != 1)
                        {
                            CustomerPickupLocation customerPickupLocation = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(objRefundingItems[i].PickupLocationID));
                            StringBuilder pickupLocationAddress = new StringBuilder();
                            // Here a missing pickup location yields "-" even when the row is
                            // flagged as a shipping address, so the shipping form is reached only
                            // when a pickup location exists.
                            if (customerPickupLocation == null)
                            {
                                pickupLocationAddress.Append("-");
                            }
                            else if (objRefundingItems[i].IsShippingAddress)
                            {
                                State state = new StateEntity().GetStateByID(Convert.ToInt32(objRefundingItems[i].ShipStateID));
                                pickupLocationAddress.Append(string.Concat(WebUtility.HtmlEncode(objRefundingItems[i].ShipAddress1), ", "));
                                if (!string.IsNullOrEmpty(objRefundingItems[i].ShipAddress2))
                                {
                                    pickupLocationAddress.Append(string.Concat(WebUtility.HtmlEncode(objRefundingItems[i].ShipAddress2), ", "));
                                }
                                pickupLocationAddress.Append(string.Concat(WebUtility.HtmlEncode(objRefundingItems[i].ShipCity), ", "));
                                pickupLocationAddress.Append(string.Concat(WebUtility.HtmlEncode(state.StateName), ", "));
                                pickupLocationAddress.Append(WebUtility.HtmlEncode(objRefundingItems[i].ShipZip));
                                if (!string.IsNullOrEmpty(objRefundingItems[i].ShipDeliveryNotes))
                                {
                                    pickupLocationAddress.Append(string.Concat(", ", WebUtility.HtmlEncode(objRefundingItems[i].ShipDeliveryNotes)));
                                }
                            }
                            else
                            {
                                pickupLocationAddress.Append(WebUtility.HtmlEncode(customerPickupLocation.CustomerPickupLocationName));
                            }
                            string str7 = (!objRefundingItems[i].AccessoryTypeID.HasValue || objRefundingItems[i].AccessoryTypeID <= 0 ? "-" : objRefundingItems[i].AccessoryType.AccessoryTypeName);
                            // The operator name joins first and last name with a space; a null
                            // part contributes nothing, but the separating space remains.
                            string operatorName = string.Concat(Convert.ToString(objRefundingItems[i].Operator.FirstName), " ", Convert.ToString(objRefundingItems[i].Operator.LastName));
                            string deviceTypeName = Convert.ToString(objRefundingItems[i].DeviceType.DeviceTypeName);
                            string locationName = Convert.ToString(equipmentOrder.Location.LocationName);
                            string str8 = (string.IsNullOrEmpty(Convert.ToString(objRefundingItems[i].ArrivalDate)) ? "" : objRefundingItems[i].ArrivalDate.ToString("MM-dd-yyyy hh:mm tt"));
                            string str9 = (string.IsNullOrEmpty(Convert.ToString(objRefundingItems[i].DepartureDate)) ? "" : objRefundingItems[i].DepartureDate.ToString("MM-dd-yyyy hh:mm tt"));
                            item.Append("<tr style='font-size: 12px'>");
                            string str10 = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";
                            string str11 = "<td style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                            item.Append(str11.Replace("##content##", WebUtility.HtmlEncode(operatorName)));
                            item.Append(str11.Replace("##content##", WebUtility.HtmlEncode(deviceTypeName)));
                            item.Append(str11.Replace("##content##", WebUtility.HtmlEncode(str7.Trim())));
                            item.Append(str11.Replace("##content##", WebUtility.HtmlEncode(locationName)));
                            item.Append(str11.Replace("##content##", Convert.ToString(pickupLocationAddress)));
                            // As in the credit branch, arrival cells use the nowrap template str10
                            // and departure cells use the plain str11, in the same column order.
                            item.Append(str10.Replace("##content##", str8.Split(new char[] { ' ' })[0].Trim()));
                            item.Append(str10.Replace("##content##", string.Concat(str8.Split(new char[] { ' ' })[1].Trim(), " ", str8.Split(new char[] { ' ' })[2].Trim())));
                            item.Append(str11.Replace("##content##", str9.Split(new char[] { ' ' })[0].Trim()));
                            item.Append(str11.Replace("##content##", string.Concat(str9.Split(new char[] { ' ' })[1].Trim(), " ", str9.Split(new char[] { ' ' })[2].Trim())));
                            item.Append("</tr>");
                        }
                    }
                    // The wrapper is built whenever the row list was fetched, even if no row
                    // passed the filters, so it can hold a header with no data rows.
                    item1.Append("<style>@media (max-width:600px){font-size: 5px !important}</style>");
                    item1.Append("<p>");
                    item1.Append("<table border='0' cellspacing='0' cellpadding='0' style='font-size:10px;border-collapse: collapse; border-spacing: 0; width: 100%'>");
                    item1.Append("<tr>");
                    item1.Append("<td valign='top' align='left' style='border-bottom: 1px solid #DDDDDD; border-right: 1px solid #DDDDDD;'>");
                    item1.Append("<table cellspacing='0' cellpadding='0' border='0' style='font-size: 10px;border-collapse: collapse; border-spacing: 0;width:100%'>");
                    item1.Append("<tr>");
                    item1.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    // &#13; is a carriage-return character reference placed between the two labels
                    // of this combined column.
                    item1.Append("Operator Name&#13;Occupant Name");
                    item1.Append("</th>");
                    item1.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    item1.Append("Device Type");
                    item1.Append("</th>");
                    item1.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    item1.Append("Accessory Type");
                    item1.Append("</th>");
                    item1.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    item1.Append("Destination");
                    item1.Append("</th>");
                    item1.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    item1.Append("Pick-up Location");
                    item1.Append("</th>");
                    item1.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                    item1.Append("Arrival Date");
                    item1.Append("</th>");
                    item1.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    item1.Append("Arrival Time");
                    item1.Append("</th>");
                    item1.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                    item1.Append("Departure Date");
                    item1.Append("</th>");
                    item1.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    item1.Append("Departure Time");
                    item1.Append("</th>");
                    item1.Append("</tr>");
                    // This marker receives the accumulated rows at the end of the block. It reuses
                    // a placeholder name from the template, so it must be replaced before the
                    // wrapper is inserted into the body; otherwise the later template replacement
                    // would hit it again.
                    item1.Append("##OrderItemsDetail##");
                    item1.Append("</table>");
                    item1.Append("</td>");
                    item1.Append("</tr>");
                    item1.Append("</table>");
                    item1.Append("</p>");
                    item1.Replace("##OrderItemsDetail##", Convert.ToString(item));
                }
                // ##OrderItemsDetailWithOperator## always receives the wrapper, header included.
                // ##OrderItemsDetail## gets it only when at least one row was rendered, and
                // otherwise gets empty text.
                body = body.Replace("##OrderItemsDetailWithOperator##", Convert.ToString(item1));
                body = body.Replace("##OrderItemsDetail##", (string.IsNullOrEmpty(Convert.ToString(item)) ? "" : Convert.ToString(item1)));
                // Shipping information is shown only when the customer has a shipping field or
                // state set and IsCompanyOrder holds false. The ternary works like this: null
                // gives HasValue false, true gives false, and false gives HasValue true, so null
                // and true both hide the block.
                if ((!string.IsNullOrEmpty(channels.Customer.ShipAddress1) || !string.IsNullOrEmpty(channels.Customer.ShipAddress2) || !string.IsNullOrEmpty(channels.Customer.ShipCity) || !string.IsNullOrEmpty(channels.Customer.ShipZip) || channels.Customer.State1 != null || channels.Customer.OtherBillState != null) && ((equipmentOrder.IsCompanyOrder.GetValueOrDefault() != false ? false : equipmentOrder.IsCompanyOrder.HasValue)))
                {
                    string shipAddress1 = (string.IsNullOrEmpty(channels.Customer.ShipAddress1) ? "" : string.Concat(WebUtility.HtmlEncode(channels.Customer.ShipAddress1), "<br />"));
                    string shipAddress2 = (string.IsNullOrEmpty(channels.Customer.ShipAddress2) ? "" : string.Concat(WebUtility.HtmlEncode(channels.Customer.ShipAddress2), "<br />"));
                    string shipCity = (string.IsNullOrEmpty(channels.Customer.ShipCity) ? "" : string.Concat(WebUtility.HtmlEncode(channels.Customer.ShipCity), "<br />"));
                    string shipZip = (string.IsNullOrEmpty(channels.Customer.ShipZip) ? "" : string.Concat(WebUtility.HtmlEncode(channels.Customer.ShipZip), "<br />"));
                    string otherShipCountry = (channels.Customer.OtherShipCountry == null ? "" : string.Concat(WebUtility.HtmlEncode(Convert.ToString(channels.Customer.OtherShipCountry)), "<br />"));
                    // The state name from State1 is preferred; OtherShipState is used only when
                    // that name is empty.
                    string str12 = WebUtility.HtmlEncode(Convert.ToString((channels.Customer.State1 == null ? "" : channels.Customer.State1.StateName)));
                    string otherShipState = WebUtility.HtmlEncode(Convert.ToString(channels.Customer.OtherShipState));
                    string str13 = string.Empty;
                    if (!string.IsNullOrEmpty(str12))
                    {
                        str13 = str12;
                    }
                    else if (!string.IsNullOrEmpty(otherShipState))
                    {
                        str13 = otherShipState;
                    }
                    StringBuilder item4 = new StringBuilder();
                    item4.Append("<p>");
                    item4.Append(shipAddress1);
                    item4.Append(shipAddress2);
                    item4.Append(shipCity);
                    item4.Append(str13);
                    // A non-breaking space separates state and zip only when a state was found.
                    item4.Append((string.IsNullOrEmpty(str13) ? shipZip : string.Concat("&nbsp;", shipZip)));
                    item4.Append(otherShipCountry);
                    item4.Append("</p>");
                    // The block counts as empty when every part was blank, leaving only bare
                    // paragraph tags. Both placeholders are then cleared rather than showing a
                    // label with no data.
                    if (string.IsNullOrEmpty(Convert.ToString(item4)) || Convert.ToString(item4).ToLower() == "<p></p>")
                    {
                        body = body.Replace("##ShippingInformationLabel##", "");
                        body = body.Replace("##ShippingInformationData##", "");
                    }
                    else
                    {
                        body = body.Replace("##ShippingInformationLabel##", "<p style='font-weight: bold;'>Shipping Information</p>");
                        body = body.Replace("##ShippingInformationData##", Convert.ToString(item4));
                    }
                }
                else
                {
                    body = body.Replace("##ShippingInformationLabel##", "");
                    body = body.Replace("##ShippingInformationData##", "");
                }
                // The compor's email becomes a mailto link on its own line, encoded both in the
                // href and in the visible text. The link is empty when the compor has no address.
                string str14 = (string.IsNullOrEmpty(compor.EmailAddress) ? "" : string.Concat("<br />", "<a href='mailto:", WebUtility.HtmlEncode(compor.EmailAddress), "'>", WebUtility.HtmlEncode(compor.EmailAddress), "</a>"));
                // Billing fields come from the order's company, and all of them stay empty when it
                // is not found. When it is found, every part except the state ends with a line
                // break, even if that part is empty.
                Company companyByID = (new CompanyEntity()).GetCompanyByID(Convert.ToInt64(equipmentOrder.CompanyID));
                string phoneType = string.Empty;
                string address1 = string.Empty;
                string address2 = string.Empty;
                string city = string.Empty;
                string zip = string.Empty;
                string str15 = (companyByID != null && companyByID.State != null ? WebUtility.HtmlEncode(companyByID.State.StateName) : string.Empty);
                if (companyByID != null)
                {
                    address1 = string.Concat(WebUtility.HtmlEncode(companyByID.Address1), "<br />");
                    address2 = string.Concat(WebUtility.HtmlEncode(companyByID.Address2), "<br />");
                    city = string.Concat(WebUtility.HtmlEncode(companyByID.City), "<br />");
                    zip = string.Concat(WebUtility.HtmlEncode(companyByID.Zip), "<br />");
                    phoneType = companyByID.ContactCellPhone;
                    string str16 = string.Concat("Account Name: ", equipmentOrder.Company.AccountName, "<br/>");
                }
                body = body.Replace("##billingaddress1##", address1);
                body = body.Replace("##billingaddress2##", address2);
                body = body.Replace("##billingcity##", city);
                body = body.Replace("##billingstate##", str15);
                body = body.Replace("##billingzipcode##", zip);
                body = body.Replace("##emailaddress##", str14);
                // The total shown is the sum of the cash and credit totals, in default string
                // formatting.
                body = body.Replace("##Total##", Convert.ToString(equipmentOrder.CashTotal + equipmentOrder.CreditTotal));
                StringBuilder item5 = new StringBuilder(string.Empty);
                // Card details appear only for credit refunds of orders whose own
                // EquipmentOrderDetails collection, not the list fetched above, holds a
                // PaymentMethodID 1 row. The capture date and transaction ID are added only when
                // the credit was billed.
                if (equipmentOrder.EquipmentOrderDetails.Where<EquipmentOrderDetail>(x => x.PaymentMethodID == 1).Count<EquipmentOrderDetail>() > 0 && equipmentOrder.IsRefundCredit)
                {
                    if (equipmentOrder.AuthorizedPaymentProfile.CardType != null)
                    {
                        item5.Append(string.Concat("Card Type : ", equipmentOrder.AuthorizedPaymentProfile.CardType.CardTypeName.ToString(), "<br/>"));
                    }
                    if (equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit != null)
                    {
                        item5.Append(string.Concat("Card Number : ", equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit.ToString(), "<br/>"));
                    }
                    if (equipmentOrder.IsCreditBilled)
                    {
                        if (equipmentOrder.CapturePaymentTransactionDate.HasValue)
                        {
                            // The capture date prints in the current culture's default format.
                            item5.Append(string.Concat("Date/Time: ", equipmentOrder.CapturePaymentTransactionDate.ToString(), "<br/>"));
                        }
                        if (equipmentOrder.CapturePaymentTransactionID != null)
                        {
                            item5.Append(string.Concat("Transaction ID: ", equipmentOrder.CapturePaymentTransactionID.ToString(), "<br/>"));
                        }
                    }
                }
                body = body.Replace("##ccpayment##", item5.ToString());
                // The logo placeholder receives the configured path unencoded.
                body = body.Replace("##emaillogo##", CommonLogic.GetConfigValue("EmailLogoPath"));
                // The complete body, including customer name and address data, is logged before
                // any sending is attempted.
                WriteLog("------------ ORDER REFUND -----------------");
                WriteLog(body);
                // Sender address and name come from config; MailAddress throws on a malformed
                // address, and the catch below turns that into the generic error.
                MailAddress mailAddressFrom = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                // No email is sent when the customer's address is null or empty. The method then
                // returns normally, so callers cannot tell from the result whether mail went out.
                if (channels.Customer.EmailAddress != null && channels.Customer.EmailAddress != string.Empty)
                {
                    MailAddress mailAddress = new MailAddress(channels.Customer.EmailAddress, string.Concat(channels.Customer.FirstName, " ", channels.Customer.LastName));
                    // The subject joins the configured mail subject and refund subject with an en
                    // dash. The remaining arguments pass two null addresses, a fixed label and the
                    // order ID to SendMail.
                    CommonLogic.SendMail(mailAddressFrom, mailAddress, (MailAddress)null, (MailAddress)null, body, string.Concat(CommonLogic.GetConfigValue("LANVOLIOMailSubject"), " – ", CommonLogic.GetConfigValue("LANVOLIOOrderRefundSubject")), "Refund Confirmation Email", equipmentOrder.ID);
                }
            }
            catch (Exception)
            {
                // The original exception is discarded, so its type, message and stack trace are
                // not available to callers, who only see this fixed message.
                throw new Exception("There was an error in mail sending for refund information");
            }
        }
    }
}
