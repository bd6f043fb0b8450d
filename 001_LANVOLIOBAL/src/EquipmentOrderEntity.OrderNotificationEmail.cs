/*
 * Builds and sends the internal new-order notification email for an equipment rental order by
 * loading receipt template 15 and replacing its {{...}} placeholders with order, customer, pricing
 * and pickup text. OrderNotificationEmail takes its values from a flat OrderNotificationModel.
 * NewOrderNotificationEmail reloads the order detail, operator and customer records, and returns
 * the payment-method label it built. Both run the same steps: choose the greeting name, fill order
 * and price fields, pick a payment-method label, remove or fill the optional price-adjustment and
 * promo-code rows, add billing and pickup or shipping text, then send through CommonLogic.SendMail
 * and log the result.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Text;
using System.Data;
using System.Web.UI;
using System.Net.Mime;
using System.Web.UI.WebControls;
using HiQPdf;
using System.Data.SqlClient;

namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {
        /// <summary>
        /// Fills the notification template from values the caller has already collected in the
        /// model and sends it. The only records it reads itself are the greeting name (when no
        /// operator name is given), the pickup location name and the shipping state. Nothing is
        /// returned; success or failure of the send is only written to the log.
        /// </summary>
        public void OrderNotificationEmail(OrderNotificationModel orderNotificationModel)
        {
            try
            {
                WriteLog("----------------------------------- Order Notification Email -------------------------------------");
                WriteLog("(OrderNotificationEmail) Process Started to send Mail.");
                string MailBody = string.Empty;

                ReceiptTemplateEntity receiptTemplateEntity = new ReceiptTemplateEntity();
                // Template code 15 is the one shared with NewOrderNotificationEmail. If no
                // template is found, MailBody stays empty, every Replace below is a no-op, and an
                // empty body is still sent.
                ReceiptTemplate receiptTemplate = receiptTemplateEntity.GetReceiptTemplateByTemplateCode(15); ;

                if (receiptTemplate != null)
                {
                    MailBody = receiptTemplate.TemplateContent;
                }

                // The greeting uses the operator's name only when both first and last name are
                // present. Otherwise it falls back to the customer behind the order. Every branch
                // replaces {{FullName}}, with empty text where no name is found, so the raw
                // placeholder never reaches the email.
                if (!string.IsNullOrEmpty(orderNotificationModel.OperatorFirstName) && !string.IsNullOrEmpty(orderNotificationModel.OperatorLastName))

                {
                    MailBody = MailBody.Replace("{{FullName}}", HttpUtility.HtmlEncode(orderNotificationModel.OperatorFirstName + " " + orderNotificationModel.OperatorLastName));
                }
                else if (orderNotificationModel.EquipmentOrderID > 0)
                {
                    //Get Customer.
                    EquipmentOrderEntity equipmentOrderEntity = new EquipmentOrderEntity();
                    CustomerEntity customerEntity = new CustomerEntity();
                    EquipmentOrder equipmentOrder = equipmentOrderEntity.GetEquipmentOrderByID(orderNotificationModel.EquipmentOrderID);
                    if (equipmentOrder != null)
                    {
                        // For a company order the customer is taken from the order's detail row.
                        // For any other order it comes from the order's own CustomerID.
                        // Convert.ToBoolean turns a null flag into false, so such orders take the
                        // non-company path.
                        if (Convert.ToBoolean(equipmentOrder.IsCompanyOrder))
                        {
                            //Get Customer From Equipment Order detail.
                            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                            EquipmentOrderDetail equipmentOrderDetail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByOrderID(equipmentOrder.ID);

                            if (equipmentOrderDetail != null)
                            {
                                Customer customer = customerEntity.GetCustomerByID(Convert.ToInt64(equipmentOrderDetail.CustomerID));
                                if (customer != null)
                                {
                                    MailBody = MailBody.Replace("{{FullName}}", HttpUtility.HtmlEncode(customer.FirstName + " " + customer.LastName));
                                }
                                else
                                {
                                    MailBody = MailBody.Replace("{{FullName}}", string.Empty);
                                }
                            }
                            else
                            {
                                MailBody = MailBody.Replace("{{FullName}}", string.Empty);
                            }
                        }
                        else
                        {
                            Customer customer = customerEntity.GetCustomerByID(Convert.ToInt64(equipmentOrder.CustomerID));
                            if (customer != null)
                            {
                                MailBody = MailBody.Replace("{{FullName}}", HttpUtility.HtmlEncode(customer.FirstName + " " + customer.LastName));
                            }
                            else
                            {
                                MailBody = MailBody.Replace("{{FullName}}", string.Empty);
                            }
                        }
                    }
                    else
                    {
                        MailBody = MailBody.Replace("{{FullName}}", string.Empty);
                    }
                }
                else
                {
                    MailBody = MailBody.Replace("{{FullName}}", string.Empty);
                }


                // The greeting is already settled here; the remaining fields come mostly straight
                // from the model.
                string OrderIDWithPrefix = GetOrderIDWithPrefix(orderNotificationModel.EquipmentOrderID);
                string CurrentDate = DateFormat(DateTime.Now);
                // Convert.ToDateTime throws FormatException on text that is not a date, which ends
                // in the catch at the bottom; a null string gives DateTime.MinValue instead.
                DateTime PickUpDateTime = Convert.ToDateTime(orderNotificationModel.PickUpDate);
                DateTime ReturnDateTime = Convert.ToDateTime(orderNotificationModel.ReturnDate);
                // The day count is the second-to-last space-separated word, for example "Rental 3
                // Days" splits into three parts and index 1 gives "3". A one-word period makes the
                // index -1 and throws into the catch.
                string[] RentalPeriodArray = orderNotificationModel.RentalPeriod.Split(' ');

                string DayCount = RentalPeriodArray[RentalPeriodArray.Length - 2];

                MailBody = MailBody.Replace("{{OrderNumber}}", OrderIDWithPrefix);
                MailBody = MailBody.Replace("{{CurrentDate}}", CurrentDate);
                // Free-text values are HTML-encoded because the template is HTML, so a note
                // containing "<b>" shows as text rather than markup. Numbers and the prefixed
                // order ID are inserted as they are.
                MailBody = MailBody.Replace("{{DeviceName}}", HttpUtility.HtmlEncode(orderNotificationModel.ItemName));
                MailBody = MailBody.Replace("{{ComplimentaryAccessory}}", HttpUtility.HtmlEncode(orderNotificationModel.AccessoryType));
                MailBody = MailBody.Replace("{{Notes}}", HttpUtility.HtmlEncode(orderNotificationModel.Note));
                MailBody = MailBody.Replace("{{RentalPeriod}}", HttpUtility.HtmlEncode(orderNotificationModel.RentalPeriod));
                MailBody = MailBody.Replace("{{PickupDate}}", HttpUtility.HtmlEncode(orderNotificationModel.PickUpDate));
                MailBody = MailBody.Replace("{{PickupTime}}", HttpUtility.HtmlEncode(orderNotificationModel.PickUpTime));
                MailBody = MailBody.Replace("{{ReturnDate}}", HttpUtility.HtmlEncode(orderNotificationModel.ReturnDate));
                MailBody = MailBody.Replace("{{ReturnTime}}", HttpUtility.HtmlEncode(orderNotificationModel.ReturnTime));
                // Each notification describes a single device, so the quantity is always written
                // as 1.
                MailBody = MailBody.Replace("{{Quantity}}", Convert.ToString(1));
                MailBody = MailBody.Replace("{{Deliveryfee}}", Convert.ToString(orderNotificationModel.DeliveryFee));
                MailBody = MailBody.Replace("{{DevicePrice}}", Convert.ToString(orderNotificationModel.ExtPriceWithOutPromoCodeEffectAndChairPad));
                // SubTotal shows the promo-adjusted extended price when a promo code was used,
                // otherwise the price without the promo effect.
                MailBody = MailBody.Replace("{{SubTotal}}", orderNotificationModel.IsPromoCodeUsed ? Convert.ToString(orderNotificationModel.ExtPriceWithPromoCodeEffect) : Convert.ToString(orderNotificationModel.ExtPriceWithOutPromoCodeEffect));

                string PaymentMethod = "";

                // The label combines the base method ("Cash" wording for anything other than
                // "Credit Card") with bonus days or a promo code. The first matching branch wins.
                // Bonus profile without promo gives "Bonus Day(s) & ...". No bonus profile, a
                // promo and a positive delivery fee give "... & Promo Code". A bonus profile
                // together with a promo gives "Bonus Day". Anything else, such as a promo with a
                // zero delivery fee, prints the model's method text as is.
                if (orderNotificationModel.UsedPaymentMethod != "Credit Card")
                {
                    if ((orderNotificationModel.DeliveryFee > 0 || orderNotificationModel.DeliveryFee == 0) && orderNotificationModel.IsBonusdayProfile && !orderNotificationModel.IsPromoCodeUsed)
                    {
                        PaymentMethod = "Bonus Day(s) & Cash";
                    }
                    else if (orderNotificationModel.DeliveryFee > 0 && (orderNotificationModel.IsBonusdayProfile == false && orderNotificationModel.IsPromoCodeUsed == true))
                    {
                        PaymentMethod = "Cash & Promo Code";
                    }
                    else if (orderNotificationModel.IsBonusdayProfile)
                    {
                        PaymentMethod = "Bonus Day";
                    }
                    else
                    {
                        PaymentMethod = orderNotificationModel.UsedPaymentMethod;
                    }
                }
                else
                {
                    if ((orderNotificationModel.DeliveryFee > 0 || orderNotificationModel.DeliveryFee == 0) && orderNotificationModel.IsBonusdayProfile && !orderNotificationModel.IsPromoCodeUsed)
                    {
                        PaymentMethod = "Bonus Day(s) & Credit Card";
                    }
                    else if (orderNotificationModel.DeliveryFee > 0 && (orderNotificationModel.IsBonusdayProfile == false && orderNotificationModel.IsPromoCodeUsed == true))
                    {
                        PaymentMethod = "Credit Card & Promo Code";
                    }
                    else if (orderNotificationModel.IsBonusdayProfile)
                    {
                        PaymentMethod = "Bonus Day";
                    }
                    else
                    {
                        PaymentMethod = orderNotificationModel.UsedPaymentMethod;
                    }
                }




                // Regex.Replace with a lazy .+? and Singleline removes every <tr
                // id="PriceAdjustment..."> row up to its own closing </tr>, even across line
                // breaks. The row disappears for non-bonus orders instead of showing an empty
                // amount.
                if (!orderNotificationModel.IsBonusdayProfile)
                {
                    MailBody = Regex.Replace(MailBody, "<tr id=\"PriceAdjustment.+?<\\/tr>",
                                                        string.Empty
                                                                , RegexOptions.Singleline);
                }
                else
                {
                    // The adjustment is written as a deduction, for example 15 becomes "-$15".
                    MailBody = MailBody.Replace("{{PriceAdjustment}}", "-$" + Convert.ToString(orderNotificationModel.PriceAdjustment));
                }

                // The promo-code row is removed the same way when no promo was used. PromotionType
                // true formats a fixed amount ("$5 off"); false formats a percentage ("5% off").
                if (!orderNotificationModel.IsPromoCodeUsed)
                {
                    MailBody = Regex.Replace(MailBody, "<tr id=\"PromoCode.+?<\\/tr>",
                                                        string.Empty
                                                                , RegexOptions.Singleline);
                }
                else
                {
                    MailBody = MailBody.Replace("{{PromoCode}}", orderNotificationModel.PromotionType ? "$" + orderNotificationModel.PromotionFigure + " off" : orderNotificationModel.PromotionFigure + "% off");
                }

                MailBody = MailBody.Replace("{{PaymentMethod}}", HttpUtility.HtmlEncode(PaymentMethod));
                MailBody = MailBody.Replace("{{Total}}", Convert.ToString(orderNotificationModel.PriceWithTax));
                MailBody = MailBody.Replace("{{Tax}}", Convert.ToString(orderNotificationModel.TaxOnPrice));

                MailBody = MailBody.Replace("{{CellNumber}}", HttpUtility.HtmlEncode(orderNotificationModel.CellNumber));
                MailBody = MailBody.Replace("{{Email}}", HttpUtility.HtmlEncode(orderNotificationModel.Email));
                MailBody = MailBody.Replace("{{HomeNumber}}", HttpUtility.HtmlEncode(orderNotificationModel.HomeNumber));
                // {{CustomerName}} always uses the model's billing first and last name,
                // independent of the {{FullName}} greeting chosen above.
                MailBody = MailBody.Replace("{{CustomerName}}", HttpUtility.HtmlEncode(orderNotificationModel.FirstName + " " + orderNotificationModel.LastName));
                MailBody = MailBody.Replace("{{BillAddress1}}", HttpUtility.HtmlEncode(orderNotificationModel.Address1));
                MailBody = MailBody.Replace("{{BillAddress2}}", HttpUtility.HtmlEncode(orderNotificationModel.Address2));
                MailBody = MailBody.Replace("{{BillCity}}", HttpUtility.HtmlEncode(orderNotificationModel.City));
                MailBody = MailBody.Replace("{{BillState}}", HttpUtility.HtmlEncode(orderNotificationModel.ShippingStateName));
                MailBody = MailBody.Replace("{{BillZip}}", HttpUtility.HtmlEncode(orderNotificationModel.Zip));

                // A positive PickupLocationID is resolved through the Locations query. If no row
                // matches, FirstOrDefault yields null and reading LocationName throws into the
                // catch. Otherwise the name the model already carries is used.
                string LocationName = orderNotificationModel.PickupLocationID > 0 ? db.Locations.Where(x => x.ID == orderNotificationModel.PickupLocationID).FirstOrDefault().LocationName : orderNotificationModel.PickuplocationNameReceipt;

                MailBody = MailBody.Replace("{{Destination}}", HttpUtility.HtmlEncode(LocationName));

                // {{PickupLocation}} holds either the full shipping address or the pickup location
                // name. Each part is encoded before the literal "<br/>" separator is added, so
                // only the separator acts as markup.
                StringBuilder Location = new StringBuilder();
                //Check Shipping Address.
                if (orderNotificationModel.IsShippingAddress)
                {
                    //Get State Name.
                    StateEntity stateEntity = new StateEntity();
                    // A state ID with no match leaves stateInfo null, and the StateName read below
                    // then throws into the catch.
                    State stateInfo = stateEntity.GetStateByID(Convert.ToInt32(orderNotificationModel.ShippingStateID));

                    // Parts are joined with ", ", and the optional second line is skipped when
                    // empty. For example "1 Main St", "Springfield", state name and "12345" give
                    // "1 Main St, Springfield, <state>, 12345", with any delivery note on a new
                    // line.
                    Location.Append((HttpUtility.HtmlEncode(orderNotificationModel.ShippingAddressLine1) + ", "));
                    if (!string.IsNullOrEmpty(orderNotificationModel.ShippingAddressLine2))
                    {
                        Location.Append((HttpUtility.HtmlEncode(orderNotificationModel.ShippingAddressLine2) + ", "));
                    }
                    Location.Append((HttpUtility.HtmlEncode(orderNotificationModel.ShippingCity) + ", "));
                    Location.Append((HttpUtility.HtmlEncode(stateInfo.StateName) + ", "));
                    Location.Append(HttpUtility.HtmlEncode(orderNotificationModel.ShippingZipcode));

                    if (!string.IsNullOrEmpty(orderNotificationModel.ShippingDeliveryNote))
                    {
                        Location.Append("<br/>" + HttpUtility.HtmlEncode(orderNotificationModel.ShippingDeliveryNote));
                    }

                    MailBody = MailBody.Replace("{{PickupLocation}}", Location.ToString());
                }
                else
                {
                    Location.Append(HttpUtility.HtmlEncode(orderNotificationModel.CustomerPickupLocation) + "<br/>");

                    MailBody = MailBody.Replace("{{PickupLocation}}", Location.ToString());
                }


                // The chair-pad row is filled only when the option is available; otherwise its
                // three placeholders are blanked. The closing braces stop "{{ChairPaid}}" from
                // matching inside "{{ChairPaidQuantity}}" or "{{ChairPaidPrice}}", so the order of
                // these calls does not matter.
                if (orderNotificationModel.IsChairPadOptionAvailable)
                {
                    MailBody = MailBody.Replace("{{ChairPaid}}", "Chair Pad Requirement");
                    MailBody = MailBody.Replace("{{ChairPaidQuantity}}", Convert.ToString(1));
                    MailBody = MailBody.Replace("{{ChairPaidPrice}}", "$" + orderNotificationModel.ChairPadPrice.ToString());
                }
                else
                {
                    MailBody = MailBody.Replace("{{ChairPaid}}", "");
                    MailBody = MailBody.Replace("{{ChairPaidQuantity}}", "");
                    MailBody = MailBody.Replace("{{ChairPaidPrice}}", "");
                }

                // The sender comes from the FromNoReply config values, the primary recipient is a
                // fixed address, and the second address comes from the RentalToEmail app setting.
                // A missing RentalToEmail key makes ToString throw into the catch.
                MailAddress fromAccount = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                MailAddress toAccount = new MailAddress("orders@contoso.example", "Order Desk");
                MailAddress CCAccount = new MailAddress(ConfigurationManager.AppSettings["RentalToEmail"].ToString(), "Rentals Desk");

                WriteLog("-----------------------------------'" + orderNotificationModel.EquipmentOrderID.ToString() + "'-----------------------------------");


                // The subject carries the prefixed order number and the current date formatted by
                // DateFormat.
                string EmailSubject = "[Contoso Rentals] New customer order (" + OrderIDWithPrefix + ") - " + DateFormat(DateTime.Now) + "  ";
                // SendMail receives the sender, the rentals address, null, the fixed order
                // address, the body, subject, a label and the order ID, in that order. Its bool
                // result is only logged and does not change the flow.
                bool NotificationMail = CommonLogic.SendMail(fromAccount, CCAccount, null, toAccount, MailBody, EmailSubject, "Order Confirmation Email", orderNotificationModel.EquipmentOrderID);

                WriteLog("notificatin mainl :'" + NotificationMail.ToString() + "'");
            }
            catch (Exception ecp)
            {
                // The new Exception's message is the fixed prefix plus the caught exception's
                // InnerException text. When that is null, only the prefix remains, and the caught
                // exception is not attached as inner exception.
                throw new Exception("There was an error in mail sending" + ecp.InnerException);
            }
        }

        /// <summary>
        /// Builds the same notification from stored records instead of a prefilled model. It loads
        /// the order detail by OrderId, the operator from that detail, and the customer from the
        /// request's CustomerID or the detail's. It returns the payment-method label so the caller
        /// can reuse it. A missing order detail or operator throws when it is first dereferenced,
        /// and the catch rewraps that as a plain Exception.
        /// </summary>
        public string NewOrderNotificationEmail(EquipmentOrderRequest orderNotificationModel, EquipmentOrder equipmentOrder)
        {
            try
            {
                WriteLog("----------------------------------- Order Notification Email -------------------------------------");
                WriteLog("(OrderNotificationEmail) Process Started to send Mail.");
                string MailBody = string.Empty;

                ReceiptTemplateEntity receiptTemplateEntity = new ReceiptTemplateEntity();
                EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                EquipmentOrderDetail equipmentOrderDetail = equipmentOrderDetailEntity.GetEquipmentOrderDetailByOrderID(orderNotificationModel.OrderId);
                OperatorEntity operatorEntity = new OperatorEntity();
                LANVOLIO.DAL.Operator operatorInfo = operatorEntity.GetOperatorByID(equipmentOrderDetail.OperatorID);

                // A positive CustomerID on the request takes precedence; otherwise the customer
                // recorded on the order detail is used. This customer supplies both the fallback
                // greeting and all billing fields below.
                long CustomerId = orderNotificationModel.CustomerID > 0 ? Convert.ToInt64(orderNotificationModel.CustomerID) : Convert.ToInt64(equipmentOrderDetail.CustomerID);
                CustomerEntity customerEntity = new CustomerEntity();
                Customer customer = customerEntity.GetCustomerByID(Convert.ToInt64(CustomerId));

                ReceiptTemplate receiptTemplate = receiptTemplateEntity.GetReceiptTemplateByTemplateCode(15); ;

                if (receiptTemplate != null)
                {
                    MailBody = receiptTemplate.TemplateContent;
                }

                // When the operator has both names, the greeting prefers the occupant's name for a
                // positive OccupantID, looked up by customer, operator and occupant. Otherwise it
                // uses the operator's own name. Without operator names, the customer loaded above
                // is greeted when OrderId is positive, and every other path blanks {{FullName}}.
                if (!string.IsNullOrEmpty(operatorInfo.FirstName) && !string.IsNullOrEmpty(operatorInfo.LastName))

                {
                    if (orderNotificationModel.OccupantID > 0)
                    {
                        //Get Occupant Name.
                        OccupantEntity occupantEntity = new OccupantEntity();
                        string OccupantName = occupantEntity.GetOperatorOccupantName(Convert.ToInt64(CustomerId), operatorInfo.ID, Convert.ToInt64(orderNotificationModel.OccupantID));
                        MailBody = MailBody.Replace("{{FullName}}", HttpUtility.HtmlEncode(OccupantName));
                    }
                    else
                    {
                        MailBody = MailBody.Replace("{{FullName}}", HttpUtility.HtmlEncode(operatorInfo.FirstName + " " + operatorInfo.LastName));
                    }

                }
                else if (orderNotificationModel.OrderId > 0)
                {
                    //Get Customer.
                    CustomerEntity customerEntity1 = new CustomerEntity();
                    if (orderNotificationModel != null)
                    {
                        if (customer != null)
                        {
                            MailBody = MailBody.Replace("{{FullName}}", HttpUtility.HtmlEncode(customer.FirstName + " " + customer.LastName));
                        }
                        else
                        {
                            MailBody = MailBody.Replace("{{FullName}}", string.Empty);
                        }
                    }
                    else
                    {
                        MailBody = MailBody.Replace("{{FullName}}", string.Empty);
                    }
                }
                else
                {
                    MailBody = MailBody.Replace("{{FullName}}", string.Empty);
                }

                // "MM-dd-yy hh:mm tt" gives text like "03-07-24 02:30 PM". Splitting on spaces
                // makes part 0 the date and parts 1 and 2 the time "02:30 PM", which the pickup
                // and return placeholders below are built from.
                DateTime arrivalDate = equipmentOrderDetail.ArrivalDate;
                string PickUpDateTime = arrivalDate.ToString("MM-dd-yy hh:mm tt");
                DateTime departureDate = equipmentOrderDetail.DepartureDate;
                string ReturnDateTime = departureDate.ToString("MM-dd-yy hh:mm tt");

                string OrderIDWithPrefix = GetOrderIDWithPrefix(orderNotificationModel.OrderId);
                string CurrentDate = DateFormat(DateTime.Now);
                DateTime PickUpDateTime1 = Convert.ToDateTime(equipmentOrderDetail.ArrivalDate);
                DateTime ReturnDateTime1 = Convert.ToDateTime(equipmentOrderDetail.DepartureDate);

                MailBody = MailBody.Replace("{{OrderNumber}}", OrderIDWithPrefix);
                MailBody = MailBody.Replace("{{CurrentDate}}", CurrentDate);
                MailBody = MailBody.Replace("{{DeviceName}}", HttpUtility.HtmlEncode(equipmentOrderDetail.DeviceType.DeviceTypeName));
                // AccessoryType is only read when AccessoryTypeID is above zero, with null counted
                // as 0. Otherwise the accessory text is empty.
                MailBody = MailBody.Replace("{{ComplimentaryAccessory}}", (equipmentOrderDetail.AccessoryTypeID ?? 0) > 0 ? HttpUtility.HtmlEncode(equipmentOrderDetail.AccessoryType.AccessoryTypeName) : string.Empty);
                MailBody = MailBody.Replace("{{Notes}}", HttpUtility.HtmlEncode(equipmentOrderDetail.Note));
                MailBody = MailBody.Replace("{{RentalPeriod}}", HttpUtility.HtmlEncode(orderNotificationModel.equipmentOrderDetailRequest.RentalPeriod));
                MailBody = MailBody.Replace("{{PickupDate}}", PickUpDateTime.Split(' ')[0]);
                MailBody = MailBody.Replace("{{PickupTime}}", PickUpDateTime.Split(' ')[1] + " " + PickUpDateTime.Split(' ')[2]);
                MailBody = MailBody.Replace("{{ReturnDate}}", ReturnDateTime.Split(' ')[0]);
                MailBody = MailBody.Replace("{{ReturnTime}}", ReturnDateTime.Split(' ')[1] + " " + ReturnDateTime.Split(' ')[2]);
                MailBody = MailBody.Replace("{{Quantity}}", Convert.ToString(1));
                MailBody = MailBody.Replace("{{Deliveryfee}}", Convert.ToString(orderNotificationModel.DeliveryFee));
                MailBody = MailBody.Replace("{{DevicePrice}}", Convert.ToString(orderNotificationModel.DeviceOrignalPriceWithChairPad));

                // SubTotal is derived rather than stored: CreditTotal minus delivery fee minus
                // tax. For example 120 - 10 - 8 = 102. The same figure is kept as CreditBalance
                // for the payment-method choice.
                MailBody = MailBody.Replace("{{SubTotal}}", Convert.ToString(orderNotificationModel.CreditTotal - orderNotificationModel.DeliveryFee - orderNotificationModel.TaxOnPrice));

                string PaymentMethod = "";
                decimal CreditBalance = orderNotificationModel.CreditTotal - orderNotificationModel.DeliveryFee - orderNotificationModel.TaxOnPrice;

                // This chain is ordered differently from the first method, so the first matching
                // branch decides. Outside PaymentMethodID 1, a bonus profile with no promotion and
                // a positive fee or balance gives "Bonus Day(s) & Credit Card". Any other bonus
                // profile gives "Bonus Day". A promotion without bonus and with a positive fee or
                // balance gives "Credit Card & Promo Code". The last fallback reads
                // PaymentMethod.PaymentMethodName from the detail.
                if (equipmentOrderDetail.PaymentMethodID != 1)
                {
                    if ((orderNotificationModel.DeliveryFee > 0 || CreditBalance > 0) && equipmentOrderDetail.IsBonusBillingProfile && equipmentOrderDetail.PromotionID == null)
                    {
                        PaymentMethod = "Bonus Day(s) & Credit Card";
                    }
                    else if (equipmentOrderDetail.IsBonusBillingProfile)
                    {
                        PaymentMethod = "Bonus Day";
                    }
                    else if ((orderNotificationModel.DeliveryFee > 0 || CreditBalance > 0) && equipmentOrderDetail.IsBonusBillingProfile == false && equipmentOrderDetail.PromotionID != null)
                    {
                        PaymentMethod = "Credit Card & Promo Code";
                    }
                    else
                    {
                        PaymentMethod = equipmentOrderDetail.PaymentMethod.PaymentMethodName;
                    }
                }
                else
                {
                    // For PaymentMethodID 1, the combined bonus label requires a positive balance
                    // and a positive BonusBillingProfileID rather than the IsBonusBillingProfile
                    // flag. The promo case is checked before the plain "Bonus Day" case.
                    if (CreditBalance > 0 && equipmentOrderDetail.BonusBillingProfileID != null && equipmentOrderDetail.BonusBillingProfileID > 0 && equipmentOrderDetail.PromotionID == null)
                    {
                        PaymentMethod = "Bonus Day(s) & Credit Card";
                    }
                    else if ((orderNotificationModel.DeliveryFee > 0 || CreditBalance > 0) && equipmentOrderDetail.IsBonusBillingProfile == false && equipmentOrderDetail.PromotionID != null)
                    {
                        PaymentMethod = "Credit Card & Promo Code";
                    }
                    else if (equipmentOrderDetail.IsBonusBillingProfile)
                    {
                        PaymentMethod = "Bonus Day";
                    }
                    else
                    {
                        PaymentMethod = equipmentOrderDetail.PaymentMethod.PaymentMethodName;
                    }
                }

                // The row removal and placeholder filling follow the same rules as in
                // OrderNotificationEmail. Here they are driven by the stored IsBonusBillingProfile
                // flag and by whether PromotionID is set.
                if (!equipmentOrderDetail.IsBonusBillingProfile)
                {
                    MailBody = Regex.Replace(MailBody, "<tr id=\"PriceAdjustment.+?<\\/tr>",
                                                        string.Empty
                                                                , RegexOptions.Singleline);
                }
                else
                {
                    MailBody = MailBody.Replace("{{PriceAdjustment}}", "-$" + Convert.ToString(orderNotificationModel.PriceAdjustment));
                }

                if (equipmentOrderDetail.PromotionID == null)
                {
                    MailBody = Regex.Replace(MailBody, "<tr id=\"PromoCode.+?<\\/tr>",
                                                        string.Empty
                                                                , RegexOptions.Singleline);
                }
                else
                {
                    // A positive PromotionID formats PromotionFigure as a dollar amount ("$5
                    // off"); otherwise as a percentage ("5% off").
                    MailBody = MailBody.Replace("{{PromoCode}}", equipmentOrderDetail.PromotionID > 0 ? "$" + equipmentOrderDetail.PromotionFigure.ToString() + " off" : equipmentOrderDetail.PromotionFigure.ToString() + "% off");
                }

                MailBody = MailBody.Replace("{{PaymentMethod}}", HttpUtility.HtmlEncode(PaymentMethod));
                MailBody = MailBody.Replace("{{Total}}", Convert.ToString(orderNotificationModel.PriceWithTax));
                MailBody = MailBody.Replace("{{Tax}}", Convert.ToString(orderNotificationModel.TaxOnPrice));

                // Contact and billing fields come from the customer loaded at the start. If that
                // lookup found nothing, the first access here throws into the catch.
                MailBody = MailBody.Replace("{{CellNumber}}", HttpUtility.HtmlEncode(customer.CellNumber));
                MailBody = MailBody.Replace("{{Email}}", HttpUtility.HtmlEncode(customer.EmailAddress));
                MailBody = MailBody.Replace("{{HomeNumber}}", HttpUtility.HtmlEncode(customer.HomeNumber));
                MailBody = MailBody.Replace("{{CustomerName}}", HttpUtility.HtmlEncode(customer.FirstName + " " + customer.LastName));
                MailBody = MailBody.Replace("{{BillAddress1}}", HttpUtility.HtmlEncode(customer.BillAddress1));
                MailBody = MailBody.Replace("{{BillAddress2}}", HttpUtility.HtmlEncode(customer.BillAddress2));
                MailBody = MailBody.Replace("{{BillCity}}", HttpUtility.HtmlEncode(customer.BillCity));
                // A positive BillStateID is turned into a state name by lookup; otherwise the
                // free-text OtherBillState is shown.
                MailBody = MailBody.Replace("{{BillState}}", HttpUtility.HtmlEncode(customer.BillStateID > 0 ? new StateEntity().GetStateByID(Convert.ToInt32(customer.BillStateID)).StateName : customer.OtherBillState));
                MailBody = MailBody.Replace("{{BillZip}}", HttpUtility.HtmlEncode(customer.BillZip));

                // {{Destination}} comes from the order's own Location navigation, not from the
                // detail's pickup location.
                MailBody = MailBody.Replace("{{Destination}}", HttpUtility.HtmlEncode(equipmentOrder.Location.LocationName));

                StringBuilder Location = new StringBuilder();
                //Check Shipping Address.
                if (equipmentOrderDetail.PickupLocationID == 5 && equipmentOrderDetail.IsShippingAddress)
                {
                    if (equipmentOrderDetail.ShipStateID != 0 && !string.IsNullOrEmpty(equipmentOrderDetail.ShipAddress1))
                    {
                        //Get State Name.
                        StateEntity stateEntity = new StateEntity();
                        State stateInfo = stateEntity.GetStateByID(Convert.ToInt32(equipmentOrderDetail.ShipStateID));

                        Location.Append((HttpUtility.HtmlEncode(equipmentOrderDetail.ShipAddress1) + ", "));
                        if (!string.IsNullOrEmpty(equipmentOrderDetail.ShipAddress2))
                        {
                            Location.Append((HttpUtility.HtmlEncode(equipmentOrderDetail.ShipAddress2) + ", "));
                        }
                        Location.Append((HttpUtility.HtmlEncode(equipmentOrderDetail.ShipCity) + ", "));
                        // A state lookup that finds nothing leaves the state part out instead of
                        // throwing, so the address runs from city straight to zip.
                        Location.Append(stateInfo != null ? (HttpUtility.HtmlEncode(stateInfo.StateName) + ", ") : string.Empty);
                        Location.Append(HttpUtility.HtmlEncode(equipmentOrderDetail.ShipZip));

                        if (!string.IsNullOrEmpty(equipmentOrderDetail.ShipDeliveryNotes))
                        {
                            Location.Append("<br/>" + HttpUtility.HtmlEncode(equipmentOrderDetail.ShipDeliveryNotes));
                        }

                        MailBody = MailBody.Replace("{{PickupLocation}}", Location.ToString());
                    }
                    else
                    {
                        CustomerPickupLocationEntity customerPickupLocationEntity = new CustomerPickupLocationEntity();
                        CustomerPickupLocation customerPickupLocation = customerPickupLocationEntity.GetCustomerPickupLocationByID(Convert.ToInt32(equipmentOrderDetail.PickupLocationID));
                        Location.Append(HttpUtility.HtmlEncode(customerPickupLocation.CustomerPickupLocationName) + "<br/>");

                        MailBody = MailBody.Replace("{{PickupLocation}}", Location.ToString());
                    }
                }
                else
                {
                    CustomerPickupLocationEntity customerPickupLocationEntity = new CustomerPickupLocationEntity();
                    CustomerPickupLocation customerPickupLocation = customerPickupLocationEntity.GetCustomerPickupLocationByID(Convert.ToInt32(equipmentOrderDetail.PickupLocationID));
                    Location.Append(HttpUtility.HtmlEncode(customerPickupLocation.CustomerPickupLocationName) + "<br/>");

                    MailBody = MailBody.Replace("{{PickupLocation}}", Location.ToString());
                }

                // The chair-pad row is filled when the detail has a positive ChairpadID, with the
                // price taken from the request's detail. Otherwise its placeholders are blanked.
                if (equipmentOrderDetail.ChairpadID > 0)
                {
                    MailBody = MailBody.Replace("{{ChairPaid}}", "Chair Pad Requirement");
                    MailBody = MailBody.Replace("{{ChairPaidQuantity}}", Convert.ToString(1));
                    MailBody = MailBody.Replace("{{ChairPaidPrice}}", "$" + Convert.ToString(orderNotificationModel.equipmentOrderDetailRequest.ChairPadPrice));
                }
                else
                {
                    MailBody = MailBody.Replace("{{ChairPaid}}", "");
                    MailBody = MailBody.Replace("{{ChairPaidQuantity}}", "");
                    MailBody = MailBody.Replace("{{ChairPaidPrice}}", "");
                }

                // Recipients, subject and the send call match OrderNotificationEmail, with OrderId
                // used for the log banner and the send.
                MailAddress fromAccount = new MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));
                MailAddress toAccount = new MailAddress("orders@contoso.example", "Order Desk");
                MailAddress CCAccount = new MailAddress(ConfigurationManager.AppSettings["RentalToEmail"].ToString(), "Rentals Desk");

                WriteLog("-----------------------------------'" + OrderIDWithPrefix + "'-----------------------------------");


                string EmailSubject = "[Contoso Rentals] New customer order (" + OrderIDWithPrefix + ") - " + DateFormat(DateTime.Now) + "  ";
                bool NotificationMail = CommonLogic.SendMail(fromAccount, CCAccount, null, toAccount, MailBody, EmailSubject, "Order Confirmation Email", orderNotificationModel.OrderId);

                WriteLog("notificatin mainl :'" + NotificationMail.ToString() + "'");

                // The label is returned only after the send call has finished. Whether SendMail
                // reported success or failure, the label is still returned; only an exception
                // stops it.
                return PaymentMethod;
            }
            catch (Exception ecp)
            {
                // As in the first method, the rethrown message keeps only the caught exception's
                // InnerException text after the prefix.
                throw new Exception("There was an error in mail sending" + ecp.InnerException);
            }
        }
    }
}
