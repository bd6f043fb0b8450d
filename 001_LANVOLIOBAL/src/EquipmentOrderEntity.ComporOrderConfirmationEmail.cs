/*
 * Builds and sends an HTML order-confirmation email for an equipment order, and sends an
 * attestation link to an operator by email and SMS. ComporOrderConfirmationEmail loads a mail
 * template, trying the location-specific one first and then the general one for the same template
 * code. It fills the template's ##...## placeholders with compor, customer, line-item table and
 * company billing values, then mails the result to the compor. SendEmailtoOperator saves a fresh
 * token on an electronic attestation record before it builds the link, so the stored token matches
 * the one sent; it then emails and texts the operator and logs the email body. Both methods use
 * GetOrderIDWithPrefix for the displayed order number; the first rethrows any failure as a generic
 * exception, while the second logs the failure and returns.
 */
#region Using Directives

using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Data;
using LANVOLIO.DAL;
using System.Transactions;
using System.Collections.Generic;
using System.Net.Mail;
using System.Dynamic;
using System.Net.Http;
using System.Linq.Expressions;
using LANVOLIO.Utility;
using System.Text;

#endregion
namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {
        #region Public Methods

        /// <summary>
        /// To do the comporOrderConfirmation
        /// </summary>
        public void ComporOrderConfirmationEmail(LANVOLIO.DAL.EquipmentOrder equipmentOrder, List<LANVOLIO.DAL.EquipmentOrderDetail> orderEquipmentOrderDetail)
        {
            // Every step, including each lookup and the mail send, runs inside this try, so
            // callers see only the generic exception raised in the catch below.
            try
            {
                // The customer and compor (next lookup) both come from the first detail row, so
                // the list must hold at least one row; an empty list throws here, before the null
                // check further down is reached.
                Customer customer = new CustomerEntity().GetCustomerByID(Convert.ToInt64(orderEquipmentOrderDetail[0].CustomerID));

                // Data is empty at this point, so the template lookup below always runs.
                string Data = string.Empty;
                string orderId = string.Empty;
                Operator operatorObj = new Operator();
                ComporEntity entityCompor = new ComporEntity();
                Compor compor = entityCompor.GetComporByID(Convert.ToInt64(orderEquipmentOrderDetail[0].ComporID));

                if (string.IsNullOrEmpty(Data))
                {
                    LocationReceiptTemplateEntity entityLocationReceiptTemplate = new LocationReceiptTemplateEntity();
                    var dataLocationReceiptTemplateEntity = new LocationReceiptTemplate();
                    // The template lookup uses the order's location name and the compor email
                    // template code; when that gives nothing, the general template with the same
                    // code is used instead.
                    Data = entityLocationReceiptTemplate.GetLocationTemplateContent(equipmentOrder.Location.LocationName, LANVOLIO.Utility.TemplateCode.OrderComporEmail);

                    if (string.IsNullOrEmpty(Data))
                    {
                        ReceiptTemplateEntity entity = new ReceiptTemplateEntity();
                        var dataTemplate = entity.GetReceiptTemplateByTemplateCode((int)LANVOLIO.Utility.TemplateCode.OrderComporEmail);
                        if (dataTemplate != null)
                        {
                            Data = dataTemplate.TemplateContent;
                        }
                    }
                }

                // Values from records are HTML-encoded because the template is HTML; ##Customer##
                // is filled with the compor's name, not with the customer record.
                Data = Data.Replace("##ComporName##", System.Net.WebUtility.HtmlEncode(compor.FirstName + " " + compor.LastName));
                Data = Data.Replace("##ComporEmailAddress##", System.Net.WebUtility.HtmlEncode(compor.EmailAddress));
                Data = Data.Replace("##Customer##", System.Net.WebUtility.HtmlEncode(compor.FirstName + " " + compor.LastName));
                // The merchant text comes straight from configuration and is inserted without
                // encoding.
                Data = Data.Replace("##Merchant##", CommonLogic.GetConfigValue("LANVOLIOMailMerchant"));
                // GetOrderIDWithPrefix turns the numeric order ID into the displayed invoice
                // number used for ##InvoiceNumber##.
                string OrderIDWithPrefix = GetOrderIDWithPrefix(equipmentOrder.ID);
                string pickupLocationName = string.Empty;
                string deviceAssigned = string.Empty;
                Data = Data.Replace("##InvoiceNumber##", OrderIDWithPrefix);

                // The device property list is reassigned by each property lookup below, and only
                // its first entry is read each time.
                List<GetDevicePropertyOptionsDetail_Result> lstDevicePropertyOptions = new List<GetDevicePropertyOptionsDetail_Result>();
                DevicePropertyOptionsEntity entityDevicePropertyOptions = new DevicePropertyOptionsEntity();
                // builder holds the outer table and its header row, while OrderItemData collects
                // one <tr> per detail row; the rows are spliced into builder in place of the
                // ##OrderItemsDetail## marker after the header is written.
                StringBuilder builder = new StringBuilder();
                StringBuilder OrderItemData = new StringBuilder();
                if (orderEquipmentOrderDetail != null)
                {

                    // Sorting descending on the boolean puts rows with IsBonusBillingProfile true
                    // first; LINQ ordering is stable, so [A false, B true, C false] becomes [B, A,
                    // C]. ToList makes a new list, so the caller's list keeps its order.
                    orderEquipmentOrderDetail = orderEquipmentOrderDetail.OrderByDescending(x => x.IsBonusBillingProfile).ToList();

                    for (int i = 0; i < orderEquipmentOrderDetail.Count; i++)
                    {
                        // A missing pickup location leaves this null, and the pickup cell then
                        // shows "-".
                        CustomerPickupLocation customerPickupLocation = new CustomerPickupLocationEntity().GetCustomerPickupLocationByID(Convert.ToInt64(orderEquipmentOrderDetail[i].PickupLocationID));
                        OperatorEntity operatorObjEntity = new OperatorEntity();
                        Operator operatorobj = operatorObjEntity.GetOperatorByID(orderEquipmentOrderDetail[i].Operator.ID);
                        // String concatenation treats a null part as empty, so a null FirstName
                        // with LastName "Lee" gives " Lee" before encoding.
                        string CompanyReceipientName = System.Net.WebUtility.HtmlEncode(Convert.ToString(orderEquipmentOrderDetail[i].Customer.FirstName) + " " + Convert.ToString(orderEquipmentOrderDetail[i].Customer.LastName));
                        // The occupant name is looked up with the first row's customer ID but with
                        // this row's operator and occupant IDs.
                        string OccupantName = System.Net.WebUtility.HtmlEncode(new OccupantEntity().GetOperatorOccupantName(Convert.ToInt64(customer.ID), orderEquipmentOrderDetail[i].OperatorID, orderEquipmentOrderDetail[i].OccupantID));
                        string DeviceType = Convert.ToString(orderEquipmentOrderDetail[i].DeviceType.DeviceTypeName);
                        // The joystick, chairpad, wheelchair size and hand controller IDs are
                        // checked in that order, and are read from the first detail row; each one
                        // that is non-null and above zero appends "<br />" and a property name to
                        // the device type cell.
                        if (orderEquipmentOrderDetail[0].JoystickID != null)
                        {
                            if (orderEquipmentOrderDetail[0].JoystickID > 0)
                            {
                                DevicePropertyOptionsEntity dce = new DevicePropertyOptionsEntity();
                                lstDevicePropertyOptions = dce.GetDevicePropertyOptionsDetail(Convert.ToInt32(orderEquipmentOrderDetail[0].JoystickID)).ToList();

                              // Removing "Hand" shortens the name, so "Right Hand" becomes "Right
                              // ".
                              DeviceType =DeviceType+ "<br />"+lstDevicePropertyOptions.FirstOrDefault().DevicePropertyName.Replace("Hand", "");
                            }
                        }
                        if (orderEquipmentOrderDetail[0].ChairpadID != null)
                        {
                            if (orderEquipmentOrderDetail[0].ChairpadID > 0)
                            {
                                DevicePropertyOptionsEntity dce = new DevicePropertyOptionsEntity();
                                lstDevicePropertyOptions = dce.GetDevicePropertyOptionsDetail(Convert.ToInt32(orderEquipmentOrderDetail[0].ChairpadID)).ToList();
                               
                              // The chairpad property name is appended unchanged.
                              DeviceType =DeviceType+ "<br />"+lstDevicePropertyOptions.FirstOrDefault().DevicePropertyName;
                            }
                        }

                        if (orderEquipmentOrderDetail[0].WheelchairSizeID != null)
                        {
                            if (orderEquipmentOrderDetail[0].WheelchairSizeID > 0)
                            {
                                DevicePropertyOptionsEntity dce = new DevicePropertyOptionsEntity();
                                lstDevicePropertyOptions = dce.GetDevicePropertyOptionsDetail(Convert.ToInt32(orderEquipmentOrderDetail[0].WheelchairSizeID)).ToList();

                                // The wheelchair size property name is appended unchanged.
                                DeviceType =DeviceType+ "<br />"+lstDevicePropertyOptions.FirstOrDefault().DevicePropertyName;
                            }
                        }

                        if (orderEquipmentOrderDetail[0].HandControllerID != null)
                        {
                            if (orderEquipmentOrderDetail[0].HandControllerID > 0)
                            {
                                DevicePropertyOptionsEntity dce = new DevicePropertyOptionsEntity();
                                lstDevicePropertyOptions = dce.GetDevicePropertyOptionsDetail(Convert.ToInt32(orderEquipmentOrderDetail[0].HandControllerID)).ToList();

                                // Removing "Hand Side" shortens the name, so "Left Hand Side"
                                // becomes "Left ".
                                DeviceType =DeviceType+ "<br />"+lstDevicePropertyOptions.FirstOrDefault().DevicePropertyName.Replace("Hand Side","");
                            }
                        }
                        // The destination is the order's location name, so every row shows the
                        // same value; it is not HTML-encoded.
                        string DestinationName = Convert.ToString(equipmentOrder.Location.LocationName);
                        StringBuilder PickUpLocation = new StringBuilder();
                        if (customerPickupLocation != null)
                        {
                            // The shipping address is shown only when a pickup location record was
                            // found and the row is flagged for shipping. Its parts are joined with
                            // ", ", and Address2 and the delivery notes are added only when
                            // non-empty, giving for example "1 Main St, Springfield, StateName,
                            // 12345".
                            if (orderEquipmentOrderDetail[i].IsShippingAddress)
                            {
                                // Convert.ToInt32 turns a null ShipStateID into 0 before the state
                                // lookup.
                                State shipState = new StateEntity().GetStateByID(Convert.ToInt32(orderEquipmentOrderDetail[i].ShipStateID));
                                PickUpLocation.Append(System.Net.WebUtility.HtmlEncode(orderEquipmentOrderDetail[i].ShipAddress1) + ", ");
                                if (!string.IsNullOrEmpty(orderEquipmentOrderDetail[i].ShipAddress2))
                                {
                                    PickUpLocation.Append(System.Net.WebUtility.HtmlEncode(orderEquipmentOrderDetail[i].ShipAddress2) + ", ");
                                }
                                PickUpLocation.Append(System.Net.WebUtility.HtmlEncode(orderEquipmentOrderDetail[i].ShipCity) + ", ");
                                PickUpLocation.Append(System.Net.WebUtility.HtmlEncode(shipState.StateName) + ", ");
                                PickUpLocation.Append(System.Net.WebUtility.HtmlEncode(orderEquipmentOrderDetail[i].ShipZip));
                                if (!string.IsNullOrEmpty(orderEquipmentOrderDetail[i].ShipDeliveryNotes))
                                {
                                    PickUpLocation.Append(", " + System.Net.WebUtility.HtmlEncode(orderEquipmentOrderDetail[i].ShipDeliveryNotes));
                                }
                            }
                            else
                            {
                                PickUpLocation.Append(System.Net.WebUtility.HtmlEncode(customerPickupLocation.CustomerPickupLocationName));
                            }
                        }
                        else
                        {
                            PickUpLocation.Append("-");
                        }
                        string AccessoryType = string.Empty;
                        // The accessory name is shown only for a positive ID; a null or zero ID
                        // shows "-".
                        if (orderEquipmentOrderDetail[i].AccessoryTypeID != null && orderEquipmentOrderDetail[i].AccessoryTypeID > 0)
                        {
                            AccessoryType = orderEquipmentOrderDetail[i].AccessoryType.AccessoryTypeName;
                        }
                        else
                        {
                            AccessoryType = "-";
                        }
                        // The "MM-dd-yy hh:mm tt" format yields three space-separated parts, the
                        // date, the clock time and the AM/PM designator, and the cell code below
                        // splits on spaces to use them.
                        string ArrivalDate = string.IsNullOrEmpty(Convert.ToString(orderEquipmentOrderDetail[i].ArrivalDate)) ? "" : orderEquipmentOrderDetail[i].ArrivalDate.ToString("MM-dd-yy hh:mm tt");
                        string DepartureDate = string.IsNullOrEmpty(Convert.ToString(orderEquipmentOrderDetail[i].DepartureDate)) ? "" : orderEquipmentOrderDetail[i].DepartureDate.ToString("MM-dd-yy hh:mm tt");
                        OrderItemData.Append("<tr style='font-size: 12px'>");
                        // The two cell templates differ only in white-space:nowrap; each cell is
                        // made by replacing ##content## with a value that has already been
                        // prepared, and this step does no encoding.
                        string tdContent = "<td style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                        string tdDateContent = "<td style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD;  padding: 8px 4px;' valign='top'>##content## </td>";
                        // These ten cells must stay in the same order as the ten header columns
                        // built after the loop.
                        OrderItemData.Append(tdContent.Replace("##content##", CompanyReceipientName));
                        OrderItemData.Append(tdContent.Replace("##content##", OccupantName));
                        OrderItemData.Append(tdContent.Replace("##content##", DeviceType));
                        OrderItemData.Append(tdContent.Replace("##content##", AccessoryType));
                        OrderItemData.Append(tdContent.Replace("##content##", DestinationName));
                        OrderItemData.Append(tdContent.Replace("##content##", PickUpLocation.ToString()));
                        // Part 0 goes into the date cell, and parts 1 and 2 are joined into the
                        // time cell, so "02:05" and "PM" become "02:05 PM".
                        OrderItemData.Append(tdDateContent.Replace("##content##", ArrivalDate.Split(' ')[0]));
                        OrderItemData.Append(tdDateContent.Replace("##content##", ArrivalDate.Split(' ')[1] + " " + ArrivalDate.Split(' ')[2]));
                        OrderItemData.Append(tdContent.Replace("##content##", DepartureDate.Split(' ')[0]));
                        OrderItemData.Append(tdContent.Replace("##content##", DepartureDate.Split(' ')[1] + " " + DepartureDate.Split(' ')[2]));
                        OrderItemData.Append("</tr>");

                    }
                    // The header and table wrapper are built only when the detail list is
                    // non-null; otherwise builder stays empty.
                    builder.Append("<style>@media (max-width:600px){font-size: 5px !important}</style>");//email optimization code
                    builder.Append("<p>");
                    builder.Append("<table border='0' cellspacing='0' cellpadding='0' style='border-collapse: collapse; border-spacing: 0; width: 100%'>");
                    builder.Append("<tr>");
                    builder.Append("<td valign='top' align='left' style='border-bottom: 1px solid #DDDDDD; border-right: 1px solid #DDDDDD;'>");
                    builder.Append("<table cellspacing='0' cellpadding='0' border='0' style='width:100%;border-collapse: collapse; border-spacing: 0;'>");
                    builder.Append("<tr>");
                    // The header columns, in order, are recipient, operator/occupant, device type,
                    // accessory, destination, pick-up location, arrival date and time, and
                    // departure date and time, matching the cells appended per row.
                    builder.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    builder.Append("Comp Recipient's Name");
                    builder.Append("</th>");
                    builder.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width:9%;' valign='top' align='center'>");
                    // "&#13;" is a carriage-return character entity placed between the two header
                    // labels.
                    builder.Append("Operator Name&#13;Occupant Name");
                    builder.Append("</th>");
                    builder.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    builder.Append("Device Type");
                    builder.Append("</th>");
                    builder.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 9%;' valign='top' align='center'>");
                    builder.Append("Accessory Type");
                    builder.Append("</th>"); builder.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 10%;' valign='top' align='center'>");
                    builder.Append("Destination");
                    builder.Append("</th>");
                    builder.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 10%;' valign='top' align='center'>");
                    builder.Append("Pick-Up Location");
                    builder.Append("</th>");
                    builder.Append("<th style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    builder.Append("Arrival Date");
                    builder.Append("</th>");
                    builder.Append("<th style='white-space:nowrap;border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    builder.Append("Arrival Time");
                    builder.Append("</th>");
                    builder.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    builder.Append("Departure Date");
                    builder.Append("</th>");
                    builder.Append("<th style='border-left: 1px solid #DDDDDD; border-top: 1px solid #DDDDDD; padding: 8px 4px; background-color: #F4F4F4; width: 12%;' valign='top' align='center'>");
                    builder.Append("Departure Time");
                    builder.Append("</th>");
                    builder.Append("</tr>");
                    // This marker is replaced below with every collected row, so the header row
                    // always comes before the data rows.
                    builder.Append("##OrderItemsDetail##");
                    builder.Append("</table>");
                    builder.Append("</td>");
                    builder.Append("</tr>");
                    builder.Append("</table>");
                    builder.Append("</p>");
                    // Convert.ToString on the StringBuilder yields its accumulated text.
                    builder.Replace("##OrderItemsDetail##", Convert.ToString(OrderItemData));
                }
                // The same table fills ##OrderItemsDetailWithOperator## in every case, but fills
                // ##OrderItemsDetail## only when at least one row was produced.
                Data = Data.Replace("##OrderItemsDetailWithOperator##", Convert.ToString(builder));
                Data = Data.Replace("##OrderItemsDetail##", string.IsNullOrEmpty(Convert.ToString(OrderItemData)) ? "" : Convert.ToString(builder));
                Data = Data.Replace("##CustomerEmailAddress##", System.Net.WebUtility.HtmlEncode(customer.EmailAddress));
                // The first detail row whose EquipmentOrderID matches the order is used, and
                // ##CompReceiptID## gets that row's customer ID.
                orderId = equipmentOrder.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrder.ID).FirstOrDefault().Customer.ID.ToString();
                Data = Data.Replace("##CompReceiptID##", orderId);
                string slipNumber = equipmentOrder.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrder.ID).FirstOrDefault().SlipNumber.ToString();
                // An empty slip number is shown as "-".
                Data = Data.Replace("##OrderSlipNumber##", string.IsNullOrEmpty(slipNumber) ? "-" : slipNumber);
                //To get Billing Address                
                string customerBillState = Convert.ToString(equipmentOrder.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrder.ID).FirstOrDefault().Customer.State == null ? "" : equipmentOrder.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrder.ID).FirstOrDefault().Customer.State.StateName);
                string customerBillOtherState = System.Net.WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrder.ID).FirstOrDefault().Customer.OtherBillState));
                // A present OtherBillCountry is encoded and followed by "<br />"; a null one gives
                // an empty string.
                string BillingCountry = Convert.ToString(equipmentOrder.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrder.ID).FirstOrDefault().Customer.OtherBillCountry == null ? "" : System.Net.WebUtility.HtmlEncode(Convert.ToString(equipmentOrder.EquipmentOrderDetails.Where(x => x.EquipmentOrderID == equipmentOrder.ID).FirstOrDefault().Customer.OtherBillCountry)) + "<br />");

                string State = string.Empty;
                if (!string.IsNullOrEmpty(customerBillState))
                {
                    State = customerBillState;
                }
                else if (!string.IsNullOrEmpty(customerBillOtherState))
                {
                    State = customerBillOtherState;
                }

                string AccountName = string.Empty;
                string FinalAddress1 = string.Empty;
                string FinalAddress2 = string.Empty;
                string FinalCity = string.Empty;
                string FinalZip = string.Empty;
                string cellPhone = string.Empty;

                // FinalZip is still empty here, so it takes BillingCountry; when a company is
                // found below, FinalZip, State and the address fields are all overwritten with
                // company values.
                if (string.IsNullOrEmpty(FinalZip))
                {

                    FinalZip = BillingCountry;
                }
                else
                {
                    FinalZip = FinalZip + "<br />" + BillingCountry;
                }

                CompanyEntity entityCompany = new CompanyEntity();
                Company company = new Company();
                // The company is fetched by the order's CompanyID, but the account name below
                // reads the order's own Company navigation property.
                company = entityCompany.GetCompanyByID(Convert.ToInt64(equipmentOrder.CompanyID));
                string contactNumber = string.Empty;
                if (company != null)
                {
                    FinalAddress1 = System.Net.WebUtility.HtmlEncode(company.Address1);
                    FinalAddress2 = System.Net.WebUtility.HtmlEncode(company.Address2);
                    FinalCity = System.Net.WebUtility.HtmlEncode(company.City);
                    FinalZip = System.Net.WebUtility.HtmlEncode(company.Zip);
                    contactNumber = System.Net.WebUtility.HtmlEncode(company.ContactCellPhone);
                    State = company.State != null ? System.Net.WebUtility.HtmlEncode(company.State.StateName) : string.Empty;
                    AccountName = "Account Name: " + System.Net.WebUtility.HtmlEncode(equipmentOrder.Company.AccountName) + "<br/>";

                }

                Data = Data.Replace("##accountname##", AccountName);
                Data = Data.Replace("##billingaddress1##", FinalAddress1);
                // Address2, city and phone each get a leading "<br />" even when the value is
                // empty, so the line break always appears.
                Data = Data.Replace("##billingaddress2##", "<br />" + FinalAddress2);
                Data = Data.Replace("##billingcity##", "<br />" + FinalCity);
                Data = Data.Replace("##billingstate##", State);
                Data = Data.Replace("##billingzipcode##", FinalZip);
                Data = Data.Replace("##phonenumber##", "<br />" + contactNumber);
                // The total is CashTotal plus CreditTotal in default string form, so 40 and 25
                // give "65".
                Data = Data.Replace("##Total##", (equipmentOrder.CashTotal + equipmentOrder.CreditTotal).ToString());
                Data = Data.Replace("##emaillogo##", CommonLogic.GetConfigValue("EmailLogoPath"));

                var from = new System.Net.Mail.MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));

                // Email To Compor
                if (!string.IsNullOrEmpty(compor.EmailAddress))
                {
                    MailAddress toComporEmail = new MailAddress(compor.EmailAddress, compor.FirstName + " " + compor.LastName);
                    // The subject joins two configured texts with a dash, and the order ID and a
                    // label are passed with the message to the send call.
                    CommonLogic.SendMail(from, toComporEmail, null, null, Data, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – " + CommonLogic.GetConfigValue("LANVOLIOOrderSubject"), "Order Confirmation Email", equipmentOrder.ID);
                }

            }
            catch (Exception ex)
            {
                // Every failure above ends here as a generic mail-sending exception.
                throw new Exception("There was an error in mail sending");
            }
        }

        /// <summary>
        /// Creates the operator's attestation token, emails and texts the link to the operator, and
        /// records the email content; any failure is logged and not rethrown.
        /// </summary>
        public void SendEmailtoOperator(Int64 OperatorId, Int64 OrderId, Int64 EAID)
        {
            try
            {
                // The attestation record is looked up by EAID; it must exist when the operator is
                // found, because its token is set below.
                ElectronicAttestation electronicattestation = db.ElectronicAttestations.Where(m => m.EAID == EAID).FirstOrDefault();
                string OrderIDWithPrefix = GetOrderIDWithPrefix(OrderId);

                // This second address is passed as the fourth argument of SendMail, next to the
                // no-reply sender.
                MailAddress fromOperator = new MailAddress("ops@rental.example", "Rental Support");
                var from = new System.Net.Mail.MailAddress(CommonLogic.GetConfigValue("FromNoReplyEmail"), CommonLogic.GetConfigValue("FromNoReplyName"));

                OperatorEntity eoperator = new OperatorEntity();
                Operator Operator = eoperator.GetOperatorByID(OperatorId);

                if (Operator != null)
                {
                    // A new GUID with "Operator" appended becomes the token, and it is saved
                    // before any message is built, so the link sent matches the stored value.
                    Guid StandardUserTokan = Guid.NewGuid();
                    string ToStandardUserTokan = StandardUserTokan.ToString();
                    electronicattestation.OperatorToken = ToStandardUserTokan + "Operator";
                    ElectronicAttestationEntity entityElectronicAttestation = new ElectronicAttestationEntity();
                    entityElectronicAttestation.Save(electronicattestation);

                    StringBuilder st = new StringBuilder();

                    st.Append("<div style ='font-size: 14px;'>");
                    st.Append("<p>Dear " + System.Net.WebUtility.HtmlEncode(Operator.FirstName + " " + Operator.LastName) + ",</p>");
                    st.Append("<p>You are the designated Operator for a mobility rental (Order: " + OrderIDWithPrefix + ").</p>");
                    // The link is the configured URL plus "?operatorTokan=" and the token; a GUID
                    // string and the suffix contain only letters, digits and hyphens, so no URL
                    // encoding is applied.
                    st.Append("<p>Please <a href='" + CommonLogic.GetConfigValue("operatorAttestationURL") + "?operatorTokan=" + electronicattestation.OperatorToken + "'>click</a> to accept and complete the order.</p>");


                    // Email and SMS are decided separately, so an operator with only a cell number
                    // still gets the SMS.
                    if (Operator.EmailId != null && Operator.EmailId != string.Empty)
                    {
                        MailAddress operatorEmail = new MailAddress(Operator.EmailId, Operator.FirstName + " " + Operator.LastName);
                        CommonLogic.SendMail(from, operatorEmail, null, fromOperator, st.ToString(), CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Electronic Attestation Required", "Electronic Attestation To Operator Email", OrderId);
                    }
                    if (!string.IsNullOrEmpty(Operator.CellNumber))
                    {
                        // The phone number is the configured country code followed by the cell
                        // number after RemoveSpecialChars.
                        string operatorCellNumber = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(Operator.CellNumber);


                        WriteLog("----------------------------------- Electronic Attestation To Operator SMS -------------------------------------");

                        StringBuilder operatorSms = new StringBuilder();

                        // "%0A" is a percent-encoded newline for the SMS text; names are not
                        // HTML-encoded here because the message is plain text.
                        operatorSms.Append("Dear " + Operator.FirstName + " " + Operator.LastName + "%0A");
                        operatorSms.Append("You are the designated Operator for a mobility rental (Order: " + OrderIDWithPrefix + ").%0A");



                        string SmsOperatorAttestationURL = CommonLogic.GetConfigValue("operatorAttestationURL") + "?operatorTokan=" + electronicattestation.OperatorToken;

                        // The attestation URL is shortened before it is placed in the SMS.
                        SmsOperatorAttestationURL = new ShortenerURLEntity().MakeTinyURL(SmsOperatorAttestationURL);

                        WriteLog("( Electronic Attestation To Operator SMS)order Id :" + OrderIDWithPrefix + "operator Cell Number :" + operatorCellNumber);

                        operatorSms.Append("Please click " + SmsOperatorAttestationURL + " to accept and complete the order.");
                        LANVOLIO.BAL.ServiceClass.ClickatellRequest clickatellRequestOperatorSms = new LANVOLIO.BAL.ServiceClass.ClickatellRequest();
                        clickatellRequestOperatorSms.ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString();
                        clickatellRequestOperatorSms.toPhoneNumber = operatorCellNumber;
                        clickatellRequestOperatorSms.messageContent = operatorSms.ToString();
                        clickatellRequestOperatorSms.fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString();

                        LANVOLIO.BAL.ServiceClass.APIBaseCall apiBaseCallOperatorSms = new LANVOLIO.BAL.ServiceClass.APIBaseCall();

                        // The gateway call returns a result string that is always logged; only the
                        // value "Accepted" writes the extra log line below.
                        string smsResultOperator = apiBaseCallOperatorSms.CallClickatell(clickatellRequestOperatorSms);

                        Logger.Info("SMS Log SendEmailtoOperator() OrderId : " + OrderId.ToString() + smsResultOperator);

                        if (smsResultOperator == "Accepted")
                        {
                            WriteLog("( Electronic Attestation To Operator SMS)order Id :" + OrderIDWithPrefix + "operator Cell Number :" + operatorCellNumber);

                        }
                    }

                    // The notification log is saved whenever the operator exists, whether or not
                    // an email or SMS went out. It stores the email HTML with the Email type and
                    // PayorId 0, and takes the operator and order IDs from the attestation record.
                    OrderNotificationLog orderNotificationlogoperator = new OrderNotificationLog();
                    orderNotificationlogoperator.CreatedDateTime = DateTime.Now;
                    orderNotificationlogoperator.PayorId = 0;
                    orderNotificationlogoperator.OperatorId = Convert.ToInt64(electronicattestation.OperatorID);
                    orderNotificationlogoperator.OrderID = electronicattestation.OrderID;
                    orderNotificationlogoperator.NotificationType = (int)LANVOLIO.Utility.NotificationType.Email;
                    orderNotificationlogoperator.NotificationContent = st.ToString();
                    OrderNotificationLogEntity orderNotificationlogoperatorEntity = new OrderNotificationLogEntity();
                    orderNotificationlogoperatorEntity.Save(orderNotificationlogoperator);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the order ID and then swallowed, so the caller gets no
                // sign that sending failed.
                Logger.Error("Error at Attestation sending to Operator OrderID: : " + OrderId.ToString(), ex);
            }
        }

        #endregion
    }
}
