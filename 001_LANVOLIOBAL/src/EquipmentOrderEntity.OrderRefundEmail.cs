/*
 * Builds and sends the refund confirmation email for an equipment order. It takes the HTML
 * template from the order's location, or else from the receipt template with the refund code. It
 * then replaces its ##…## placeholders with customer data, a table of refunded item rows, shipping
 * and billing blocks and card details. The row loop also sets a flag when a listed scooter or
 * wheelchair device type appears. That flag decides whether the customer gets this email directly
 * or whether GenericOrderRefundEmail handles the order instead. Any exception raised along the way
 * reaches the caller as a single generic exception.
 */
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// ********************************************************
    /// Class Name : EquipmentOrderEntity
    /// Description : This class is used to handle all the business logic
    /// related to equipment order.Also get,save,update data from database table.
    /// </summary>
    /// 
    public partial class EquipmentOrderEntity : BaseEntity
    {
        /// <summary>
        /// Function is used to send the order refund email to customer  
        /// </summary>
        /// <param name="equipmentOrder">equipmentOrder object</param>
        public void OrderRefundEmail(EquipmentOrder equipmentOrder)
        {

            #region Mail Send

            try
            {
                //Get Email Content from receipt template table

                string emailContent = string.Empty;
                LocationReceiptTemplateEntity entity = new LocationReceiptTemplateEntity();
                LocationReceiptTemplate locationReceiptTemplate = new LocationReceiptTemplate();
                // The lookup uses the location name and the refund template code. The global
                // template, looked up by the numeric value of the same code, is used only when
                // this returns null or an empty string.
                emailContent = entity.GetLocationTemplateContent(equipmentOrder.Location.LocationName, TemplateCode.RefundMailTemplate);
                if (string.IsNullOrEmpty(emailContent))
                {
                    ReceiptTemplateEntity receiptTemp = new ReceiptTemplateEntity();
                    ReceiptTemplate recTempSetting = receiptTemp.GetReceiptTemplateByTemplateCode((int)TemplateCode.RefundMailTemplate);
                    if (recTempSetting != null)
                    {
                        emailContent = recTempSetting.TemplateContent;
                    }
                }


                // The invoice number comes from GetOrderIDWithPrefix applied to the order ID, not
                // from the raw ID.
                string invoiceNumber = GetOrderIDWithPrefix(equipmentOrder.ID);
                // Only the customer's first name is HTML-encoded here. The merchant and title
                // values come from configuration and are inserted as they are.
                emailContent = emailContent.Replace("##Customer##", WebUtility.HtmlEncode(equipmentOrder.Customer.FirstName));
                emailContent = emailContent.Replace("##Merchant##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));
                emailContent = emailContent.Replace("##InvoiceNumber##", invoiceNumber);
                emailContent = emailContent.Replace("##CustomerId##", Convert.ToString(equipmentOrder.CustomerID));
                emailContent = emailContent.Replace("##RewardPoints##", Convert.ToString(equipmentOrder.Customer.RewardsPoint));
                emailContent = emailContent.Replace("##LANVOLIOTitle##", CommonLogic.GetConfigValue("LANVOLIOMailSubject"));

                // Item rows are loaded fresh by order ID. The card-payment check further down uses
                // equipmentOrder.EquipmentOrderDetails instead, so the two lists can differ.
                List<EquipmentOrderDetail> orderItemsDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByEquipmentOrderID(equipmentOrder.ID);

                // Both flags stay false if no item rows are returned. In that case neither the
                // customer mail nor GenericOrderRefundEmail is reached.
                bool isCompanyOrder = false;
                bool isScooterWheelchair = false;
                // sb collects the <tr> rows. orderDetailsWithOperators later wraps them in the
                // header table.
                StringBuilder sb = new StringBuilder();
                StringBuilder orderDetailsWithOperators = new StringBuilder();

                if (orderItemsDetail != null)
                {
                    // Rows whose IsBonusBillingProfile is true are listed before the others in the
                    // email table.
                    orderItemsDetail = orderItemsDetail.OrderByDescending(x => x.IsBonusBillingProfile).ToList();

                    for (int itemListCount = 0; itemListCount < orderItemsDetail.Count; itemListCount++)
                    {
                        // When IsRefundCredit is true, only rows with payment method 1 are
                        // rendered. The cash branch below is then never tried for any row, even if
                        // IsRefundCash is also true.
                        if (equipmentOrder.IsRefundCredit == true)
                        {
                            if (orderItemsDetail[itemListCount].PaymentMethodID == 1)
                            {
                                // The pickup location must be found for the shipping address to be
                                // shown at all. If the lookup returns null, the cell shows "-"
                                // even when IsShippingAddress is set.
                                CustomerPickupLocation customerPickupLocation = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(orderItemsDetail[itemListCount].PickupLocationID));
                                StringBuilder stringBuilder = new StringBuilder();
                                if (customerPickupLocation != null)
                                {
                                    // A shipping row is joined as "Address1, [Address2, ]City,
                                    // StateName, Zip[, Notes]", for example "12 Main St, Orlando,
                                    // Florida, 32801". The state name comes from a separate lookup
                                    // by ShipStateID.
                                    if (orderItemsDetail[itemListCount].IsShippingAddress)
                                    {

                                        State state = new StateEntity().GetStateByID(Convert.ToInt32(orderItemsDetail[itemListCount].ShipStateID));
                                        stringBuilder.Append(orderItemsDetail[itemListCount].ShipAddress1 + ", ");
                                        if (!string.IsNullOrEmpty(orderItemsDetail[itemListCount].ShipAddress2))
                                        {
                                            stringBuilder.Append(orderItemsDetail[itemListCount].ShipAddress2 + ", ");
                                        }
                                        stringBuilder.Append(orderItemsDetail[itemListCount].ShipCity + ", ");
                                        stringBuilder.Append(state.StateName + ", ");
                                        stringBuilder.Append(orderItemsDetail[itemListCount].ShipZip);
                                        if (!string.IsNullOrEmpty(orderItemsDetail[itemListCount].ShipDeliveryNotes))
                                        {
                                            stringBuilder.Append(", " + orderItemsDetail[itemListCount].ShipDeliveryNotes);
                                        }
                                    }
                                    else
                                    {
                                        stringBuilder.Append(customerPickupLocation.CustomerPickupLocationName);
                                    }

                                }
                                else
                                {
                                    stringBuilder.Append("-");
                                }

                                string accessType = string.Empty;
                                // An accessory name is shown only for a positive AccessoryTypeID.
                                // A null or zero ID shows "-".
                                if (orderItemsDetail[itemListCount].AccessoryTypeID != null && orderItemsDetail[itemListCount].AccessoryTypeID > 0)
                                {
                                    accessType = orderItemsDetail[itemListCount].AccessoryType.AccessoryTypeName;
                                }
                                else
                                {
                                    accessType = "-";
                                }

                                // On credit rows, the operator/occupant text comes from
                                // OccupantEntity using the customer ID, the row's OperatorID and
                                // its OccupantID. Cash rows build the name from Operator.FirstName
                                // and LastName instead.
                                string operatorName = new OccupantEntity().GetOperatorOccupantName(Convert.ToInt64(equipmentOrder.Customer.ID), orderItemsDetail[itemListCount].OperatorID, Convert.ToInt64(orderItemsDetail[itemListCount].OccupantID));
                                string deviceType = Convert.ToString(orderItemsDetail[itemListCount].DeviceType.DeviceTypeName);
                                string location = Convert.ToString(equipmentOrder.Location.LocationName);

                                // With the two-digit year format, a value renders as "03-15-24
                                // 09:30 AM". The three space-separated parts are split again when
                                // the cells are filled.
                                string ArrivalDate = string.IsNullOrEmpty(Convert.ToString(orderItemsDetail[itemListCount].ArrivalDate)) ? "" : orderItemsDetail[itemListCount].ArrivalDate.ToString("MM-dd-yy hh:mm tt");

                                string DepartureDate = string.IsNullOrEmpty(Convert.ToString(orderItemsDetail[itemListCount].DepartureDate)) ? "" : orderItemsDetail[itemListCount].DepartureDate.ToString("MM-dd-yy hh:mm tt");

                                sb.Append("<tr style='font-size: 12px'>");
                                // ##content## in each cell template is replaced per cell. The
                                // date-time variant adds white-space:nowrap so a value such as
                                // "09:30 AM" stays on one line.
                                string cellWidthSize = "<td style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                                string cellWidthSizeDateTime = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";

                                // Cells follow the header order: operator, device type, accessory,
                                // the order's location (under "Destination"), the pickup text, and
                                // then the arrival and departure date and time.
                                sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(operatorName)));
                                sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(deviceType)));
                                sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(accessType.Trim())));
                                sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(location)));
                                sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(Convert.ToString(stringBuilder))));

                                // Part 0 of "03-15-24 09:30 AM" is the date "03-15-24". Parts 1
                                // and 2 are rejoined into the time "09:30 AM". These date cells
                                // are not HTML-encoded.
                                sb.Append(cellWidthSizeDateTime.Replace("##content##", ArrivalDate.Split(' ')[0].Trim()));
                                sb.Append(cellWidthSizeDateTime.Replace("##content##", ArrivalDate.Split(' ')[1].Trim() + " " + ArrivalDate.Split(' ')[2].Trim()));

                                // The departure cells use the plain cell template, so unlike the
                                // arrival cells they carry no nowrap style.
                                sb.Append(cellWidthSize.Replace("##content##", DepartureDate.Split(' ')[0].Trim()));
                                sb.Append(cellWidthSize.Replace("##content##", DepartureDate.Split(' ')[1].Trim() + " " + DepartureDate.Split(' ')[2].Trim()));

                                sb.Append("</tr>");
                                // Credit rows count as scooter or wheelchair for the exact names
                                // "scooter", "power wheelchair" and "wheelchair", and for the same
                                // names the cash branch matches, compared case-insensitively. One
                                // match is enough for the whole order.
                                if (orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "scooter" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "power wheelchair" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "wheelchair" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "standard scooter" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "bariatric scooter" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "portable travel scooter" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "standard power wheelchair" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "bariatric power wheelchair")
                                {
                                    isScooterWheelchair = true;
                                }
                            }
                        }
                        else if (equipmentOrder.IsRefundCash == true && orderItemsDetail[itemListCount].PaymentMethodID != 1)
                        {
                            // Cash rows are rendered only when IsRefundCredit is not true,
                            // IsRefundCash is true and the row's payment method is anything other
                            // than 1.
                            CustomerPickupLocation customerPickupLocation = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(orderItemsDetail[itemListCount].PickupLocationID));
                            StringBuilder stringBuilder = new StringBuilder();
                            if (customerPickupLocation != null)
                            {
                                if (orderItemsDetail[itemListCount].IsShippingAddress)
                                {
                                    // The address is joined in the same order as in the credit
                                    // branch, with Address2 and the delivery notes added only when
                                    // they are non-empty.
                                    State state = new StateEntity().GetStateByID(Convert.ToInt32(orderItemsDetail[itemListCount].ShipStateID));
                                    stringBuilder.Append(orderItemsDetail[itemListCount].ShipAddress1 + ", ");
                                    if (!string.IsNullOrEmpty(orderItemsDetail[itemListCount].ShipAddress2))
                                    {
                                        stringBuilder.Append(orderItemsDetail[itemListCount].ShipAddress2 + ", ");
                                    }
                                    stringBuilder.Append(orderItemsDetail[itemListCount].ShipCity + ", ");
                                    stringBuilder.Append(state.StateName + ", ");
                                    stringBuilder.Append(orderItemsDetail[itemListCount].ShipZip);

                                    if (!string.IsNullOrEmpty(orderItemsDetail[itemListCount].ShipDeliveryNotes))
                                    {
                                        stringBuilder.Append(", " + orderItemsDetail[itemListCount].ShipDeliveryNotes);
                                    }
                                }
                                else
                                {
                                    stringBuilder.Append(customerPickupLocation.CustomerPickupLocationName);
                                }
                            }
                            else
                            {
                                stringBuilder.Append("-");
                            }

                            string accessType = string.Empty;
                            if (orderItemsDetail[itemListCount].AccessoryTypeID != null && orderItemsDetail[itemListCount].AccessoryTypeID > 0)
                            {
                                accessType = orderItemsDetail[itemListCount].AccessoryType.AccessoryTypeName;
                            }
                            else
                            {
                                accessType = "-";
                            }

                            // Operator names such as "Jane Doe" are shown here. A missing first or
                            // last name leaves a leading or trailing space.
                            string operatorName = Convert.ToString(orderItemsDetail[itemListCount].Operator.FirstName) + " " + Convert.ToString(orderItemsDetail[itemListCount].Operator.LastName);
                            string deviceType = Convert.ToString(orderItemsDetail[itemListCount].DeviceType.DeviceTypeName);
                            string location = Convert.ToString(equipmentOrder.Location.LocationName);

                            // Cash rows use a four-digit year, so the values look like "03-15-2024
                            // 09:30 AM". The space split below still yields a date part and a time
                            // part.
                            string ArrivalDate = string.IsNullOrEmpty(Convert.ToString(orderItemsDetail[itemListCount].ArrivalDate)) ? "" : orderItemsDetail[itemListCount].ArrivalDate.ToString("MM-dd-yyyy hh:mm tt");

                            string DepartureDate = string.IsNullOrEmpty(Convert.ToString(orderItemsDetail[itemListCount].DepartureDate)) ? "" : orderItemsDetail[itemListCount].DepartureDate.ToString("MM-dd-yyyy hh:mm tt");

                            sb.Append("<tr style='font-size: 12px'>");
                            string cellWidthSizeDateTime = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;padding: 8px 4px;font-size: 12px;' valign='top'>##content## </td>";
                            string cellWidthSize = "<td style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                            // The nine cells are appended in the same column order as the credit
                            // rows.
                            sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(operatorName)));
                            sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(deviceType)));
                            sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(accessType.Trim())));
                            sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(location)));
                            sb.Append(cellWidthSize.Replace("##content##", WebUtility.HtmlEncode(Convert.ToString(stringBuilder))));
                            sb.Append(cellWidthSizeDateTime.Replace("##content##", ArrivalDate.Split(' ')[0].Trim()));
                            sb.Append(cellWidthSizeDateTime.Replace("##content##", ArrivalDate.Split(' ')[1].Trim() + " " + ArrivalDate.Split(' ')[2].Trim()));
                            sb.Append(cellWidthSize.Replace("##content##", DepartureDate.Split(' ')[0].Trim()));
                            sb.Append(cellWidthSize.Replace("##content##", DepartureDate.Split(' ')[1].Trim() + " " + DepartureDate.Split(' ')[2].Trim()));
                            sb.Append("</tr>");
                            // Cash rows set the flag only for these five full device-type names,
                            // compared case-insensitively. The bare "scooter", "wheelchair" and
                            // "power wheelchair" do not set it in this branch.
                            if (orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "standard scooter" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "bariatric scooter" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "portable travel scooter" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "standard power wheelchair" || orderItemsDetail[itemListCount].DeviceType.DeviceTypeName.ToLower() == "bariatric power wheelchair")
                            {
                                isScooterWheelchair = true;
                            }
                        }

                    }
                    // The local isCompanyOrder is true when rows were loaded but none matched a
                    // listed device type. It is separate from equipmentOrder.IsCompanyOrder, which
                    // controls the shipping block.
                    isCompanyOrder = !isScooterWheelchair;

                    // The header table is built even when no row passed the filters. In that case
                    // it contains only the column headings.
                    orderDetailsWithOperators.Append("<style>@media (max-width:600px){font-size: 5px !important}</style>");

                    orderDetailsWithOperators.Append("<p>");
                    orderDetailsWithOperators.Append("<table border='0' cellspacing='0' cellpadding='0' style='font-size:10px;border-collapse: collapse; border-spacing: 0; width: 100%'>");
                    orderDetailsWithOperators.Append("<tr>");
                    orderDetailsWithOperators.Append("<td valign='top' align='left' style='border-bottom: 1px solid #DDDDDD; border-right: 1px solid #DDDDDD;'>");
                    orderDetailsWithOperators.Append("<table cellspacing='0' cellpadding='0' border='0' style='font-size: 10px;border-collapse: collapse; border-spacing: 0;width:100%'>");
                    orderDetailsWithOperators.Append("<tr>");
                    orderDetailsWithOperators.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    orderDetailsWithOperators.Append("Operator Name&#13;Occupant Name");
                    orderDetailsWithOperators.Append("</th>");
                    orderDetailsWithOperators.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    orderDetailsWithOperators.Append("Device Type");
                    orderDetailsWithOperators.Append("</th>");
                    orderDetailsWithOperators.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    orderDetailsWithOperators.Append("Accessory Type");
                    orderDetailsWithOperators.Append("</th>");
                    orderDetailsWithOperators.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    orderDetailsWithOperators.Append("Destination");
                    orderDetailsWithOperators.Append("</th>");
                    orderDetailsWithOperators.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    orderDetailsWithOperators.Append("Pick-up Location");
                    orderDetailsWithOperators.Append("</th>");
                    orderDetailsWithOperators.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                    orderDetailsWithOperators.Append("Arrival Date");
                    orderDetailsWithOperators.Append("</th>");
                    orderDetailsWithOperators.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    orderDetailsWithOperators.Append("Arrival Time");
                    orderDetailsWithOperators.Append("</th>");
                    orderDetailsWithOperators.Append("<th style='white-space:nowrap;font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 11%;' valign='top' align='center'>");
                    orderDetailsWithOperators.Append("Departure Date");
                    orderDetailsWithOperators.Append("</th>");
                    orderDetailsWithOperators.Append("<th style='font-size: 12px;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    orderDetailsWithOperators.Append("Departure Time");
                    orderDetailsWithOperators.Append("</th>");
                    orderDetailsWithOperators.Append("</tr>");
                    // The rows are inserted through a placeholder so the surrounding table markup
                    // can be written in one pass. It is then replaced with the accumulated sb
                    // content.
                    orderDetailsWithOperators.Append("##OrderItemsDetail##");
                    orderDetailsWithOperators.Append("</table>");
                    orderDetailsWithOperators.Append("</td>");
                    orderDetailsWithOperators.Append("</tr>");
                    orderDetailsWithOperators.Append("</table>");
                    orderDetailsWithOperators.Append("</p>");
                    orderDetailsWithOperators.Replace("##OrderItemsDetail##", Convert.ToString(sb));
                }

                // ##OrderItemsDetailWithOperator## always receives the table, header-only if need
                // be. It becomes empty only when no rows were loaded.
                emailContent = emailContent.Replace("##OrderItemsDetailWithOperator##", Convert.ToString(orderDetailsWithOperators));
                // ##OrderItemsDetail## receives the table only if at least one row was rendered.
                // Otherwise it is removed.
                emailContent = emailContent.Replace("##OrderItemsDetail##", string.IsNullOrEmpty(Convert.ToString(sb)) ? "" : Convert.ToString(orderDetailsWithOperators));





                // The shipping block is considered when any customer shipping field, State1 or
                // OtherBillState is set. Otherwise both shipping placeholders are cleared.
                if (!string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress1) || !string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress2) || !string.IsNullOrEmpty(equipmentOrder.Customer.ShipCity) || !string.IsNullOrEmpty(equipmentOrder.Customer.ShipZip) || equipmentOrder.Customer.State1 != null || equipmentOrder.Customer.OtherBillState != null)
                {
                    // Orders marked IsCompanyOrder get no shipping block. Both placeholders are
                    // cleared in the else branch.
                    if (equipmentOrder.IsCompanyOrder == false)
                    {



                        // Each present part is HTML-encoded and ends with "<br />". Missing parts
                        // add nothing to the block.
                        string shippingShipAddress1 = string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress1) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.ShipAddress1) + "<br />";
                        string shippingShipAddress2 = string.IsNullOrEmpty(equipmentOrder.Customer.ShipAddress2) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.ShipAddress2) + "<br />";
                        string shippingShipCity = string.IsNullOrEmpty(equipmentOrder.Customer.ShipCity) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.ShipCity) + "<br />";
                        string shippingShipZip = string.IsNullOrEmpty(equipmentOrder.Customer.ShipZip) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.ShipZip) + "<br />";
                        string shippingShipCountry = equipmentOrder.Customer.OtherShipCountry == null ? "" : WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherShipCountry)) + "<br />";
                        // The state comes from State1.StateName when available, or else from
                        // OtherShipState. If both are empty, no state text is written.
                        string shippingShipState = WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.State1 == null ? "" : equipmentOrder.Customer.State1.StateName));
                        string shippingShipStateOther = WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherShipState));
                        string shippingStateText = string.Empty;
                        if (!string.IsNullOrEmpty(shippingShipState))
                        {
                            shippingStateText = shippingShipState;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(shippingShipStateOther))
                            {
                                shippingStateText = shippingShipStateOther;
                            }
                        }

                        StringBuilder shippingInformation = new StringBuilder();
                        shippingInformation.Append("<p>");
                        shippingInformation.Append(shippingShipAddress1);
                        shippingInformation.Append(shippingShipAddress2);
                        shippingInformation.Append(shippingShipCity);
                        shippingInformation.Append(shippingStateText);
                        // "&nbsp;" separates the state from the zip only when there is a state,
                        // such as "Florida&nbsp;32801<br />".
                        shippingInformation.Append(string.IsNullOrEmpty(shippingStateText) ? shippingShipZip : "&nbsp;" + shippingShipZip);
                        // The country, when present, comes after the zip line. It comes from
                        // OtherShipCountry.
                        shippingInformation.Append(shippingShipCountry);
                        shippingInformation.Append("</p>");
                        // The builder always holds "<p>" and "</p>", so the emptiness test that
                        // matters is the comparison with "<p></p>". That happens when every
                        // shipping part was empty.
                        if (string.IsNullOrEmpty(Convert.ToString(shippingInformation)) || Convert.ToString(shippingInformation).ToLower() == "<p></p>")
                        {
                            emailContent = emailContent.Replace("##ShippingInformationLabel##", "");
                            emailContent = emailContent.Replace("##ShippingInformationData##", "");
                        }
                        else
                        {
                            // A non-empty block gets a bold "Shipping Information" label and the
                            // composed paragraph.
                            emailContent = emailContent.Replace("##ShippingInformationLabel##", "<p style='font-weight: bold;'>Shipping Information</p>");
                            emailContent = emailContent.Replace("##ShippingInformationData##", Convert.ToString(shippingInformation));
                        }
                    }
                    else
                    {
                        emailContent = emailContent.Replace("##ShippingInformationLabel##", "");
                        emailContent = emailContent.Replace("##ShippingInformationData##", "");
                    }
                }
                else
                {
                    emailContent = emailContent.Replace("##ShippingInformationLabel##", "");
                    emailContent = emailContent.Replace("##ShippingInformationData##", "");
                }

                // The billing state prefers State.StateName and falls back to OtherBillState. Both
                // values are encoded once here and inserted without a line break.
                string billState = WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.State == null ? "" : equipmentOrder.Customer.State.StateName));
                string billStateOther = WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherBillState));
                string billCountryOther = equipmentOrder.Customer.OtherBillCountry == null ? "" : WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.Customer.OtherBillCountry)) + "<br />";

                string billText = string.Empty;
                if (!string.IsNullOrEmpty(billState))
                {
                    billText = billState;
                }
                else
                {
                    if (!string.IsNullOrEmpty(billStateOther))
                    {
                        billText = billStateOther;
                    }
                }

                // Each billing line is encoded and ends with "<br />" only when it has a value.
                // Missing lines vanish from the email.
                string billingaddress1 = string.IsNullOrEmpty(equipmentOrder.Customer.BillAddress1) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.BillAddress1) + "<br />";
                string billingaddress2 = string.IsNullOrEmpty(equipmentOrder.Customer.BillAddress2) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.BillAddress2) + "<br />";
                string billingcity = string.IsNullOrEmpty(equipmentOrder.Customer.BillCity) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.BillCity) + "<br />";
                string billingstate = billText;
                string billingzipcode = string.IsNullOrEmpty(equipmentOrder.Customer.BillZip) ? "" : WebUtility.HtmlEncode(equipmentOrder.Customer.BillZip);

                // With a zip, the result reads like "32801<br />Canada<br />". Without one, only
                // the country line remains, or nothing if there is no OtherBillCountry.
                if (string.IsNullOrEmpty(billingzipcode))
                {
                    billingzipcode = billCountryOther;
                }
                else
                {
                    billingzipcode = billingzipcode + "<br />" + billCountryOther;
                }

                // The address becomes a mailto link preceded by a line break. An empty address
                // leaves ##emailaddress## blank.
                string emailAddress = string.IsNullOrEmpty(equipmentOrder.Customer.EmailAddress) ? "" : "<br /><a href='mailto:" + WebUtility.HtmlEncode(equipmentOrder.Customer.EmailAddress) + "'>" + WebUtility.HtmlEncode(equipmentOrder.Customer.EmailAddress) + "</a>";

                emailContent = emailContent.Replace("##billingaddress1##", billingaddress1);
                emailContent = emailContent.Replace("##billingaddress2##", billingaddress2);
                emailContent = emailContent.Replace("##billingcity##", billingcity);
                emailContent = emailContent.Replace("##billingstate##", billingstate);
                emailContent = emailContent.Replace("##billingzipcode##", billingzipcode);
                emailContent = emailContent.Replace("##emailaddress##", emailAddress);



                // The total shown is CashTotal plus CreditTotal, converted with Convert.ToString.
                emailContent = emailContent.Replace("##Total##", Convert.ToString(equipmentOrder.CashTotal + equipmentOrder.CreditTotal));

                // The card block is built only when the order's own EquipmentOrderDetails contain
                // a payment-method-1 row and the refund is a credit refund. Otherwise
                // ##ccpayment## becomes empty.
                StringBuilder creditCardPayment = new StringBuilder(string.Empty);
                // Checks payment is made by credit card or not 
                if (equipmentOrder.EquipmentOrderDetails.Where(x => x.PaymentMethodID == 1).Count() > 0 && equipmentOrder.IsRefundCredit == true)
                {
                    // Card type and last four digits are each added only if present. Each line
                    // ends with "<br/>".
                    if (equipmentOrder.AuthorizedPaymentProfile.CardType != null)
                    {
                        creditCardPayment.Append("Card Type : " + Convert.ToString(equipmentOrder.AuthorizedPaymentProfile.CardType.CardTypeName) + "<br/>");
                    }
                    if (equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit != null)
                    {
                        creditCardPayment.Append("Card Number : " + Convert.ToString(equipmentOrder.AuthorizedPaymentProfile.CardLastFourDigit) + "<br/>");
                    }
                    // Capture date and transaction ID are added only for orders flagged
                    // IsCreditBilled, and each only when non-null.
                    if (equipmentOrder.IsCreditBilled == true)
                    {
                        if (equipmentOrder.CapturePaymentTransactionDate != null)
                        {
                            creditCardPayment.Append("Date/Time: " + Convert.ToString(equipmentOrder.CapturePaymentTransactionDate) + "<br/>");
                        }

                        if (equipmentOrder.CapturePaymentTransactionID != null)
                        {
                            creditCardPayment.Append("Transaction ID: " + Convert.ToString(equipmentOrder.CapturePaymentTransactionID) + "<br/>");
                        }


                    }
                }



                emailContent = emailContent.Replace("##ccpayment##", Convert.ToString(creditCardPayment));
                // The logo placeholder gets the EmailLogoPath configuration value as it is.
                emailContent = emailContent.Replace("##emaillogo##", CommonLogic.GetConfigValue("EmailLogoPath"));

                // The whole composed HTML is written to the log, under a marker line, before any
                // mail is sent.
                WriteLog("------------ ORDER REFUND -----------------");
                WriteLog(emailContent);

                // Set MailAddress for Sender
                MailAddress mailFrom = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));

                // Set MailAddress for Receiver  
                if (equipmentOrder.Customer.EmailAddress != null && equipmentOrder.Customer.EmailAddress != string.Empty)
                {
                    // The customer is mailed only with a non-empty address and a matched scooter
                    // or wheelchair row. The subject joins two configuration values with " – ".
                    if (isScooterWheelchair)
                    {
                        MailAddress mailTo = new MailAddress(equipmentOrder.Customer.EmailAddress, equipmentOrder.Customer.FirstName + " " + equipmentOrder.Customer.LastName);
                        CommonLogic.SendMail(mailFrom, mailTo, null, null, emailContent, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – " + CommonLogic.GetConfigValue("LANVOLIOOrderRefundSubject"), "Refund Confirmation Email", equipmentOrder.ID);

                    }
                }
                // Orders with loaded rows but no matching device type go to
                // GenericOrderRefundEmail instead. This path does not depend on the customer
                // having an email address.
                if (isCompanyOrder)
                {
                    GenericOrderRefundEmail(equipmentOrder);
                }


            }
            catch (Exception)
            {
                // Any exception raised in the method is replaced by this one with a fixed message
                // and no inner exception. This covers template lookups, missing related objects,
                // date splitting and mail sending.
                throw new Exception("There was an error in mail sending for refund information");
            }
            #endregion

        }



    }

}
