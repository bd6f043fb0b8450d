/*
 * Sends electronic attestation requests for an equipment order and handles two order follow-up
 * tasks. MMSAttestationSigning walks each sub-order of an order and creates or resets its
 * ElectronicAttestation record with a fresh payor token. It then sends the payor a link by email,
 * SMS and push notification and logs the notice. CompOrderInformationEmail loads an order's
 * details and sends the order confirmation before starting that attestation flow, so the
 * confirmation goes out ahead of the signing link. UpdatePrimaryOrderDepartureDate copies a
 * departure date from extension details onto the primary order's detail. Database reads and writes
 * go through the shared db context and the entity helper classes.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;
using System.Transactions;
using System.Web;
using LANVOLIO.BAL.ServiceClass;
using LANVOLIO.DAL;
using LANVOLIO.Utility;
using Newtonsoft.Json;

namespace LANVOLIO.BAL
{
    /// <summary>
    /// EquipmentOrderEntity class having all Equipment Order related methods
    /// </summary>
    public partial class EquipmentOrderEntity : BaseEntity
    {       

        #region MMs Attestation

        /// <summary>
        /// MMs Attestation Signing
        /// </summary>
        /// <param name="OrderId"></param>
        public void MMSAttestationSigning(long OrderId,int RequestPortal)
        {
            // Every exception in this method is caught and logged, so callers never see a failure
            // here. A fault partway through leaves earlier sub-orders already saved and notified.
            try
            {
                OrderHistoryEntity orderHistoryEntity = new OrderHistoryEntity();
                // An OrderId of zero does nothing.
                if (OrderId != 0)
                {
                    string orderNumber = GetOrderIDWithPrefix(OrderId);
                    List<EquipmentOrderDetail> eqOrders = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByEquipmentOrderID(OrderId);
                    ElectronicAttestation electronicAttestation = new ElectronicAttestation();
                    // Each sub-order gets its own attestation record, token and set of messages.
                    // An order with three details therefore sends the payor three separate links.
                    foreach (var item in eqOrders)
                    {
                        // The record for this order and sub-order pair is looked up first, so a
                        // match is reused rather than duplicated.
                        electronicAttestation = db.ElectronicAttestations.Where(x => x.OrderID == OrderId && x.SubOrderID == item.ID).FirstOrDefault();
                        if (electronicAttestation == null)
                        {
                            electronicAttestation = new ElectronicAttestationEntity().Create();

                        }
                        else
                        {
                            // Reusing a record clears both sign dates, both tokens and both
                            // statuses. A new signing round then starts from an unsigned state,
                            // and the token issued below replaces the old one.
                            electronicAttestation.PayorSignDate = null;
                            electronicAttestation.OperatorSignDate = null;
                            electronicAttestation.OperatorToken = null;
                            electronicAttestation.PayorToken = null;
                            electronicAttestation.PayorStatus = false;
                            electronicAttestation.OperatorStatus = false;
                        }
                        // Sub-orders with no mapped product detail are skipped entirely, with no
                        // record, message or log.
                        ProductDetailMapper poductDetail = orderHistoryEntity.OrderDetailsMapper(OrderId, item.ID);
                        if (poductDetail != null)
                        {
                            new ComporEntity();
                            Customer customer = db.Customers.Where(x => x.ID == poductDetail.CustomerID).FirstOrDefault();
                            string body = string.Empty;
                            // The attestation is saved only when the customer has an email address
                            // or a cell number. The messages below are still built either way, but
                            // each channel sends only when its own contact value is present.
                            if (!string.IsNullOrEmpty(customer.EmailAddress) || !string.IsNullOrEmpty(customer.CellNumber))
                            {


                                electronicAttestation.SubOrderID = item.ID;
                                electronicAttestation.PayorId = poductDetail.CustomerID;
                                electronicAttestation.OperatorID = poductDetail.OperatorID;
                                electronicAttestation.RequestPortal = RequestPortal;
                                // The operator must belong to this payor and match the mapped
                                // operator. Operators whose last name contains "testopt" in any
                                // letter case are ignored, so they count as not found.
                                var operatorDetail = db.Operators.Where(m => m.CustomerID == electronicAttestation.PayorId && !m.LastName.ToLower().Contains("testopt") && m.ID ==poductDetail.OperatorID).FirstOrDefault();
                                // A default operator means payor and operator are treated as the
                                // same, so operator status is set to null instead of staying
                                // false.
                                if (operatorDetail != null && operatorDetail.IsDefault == true)
                                {
                                    electronicAttestation.IsPayorOperatorSame = true;
                                    electronicAttestation.OperatorStatus = null;
                                }
                                else
                                {
                                    electronicAttestation.IsPayorOperatorSame = false;
                                }

                                electronicAttestation.OrderID = OrderId;
                                Guid guid = Guid.NewGuid();
                                string guidResult = guid.ToString();
                                // The token is the 36-character GUID text plus "Payor", 41
                                // characters in all. The email and SMS links carry it as the
                                // operatorTokan query value.
                                electronicAttestation.PayorToken = guidResult + "Payor";
                                electronicAttestation.OrderID = OrderId;
                                new ElectronicAttestationEntity().Save(electronicAttestation);
                            }
                            string fromEmailAddress = CommonLogic.GetConfigValue("FromNoReplyEmail");
                            string fromEmailDisplayName = CommonLogic.GetConfigValue("FromNoReplyName");
                            // The sender address and display name come from configuration.
                            // MailAddress throws on an empty or malformed address, and the outer
                            // catch logs that.
                            MailAddress aFromAddress = new MailAddress(fromEmailAddress, fromEmailDisplayName);
                            StringBuilder sb = new StringBuilder();
                            body = string.Empty;
                            sb.Append("<br/>");
                            sb.Append("<div style ='font-size: 14px;'>");
                            //Payor Template
                            sb.Append("<p>Dear " + HttpUtility.HtmlEncode(customer.FirstName) + " " + HttpUtility.HtmlEncode(customer.LastName) + ",</p>");
                            sb.Append("<p>You are the designated Recipient for a mobility rental (Order: " + orderNumber + ").</p>");
                            sb.Append("<p>Please <a href='" + CommonLogic.GetConfigValue("operatorAttestationURL") + "?operatorTokan=" + electronicAttestation.PayorToken + "'>click</a> to accept and complete the order.</p></div>");
                            body += Convert.ToString(sb);

                            if (!string.IsNullOrEmpty(customer.EmailAddress))
                            {
                                MailAddress aToAddress = new MailAddress(customer.EmailAddress, customer.FirstName + " " + customer.LastName);
                                CommonLogic.SendMail(aFromAddress, aToAddress, null, null, body, CommonLogic.GetConfigValue("LANVOLIOMailSubject") + " – Electronic Attestation Required", "Electronic Attestation To Recepient Email", OrderId);
                            }

                            if (!string.IsNullOrEmpty(customer.CellNumber))
                            {
                                // The phone number is the configured country code followed by the
                                // cell number after RemoveSpecialChars.
                                string CellNumberPayor = CommonLogic.GetConfigValue("CountryCodeForSmsClickatell").ToString() + CommonLogic.RemoveSpecialChars(customer.CellNumber);
                                WriteLog("Payor number " + CellNumberPayor);
                                WriteLog(@"----------------------------------- Electronic Attestation To MMS recepient SMS -------------------------------------");
                                StringBuilder SMSPayor = new StringBuilder();
                                // "%0A" is a URL-encoded line break in the SMS text; it is
                                // stripped again before the text is used for a push notification.
                                SMSPayor.Append("Dear " + customer.FirstName + " " + customer.LastName + "%0A");

                                string Recipielnt = CommonLogic.GetConfigValue("operatorAttestationURL") + "?operatorTokan=" + electronicAttestation.PayorToken;
                                // The SMS carries a shortened form of the same link the email
                                // uses.
                                string recipientST = new ShortenerURLEntity().MakeTinyURL(Recipielnt);
                                WriteLog("(Electronic Attestation To MMS Payor / Recipient SMS)order Id :" + orderNumber + "operator Cell Number :" + CellNumberPayor);
                                SMSPayor.Append("You are the designated Recipient for a mobility rental (Order: " + orderNumber + ").%0A");
                                SMSPayor.Append("Please click " + recipientST + " to accept and complete the order.");
                                WriteLog("New Tiny : " + recipientST);
                                WriteLog("String Attached : " + Convert.ToString(SMSPayor));
                                ClickatellRequest clickatellRequest = new ClickatellRequest
                                {
                                    ClickatellApiKey = CommonLogic.GetConfigValue("ClickatellApiKey").ToString(),
                                    messageContent = SMSPayor.ToString(),
                                    toPhoneNumber = CellNumberPayor,
                                    fromPhoneNumber = CommonLogic.GetConfigValue("FromPhoneNoClickatell").ToString(),
                                };
                                var clickatellResponse = new APIBaseCall().CallClickatell(clickatellRequest);

                                //PushNotification
                                if (customer.FCMTokens.FirstOrDefault() != null && !string.IsNullOrEmpty(customer.FCMTokens.FirstOrDefault().DeviceToken))
                                {
                                    // Saving the notification log and sending the push share one
                                    // transaction scope, which commits only if Complete is reached
                                    // without either call throwing.
                                    using (TransactionScope transactionScope = new TransactionScope())
                                    {
                                        PushNotificationEntity pushNotificationEntity = new PushNotificationEntity();
                                        PushNotificationLog pushNotificationLog = new PushNotificationLog();
                                        string cc = SMSPayor.ToString();
                                        if (!string.IsNullOrEmpty(cc))
                                        {
                                            cc = cc.Replace("%0A", "");
                                            pushNotificationLog.Body = cc;
                                        }
                                        else
                                        {
                                            cc = string.Empty;
                                        }

                                        pushNotificationLog.Title = Convert.ToString(NotificationType.ElectronicAttestationPayorPortal.GetDescription());
                                        pushNotificationLog.IsRead = false;
                                        pushNotificationLog.CustomerID = customer.ID;
                                        pushNotificationLog.CreatedDate = DateTime.Now;
                                        // Convert.ToString turns a null body into an empty string,
                                        // so Replace does not throw when the SMS text was empty.
                                        pushNotificationLog.Body = Convert.ToString(pushNotificationLog.Body).Replace("%0A", "");
                                        pushNotificationEntity.AddUpdateNotification(pushNotificationLog);
                                        pushNotificationEntity.SendPushNotification(customer.FCMTokens.FirstOrDefault().DeviceToken, Convert.ToString(NotificationType.ElectronicAttestationPayorPortal.GetDescription()), Convert.ToString(cc).Replace("%0A", ""));
                                        transactionScope.Complete();
                                    }
                                }

                                //PushNotification End
                                if (clickatellResponse == "Accepted")
                                {
                                    WriteLog("(Electronic Attestation To MMS Recepient SMS)order Id :" + OrderId.ToString() + "recepeint Cell Number :" + customer.CellNumber);
                                }
                            }

                            // One log row is written per processed sub-order with OperatorId 0. It
                            // holds the email HTML whether or not any channel actually sent.
                            OrderNotificationLog mailLogPayor = new OrderNotificationLog()
                            {
                                CreatedDateTime = DateTime.Now,
                                PayorId = customer.ID,
                                OperatorId = 0,
                                OrderID = OrderId,
                                NotificationType = (int)NotificationPortalType.ElectronicAttestationPayorPortal,
                                NotificationContent = body.ToString(),
                            };
                            new OrderNotificationLogEntity().Save(mailLogPayor);



                            Logger.Info(LoggerMessageType.EA_MMS_SMS.ToString() + " :: " + electronicAttestation.OrderID.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The order ID is included so a failed run can be matched to its order.
                Logger.Error("Error at MMSAttestationSigning() at OrderId::" + OrderId.ToString(), ex);
            }
        }
        #endregion

        /// <summary>
        /// Update Primary Order Departure Date.
        /// </summary>
        /// <param name="PrimaryOrderID"></param>
        /// <param name="ExtendequipmentOrderDetailList"></param>
        public void UpdatePrimaryOrderDepartureDate(long PrimaryOrderID, List<EquipmentOrderDetail> ExtendequipmentOrderDetailList)
        {
            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
            EquipmentOrderEntity order = new EquipmentOrderEntity();
            // Loads the single detail of the primary order that the extension dates are written
            // onto.
            EquipmentOrderDetail extendOrderSet = order.GetEquipmentOrderDetailByOrderID(Convert.ToInt64(PrimaryOrderID));
            // Each pass overwrites the same field, so only the last item's departure date is
            // saved. An empty list saves the detail unchanged.
            foreach (EquipmentOrderDetail equipmentOrderDetail in ExtendequipmentOrderDetailList)
            {
                extendOrderSet.DepartureDate = equipmentOrderDetail.DepartureDate;
            }
            equipmentOrderDetailEntity.Save(extendOrderSet);
        }
        /// <summary>
        /// For Comp CompOrder Information Email.
        /// </summary>
        /// <param name="customerResponse"></param>
        /// <param name="equipmentOrder"></param>
        /// <param name="equipmentOrderRequest"></param>
        public void CompOrderInformationEmail(CustomerResponse customerResponse, EquipmentOrder equipmentOrder, CompEquipmentOrderRequest equipmentOrderRequest)
        {
            try
            {
                List<EquipmentOrderDetail> equipmentOrderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByEquipmentOrderID(equipmentOrder.ID);
                // The confirmation goes out first, using the details just loaded.
                ComporOrderConfirmationEmail(equipmentOrder, equipmentOrderDetail);
                // Passes 2 as RequestPortal. MMSAttestationSigning logs its own errors, so only
                // failures from loading details or sending the confirmation reach the catch below.
                MMSAttestationSigning(equipmentOrder.ID,2);
            }
            catch (Exception)
            {
                // The caller receives a new exception with a fixed message, and the original
                // exception is not attached to it.
                throw new Exception("There was an error in mail sending");
            }
        }
    }
}
