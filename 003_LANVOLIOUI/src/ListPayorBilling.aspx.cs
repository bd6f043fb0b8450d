/*
 * Lists orders for payor billing, filtered either by a free-text search or by arrival day (today,
 * tomorrow or a date range) plus destination, and turns each row's payment state into the action
 * buttons it shows. On first visit Page_Load fills the destinations, restores the search from the
 * query string, builds the returnURL and binds the list. The two search buttons set the
 * IsTopSearch flag in both view state and session, then rebind. Row commands charge a PO, mark
 * COD, redirect to the card or refund pages, void a recent card capture or flag an order deleted,
 * then rebind. The selecting handler passes the filter controls as parameters, and the two query
 * methods turn them into dates and a location id for EquipmentOrderEntity.
 */
using LANVOLIO.BAL;
using LANVOLIO.DAL;
using LANVOLIO.UI.Helper;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity.Infrastructure;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class ListPayorBilling
           : System.Web.UI.Page
    {
        /// <summary>
        /// The base "today" for the two query methods, set to server time each time the page
        /// instance is created. GetQueryStringData and SetEncodedQueryStringDates read DateTime.Now
        /// instead of this field.
        /// </summary>
        DateTime currentLocalTime = DateTime.Now;

        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs on every request, postbacks included, because the field starts again at server
            // time on each request. The config value is compared case-insensitively, so "Yes" also
            // switches to Eastern time.
            if (CommonLogic.GetConfigValue("UseESTTime").ToLower() == "yes")
            {
                currentLocalTime = CommonLogic.GetESTTimefromLocalTime(currentLocalTime);
            }

            // Hidden at the start of each request. Only the handlers that call ShowMessage below
            // make it visible again.
            this.divMsg.Visible = false;
            if (!this.Page.IsPostBack)
            {
                // This ViewState flag is what GetQueryStringData reads. The data source reads the
                // Session flag of the same name instead; the search buttons set both.
                this.ViewState["IsTopSearch"] = "0";
                // Only the status values s, payment and refundpayment show a banner, compared
                // ignoring case. Any other value shows nothing.
                if (!string.IsNullOrEmpty(CommonLogic.QueryString("status")))
                {
                    if (CommonLogic.QueryString("status").Equals("s", StringComparison.CurrentCultureIgnoreCase))
                    {
                        CommonHelper.ShowMessage(MessageType.Success, "Record saved successfully.", divMsg, lblMsg);
                    }
                    else if (CommonLogic.QueryString("status").Equals("payment", StringComparison.CurrentCultureIgnoreCase))
                    {
                        CommonHelper.ShowMessage(MessageType.Success, "Credit Card Payment done successfully.", divMsg, lblMsg);
                    }
                    else if (CommonLogic.QueryString("status").Equals("refundpayment", StringComparison.CurrentCultureIgnoreCase))
                    {
                        CommonHelper.ShowMessage(MessageType.Success, "Refund Payment done successfully.", divMsg, lblMsg);
                    }
                }
                // Order matters here. The dropdown must be filled before
                // SetEncodedQueryStringDates can select the locationID from the query string. The
                // restored filters must be in place before GetEncodedQueryStringData builds the
                // returnURL and before the bind reads the controls.
                BindLocation();
                SetEncodedQueryStringDates();
                encodedQueryStringData = GetEncodedQueryStringData();
                BindPayorBilling();
                lvPayorBilling.DataBind();
                // Registers a one-time client call to pageLoad() that runs after this first
                // render.
                ScriptManager.RegisterStartupScript(this, GetType(), "closewindow", "pageLoad();", true);
            }
        }

        /// <summary>
        /// Returns the most recent cut-off that has already passed, in server local time. It builds
        /// today's server date at the CutOffTimeHour:CutOffTimeMinute app settings, reads that as
        /// New York time, and converts it through UTC to local time. Example: with a cut-off of
        /// 20:00 and the server on UTC, on day D it is 15:00 UTC. 20:00 EDT becomes D+1 00:00 UTC,
        /// which is still ahead, so the result steps back to D 00:00.
        /// </summary>
        public DateTime GetLastTrnsactionCutOffTime()
        {
            DateTime currentDateTime = DateTime.Now;

            DateTime cutOffDateTime = new DateTime(currentDateTime.Year, currentDateTime.Month, currentDateTime.Day,
                Convert.ToInt32(ConfigurationManager.AppSettings["CutOffTimeHour"]), Convert.ToInt32(ConfigurationManager.AppSettings["CutOffTimeMinute"]), 0);

            // Get specific timezone based on its ID
            TimeZoneInfo timezone = System.TimeZoneInfo.FindSystemTimeZoneById("America/New_York");

            // Specify time
            DateTime unspecifiedDateTime = DateTime.SpecifyKind(cutOffDateTime, DateTimeKind.Unspecified);

            // This method is called once per bound row from ItemDataBound, so each row appends
            // these two entries to the daily Levels_Log file.
            WriteLog("void dateTimeUnspec :" + unspecifiedDateTime.ToString());

            // Convert to UTC DateTime 
            DateTime utcTime = TimeZoneInfo.ConvertTimeToUtc(unspecifiedDateTime, timezone);

            WriteLog("void utc time :" + utcTime.ToString());


            // Convert to local time DateTime from UTC DateTime
            DateTime localTime = TimeZoneInfo.ConvertTime(utcTime, TimeZoneInfo.Local);

            // If the converted cut-off still lies ahead, the one from a day earlier is the last
            // one already passed.
            if (localTime > DateTime.Now)
            {
                localTime = localTime.AddDays(-1d);
            }
            return localTime;
        }

        /// <summary>
        /// Decides, per data row, which payment buttons show and what they say. First it chooses
        /// between Void (a card capture later than the last cut-off) and the refund rules. Next
        /// come the declined case, then the company or customer branch for the PO, COD and card
        /// buttons, then delete visibility, the amount and the card-on-file flag.
        /// </summary>
        protected void lvPayorBilling_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            ListViewItem item = e.Item;
            if (item.ItemType == ListViewItemType.DataItem)
            {
                GetPayorBillingData_Result data = e.Item.DataItem as GetPayorBillingData_Result;
                var hypOrderlink = (HyperLink)item.FindControl("hypOrderlink");
                var ltrOperatorName = (Literal)item.FindControl("ltrOperatorName");
                var btnCODOrChargePO = (Button)item.FindControl("btnCODOrChargePO");
                var btnChargeOnCard = (Button)item.FindControl("btnChargeOnCard");
                var btnCreditRefund = (Button)item.FindControl("btnCreditRefund");
                var btnCreditVoid = (Button)item.FindControl("btnCreditVoid");
                var btnDeclinedOrder = (Button)item.FindControl("btnDeclinedOrder");
                // Starts true. Each branch below that finds a payment already taken (PO charged,
                // COD paid or card paid) clears it, which hides the delete icon.
                Boolean enableDelete = true;

                DateTime lastTransactionDateTime = GetLastTrnsactionCutOffTime();

                // A capture later than the last cut-off gets only a Void option. An older capture,
                // or none at all, falls to the refund rules. Example: the cut-off resolves to D
                // 00:00 and the capture was at D 09:00, so the Void branch runs.
                if (data.CapturePaymentTransactionDate != null && lastTransactionDateTime < data.CapturePaymentTransactionDate)
                {

                    // Void is offered only when the credit side was billed and has not already
                    // been refunded.
                    btnCreditVoid.Visible = btnCreditVoid.Enabled = data.IsCreditBilled && !data.IsRefundCredit;
                    btnCreditVoid.CommandName = btnCreditVoid.Text = "Void";

                }
                else
                {
                    // Refund rules for customer orders. When there are both cash and credit
                    // totals, both sides must be billed and at least one side still unrefunded.
                    // Example: cash 50 and credit 30, both billed, cash refunded but credit not:
                    // Refund shows. With a single total, that side must be billed and unrefunded.
                    if (!data.IsComapnyOrder)
                    {
                        if (data.CashTotal > 0 && data.CreditTotal > 0)
                        {
                            if (data.IsCashBilled && data.IsCreditBilled && (!data.IsRefundCash || !data.IsRefundCredit))
                            {
                                btnCreditRefund.Visible = btnCreditRefund.Enabled = true;
                                btnCreditRefund.CommandName = btnCreditRefund.Text = "Refund";
                            }
                        }
                        else if (data.CashTotal > 0 && data.IsCashBilled && !data.IsRefundCash)
                        {
                            btnCreditRefund.Visible = btnCreditRefund.Enabled = true;
                            btnCreditRefund.CommandName = btnCreditRefund.Text = "Refund";
                        }
                        else if (data.CreditTotal > 0 && data.IsCreditBilled && !data.IsRefundCredit)
                        {
                            btnCreditRefund.Visible = btnCreditRefund.Enabled = true;
                            btnCreditRefund.CommandName = btnCreditRefund.Text = "Refund";
                        }
                    }

                    // This check applies to company and customer orders alike. Cash charged
                    // through a PO and not yet refunded also offers Refund.
                    if (data.CashTotal > 0 && data.IsPoCharged && !data.IsRefundCash)
                    {
                        btnCreditRefund.Visible = btnCreditRefund.Enabled = true;
                        btnCreditRefund.CommandName = btnCreditRefund.Text = "Refund";
                    }
                }
                // Declined orders not placed online show Declined and the card button. The card
                // button's CommandName is set only in the customer credit branch below.
                if (Convert.ToBoolean(data.IsDeclined) && !data.IsOnlineOrdered)
                {
                    btnDeclinedOrder.Visible = true;
                    btnChargeOnCard.Visible = true;
                    btnDeclinedOrder.CommandName = btnDeclinedOrder.Text = "Declined";
                }

                //External Company Order
                if (data.IsComapnyOrder)
                {
                    // Links to the primary order when PrimaryOrderId is positive, otherwise to
                    // this order. The encoded returnURL is appended so the order page can come
                    // back to this same search.
                    hypOrderlink.NavigateUrl = "AddCompanyOrder.aspx?oid=" + ((data.PrimaryOrderId > 0 && data.PrimaryOrderId != null) ? data.PrimaryOrderId : data.OrderID) + encodedQueryStringData;
                    if (!string.IsNullOrEmpty(data.OperatorsName))
                    {
                        ltrOperatorName.Text = HttpUtility.HtmlEncode(data.OperatorsName);
                    }
                    // For company orders the PO button always shows. Example with cash 40 and PO
                    // 123 already charged: the text is "Charged PO #123" and the button is
                    // disabled with no command. If that cash was also refunded, " Refunded" is
                    // added to the text.
                    btnCODOrChargePO.Visible = true;
                    if (data.CashTotal > 0)
                    {
                        btnCODOrChargePO.Text = "Charged PO #" + data.PONumber;
                        if (data.IsPoCharged)
                        {
                            // Clearing CommandName means a click raises no known command in
                            // ItemCommand.
                            btnCODOrChargePO.Enabled = false;
                            btnCODOrChargePO.CommandName = "";
                            enableDelete = false;
                            if (data.IsRefundCash)
                            {
                                btnCODOrChargePO.Text = btnCODOrChargePO.Text + " Refunded";
                            }
                        }
                        else
                        {
                            btnCODOrChargePO.Enabled = true;
                            btnCODOrChargePO.CommandName = "ChargePO";
                        }
                    }
                    else
                    {
                        // With no cash total the text says "Charge PO". It adds " Paid" once the
                        // PO is charged, and otherwise stays an active ChargePO action.
                        if (data.IsPoCharged)
                        {
                            btnCODOrChargePO.Text = "Charge PO #" + data.PONumber + " Paid";
                            enableDelete = false;
                        }
                        else
                        {
                            btnCODOrChargePO.Text = "Charge PO #" + data.PONumber;
                            btnCODOrChargePO.Enabled = true;
                            btnCODOrChargePO.CommandName = "ChargePO";
                        }
                    }
                }
                else
                {
                    // Customer orders open the customer order page, with the same primary-order
                    // choice and returnURL as above.
                    hypOrderlink.NavigateUrl = "AddCustomerOrder.aspx?oid=" + ((data.PrimaryOrderId > 0 && data.PrimaryOrderId != null) ? data.PrimaryOrderId : data.OrderID) + encodedQueryStringData;
                    // OperatorsName holds several names joined by "$#$". Each name is HTML-encoded
                    // and followed by a line break, and added to whatever text the literal already
                    // has.
                    foreach (string s in data.OperatorsName.Split(new string[] { "$#$" }, StringSplitOptions.None))
                    {
                        ltrOperatorName.Text = ltrOperatorName.Text + HttpUtility.HtmlEncode(s) + "<br/>";
                    }
                    // When both totals are zero, the COD button still shows. It reads "COD Paid"
                    // once cash is billed and is an active COD action otherwise.
                    if (data.CashTotal == 0 && data.CreditTotal == 0)
                    {
                        btnCODOrChargePO.Visible = true;
                        if (data.IsCashBilled)
                        {
                            btnCODOrChargePO.Text = "COD Paid";
                            enableDelete = false;
                        }
                        else
                        {
                            btnCODOrChargePO.Enabled = true;
                            btnCODOrChargePO.CommandName = btnCODOrChargePO.Text = "COD";
                        }
                    }
                    else
                    {
                        // With cash due, the COD button shows "COD Paid" or "COD Refunded" once
                        // billed, or the active COD action if not.
                        if (data.CashTotal > 0)
                        {
                            btnCODOrChargePO.Visible = true;
                            if (data.IsCashBilled)
                            {
                                btnCODOrChargePO.Text = "COD " + ((data.IsRefundCash) ? "Refunded" : "Paid");
                                enableDelete = false;
                            }
                            else
                            {
                                btnCODOrChargePO.Enabled = true;
                                btnCODOrChargePO.CommandName = btnCODOrChargePO.Text = "COD";
                            }
                        }

                        // With credit due, the card button shows. Once billed it reads Paid and
                        // blocks delete. A refunded credit reads Voided if the refund-transaction
                        // lookup returns any rows for this order and the credit-card type, and
                        // Refunded otherwise. That lookup makes one call per such row.
                        if (data.CreditTotal > 0)
                        {
                            btnChargeOnCard.Visible = true;
                            if (data.IsCreditBilled)
                            {
                                btnChargeOnCard.Text = "Charge Card on File Paid";
                                enableDelete = false;
                                if (data.IsRefundCredit)
                                {
                                    btnChargeOnCard.Text = "Charge Card on File " + ((new RefundTransactionEntity().GetAllVoidRefundTransactionByOrderIdAndPaymentType(data.OrderID, (int)RefundTransactionPaymentType.CreditCard).Count() > 0) ? " Voided" : " Refunded");
                                }
                            }
                            else
                            {
                                btnChargeOnCard.Enabled = true;
                                btnChargeOnCard.CommandName = "ChargeOnCard";
                                btnChargeOnCard.Text = "Charge Card on File";
                            }
                        }
                    }
                }
                (item.FindControl("imgbtnDelete") as ImageButton).Visible = enableDelete;
                // The receipt amount is cash plus credit, in currency format (50 + 30 shows 80).
                // The card-on-file flag is Y only when there is a credit total.
                var ltrReciptAmount = (Literal)item.FindControl("ltrReciptAmount");
                var ltrCardOnFile = (Literal)item.FindControl("ltrCardOnFile");
                ltrReciptAmount.Text = CommonLogic.GetDecimalValueInCurrencyFormat(data.CashTotal + data.CreditTotal);
                ltrCardOnFile.Text = data.CreditTotal > 0 ? "Y" : "N";

            }
        }

        /// <summary>
        /// CommandArgument must parse to a positive order id. Otherwise nothing runs, not even the
        /// rebind at the end. Command names are matched in lower case against the CommandName
        /// values set in ItemDataBound, plus customdelete.
        /// </summary>
        protected void lvPayorBilling_ItemCommand(object sender, ListViewCommandEventArgs e)
        {
            long equipmentOrderID;
            long.TryParse(e.CommandArgument.ToString(), out equipmentOrderID);
            if (equipmentOrderID > 0)
            {
                if (e.CommandName.ToLower() == "chargepo")
                {
                    try
                    {
                        // Processes the PO charge, then reads back the order and its details. It
                        // updates the primary order's departure date when there is a primary
                        // order, then sends the confirmation email and signs the ChargePO
                        // attestation. An exception shows its message, and any steps already
                        // finished are not undone here.
                        EquipmentOrderEntity obj = new EquipmentOrderEntity();
                        obj.ProcessChargePO(equipmentOrderID, Authentication.GetLoggedUserID());

                        EquipmentOrder ModeOrder = obj.GetEquipmentOrderByID(equipmentOrderID);
                        List<EquipmentOrderDetail> lstModeOrderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByEquipmentOrderID(equipmentOrderID);

                        if (ModeOrder.PrimaryOrderId != null && ModeOrder.PrimaryOrderId > 0)
                        {
                            new EquipmentOrderEntity().UpdatePrimaryOrderDepartureDate((long)ModeOrder.PrimaryOrderId, lstModeOrderDetail);
                        }

                        obj.ComporOrderConfirmationEmail(ModeOrder, lstModeOrderDetail);
                        obj.MMSAttestationSigning(equipmentOrderID, (int)MMSAttestationTypeCode.ChargePO);

                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Error at process record : " + ex.Message, divMsg, lblMsg);
                    }
                }
                else if (e.CommandName.ToLower() == "cod")
                {
                    try
                    {
                        EquipmentOrderEntity obj = new EquipmentOrderEntity();
                        // ProcessCOD runs before the template checks. An early return below
                        // therefore comes after COD was processed, and skips the reward-point
                        // step, the attestation and the rebind.
                        obj.ProcessCOD(equipmentOrderID, Authentication.GetLoggedUserID());

                        EquipmentOrder ModeOrder = obj.GetEquipmentOrderByID(equipmentOrderID);
                        if (ModeOrder != null)
                        {
                            LocationReceiptTemplateEntity objLocationReceiptTemplateEntity = new LocationReceiptTemplateEntity();
                            LocationReceiptTemplate objLocationTemplate = new LocationReceiptTemplate();
                            string orderConirmationTemplate = objLocationReceiptTemplateEntity.GetLocationTemplateContent(ModeOrder.Location.LocationName, TemplateCode.OrderConfirmationEmail);
                            string orderGenericTemplate = objLocationReceiptTemplateEntity.GetLocationTemplateContent(ModeOrder.Location.LocationName, TemplateCode.GenericOrderConfirmationEmail);

                            // Both the order confirmation template and the generic template must
                            // exist for the order's location name.
                            if (string.IsNullOrEmpty(orderConirmationTemplate))
                            {
                                CommonHelper.ShowMessage(MessageType.Error, "Please configure order confirmation email", divMsg, lblMsg);
                                return;
                            }

                            if (string.IsNullOrEmpty(orderGenericTemplate))
                            {
                                CommonHelper.ShowMessage(MessageType.Error, "Please configure generic order confirmation email", divMsg, lblMsg);
                                return;
                            }

                        }
                        if (ModeOrder != null)
                        {
                            // Reward points are adjusted with the command name "cod". The COD
                            // attestation is signed only if the order read back is now cash
                            // billed.
                            obj.RewardPointAdjustmentPayorBilling(ModeOrder, e.CommandName.ToLower());

                            if (ModeOrder.IsCashBilled == true)
                            {
                                obj.MMSAttestationSigning(ModeOrder.ID, (int)MMSAttestationTypeCode.COD);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Error at process record : " + ex.Message, divMsg, lblMsg);
                    }
                }
                else if (e.CommandName.ToLower() == "chargeoncard")
                {
                    // The card payment page gets the plain search parameters from
                    // GetQueryStringData, not the encoded returnURL.
                    Response.Redirect("CCPaymentProcess.aspx?oid=" + equipmentOrderID.ToString() + GetQueryStringData());
                }
                else if (e.CommandName.ToLower() == "refund")
                {
                    // The refund page gets the encoded returnURL, the same as the order links.
                    Response.Redirect("RefundProcess.aspx?oid=" + equipmentOrderID.ToString() + encodedQueryStringData);
                }
                else if (e.CommandName.ToLower() == "void")
                {
                    // Voids the captured card payment and records it as a refund. Nothing happens,
                    // and no message shows, when no payment profile is found for
                    // CapturePaymentProfileID. Errors go to the log file through writeError rather
                    // than to the page banner.
                    try
                    {
                        AuthorizedPaymentProfileEntity authEntity = new AuthorizedPaymentProfileEntity();
                        EquipmentOrderEntity orderEntity = new EquipmentOrderEntity();
                        EquipmentOrder customerEquipmentorder = new EquipmentOrder();
                        customerEquipmentorder = orderEntity.GetEquipmentOrderDetail(equipmentOrderID);
                        AuthorizedPaymentProfile profileEntity = authEntity.GetAuthorizedPaymentProfileByID(Convert.ToInt64(customerEquipmentorder.CapturePaymentProfileID), false);

                        if (profileEntity != null)
                        {
                            CustomerEntity customerEntity = new CustomerEntity();
                            customerEntity.GetCustomerByID(Convert.ToInt64(customerEquipmentorder.CustomerID));

                            VoidTrasactionResponse voidEntity = orderEntity.VoidPaymentTrasaction(customerEquipmentorder.CapturePaymentTransactionID);

                            // On a successful void, the whole CreditTotal is recorded as refunded.
                            // The amount without tax removes the tax rate's percent of that gross.
                            // Example: credit 110 at rate 10 gives 110 - 11 = 99, after
                            // GetDecimalValue.
                            if (voidEntity.IsSuccessfullyCapture)
                            {

                                decimal TotalRefund = 0.00M;
                                decimal RefundAmountWithoutTax = 0.00M;
                                TotalRefund = customerEquipmentorder.CreditTotal;

                                // Convert.ToString gives non-empty text when CompanyID has a
                                // value. In that case the company tax rate is used; otherwise the
                                // pickup location's tax rate is used.
                                if (!string.IsNullOrEmpty(Convert.ToString(customerEquipmentorder.CompanyID)))
                                {
                                    RefundAmountWithoutTax = TotalRefund - CommonLogic.GetDecimalValue(((TotalRefund * customerEquipmentorder.CompanyTaxRate.Value) / 100M));
                                }
                                else
                                {
                                    RefundAmountWithoutTax = TotalRefund - CommonLogic.GetDecimalValue(((TotalRefund * customerEquipmentorder.PickupLocationTaxRate.Value) / 100M));
                                }

                                EquipmentOrderDetailEntity eqOrderDetail = new EquipmentOrderDetailEntity();
                                RefundTransaction objRefundTransaction = new RefundTransaction();

                                objRefundTransaction.EquipmentOrderID = equipmentOrderID;
                                objRefundTransaction.RefundAmountWithoutTax = RefundAmountWithoutTax;
                                objRefundTransaction.RefundAmount = TotalRefund;
                                objRefundTransaction.RefundTypeID = (int)RefundTransactionPaymentType.CreditCard;
                                objRefundTransaction.RefundDate = DateTime.Now;
                                objRefundTransaction.RefundPaymentTransactionID = voidEntity.TransactionID;
                                objRefundTransaction.RefundPaymentAuthCode = voidEntity.AuthCode;
                                // Marked IsVoid so this row is told apart from an ordinary refund;
                                // ItemDataBound's button text relies on such rows.
                                objRefundTransaction.IsVoid = true;

                                new RefundTransactionEntity().Save(objRefundTransaction);
                                orderEntity.GetCustomerEquipmentOrderByID(equipmentOrderID).IsRefundCredit = true;

                                // When there was a delivery fee, it is also flagged as refunded
                                // before the order is saved.
                                if (customerEquipmentorder.DeliveryFee > 0)
                                {
                                    customerEquipmentorder.IsRefundDeliveryFee = true;
                                }

                                orderEntity.Save(customerEquipmentorder);

                                // New balance = current points minus the points this order's void
                                // reverts. Example: 120 - 20 leaves 100.
                                decimal customerOldRewardPoint = customerEntity.GetCustomerRewardPointByID((long)customerEquipmentorder.CustomerID);
                                decimal customerRiderpoint = eqOrderDetail.GetCCRefundRevertRiderPointInEquipmentOrderByEquipmentOrdeIDVoid(customerEquipmentorder.ID);
                                customerEntity.UpdateCustomerRewardPointByID((long)customerEquipmentorder.CustomerID, (customerOldRewardPoint - customerRiderpoint));

                                orderEntity.OrderRefundEmail(customerEquipmentorder);

                                CommonHelper.ShowMessage(MessageType.Success, "Record Voided successfully.", divMsg, lblMsg);
                            }
                            else
                            {
                                CommonHelper.ShowMessage(MessageType.Error, "Error at void order : ", divMsg, lblMsg);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ListPayorBilling.writeError(ex);
                    }
                }
                else if (e.CommandName.ToLower() == "customdelete")
                {
                    try
                    {

                        EquipmentOrderEntity obj = new EquipmentOrderEntity();
                        EquipmentOrder ModeOrder = obj.GetEquipmentOrderByID(equipmentOrderID);
                        EquipmentOrderDetailEntity eqOrderDetail = new EquipmentOrderDetailEntity();

                        decimal customerRiderpoint = 0.00M;
                        if (ModeOrder != null)
                        {
                            customerRiderpoint = eqOrderDetail.GetUsedRiderPointInEquipmentOrderByEquipmentOrdeID(ModeOrder.ID);
                            ModeOrder.IsDeleted = true;

                            if (ModeOrder.EquipmentOrderDetails != null && ModeOrder.EquipmentOrderDetails.Count > 0)
                            {
                                foreach (EquipmentOrderDetail eqDetail in ModeOrder.EquipmentOrderDetails)
                                {
                                    eqDetail.IsDeleted = true;
                                    // Each detail is saved on its own before the order itself is
                                    // saved.
                                    eqOrderDetail.Save(eqDetail);
                                }
                            }

                            obj.Save(ModeOrder);

                            if (!ModeOrder.IsCompanyOrder.Value)
                            {
                                CustomerEntity objCustomer = new CustomerEntity();
                                decimal rewardPoint = objCustomer.GetCustomerRewardPointByID((long)ModeOrder.CustomerID);
                                objCustomer.UpdateCustomerRewardPointByID((long)ModeOrder.CustomerID, (rewardPoint + customerRiderpoint));
                            }

                            CommonHelper.ShowMessage(MessageType.Success, "Record deleted successfully.", divMsg, lblMsg);
                        }
                        else
                        {
                            CommonHelper.ShowMessage(MessageType.Error, "Error at delete record : Record not found", divMsg, lblMsg);
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.ShowMessage(MessageType.Error, "Error at delete record : " + ex.Message, divMsg, lblMsg);
                    }
                }

                // Rebinding shows the new state of the row after a command that did not redirect
                // or return early.
                BindPayorBilling();

            }
        }

        /// <summary>
        /// Kept in view state, so each user's links carry only that user's own search. The list's
        /// load and its two searches assign it (GetEncodedQueryStringData).
        /// </summary>
        public string encodedQueryStringData
        {
            // Convert.ToString returns an empty string before the first assignment, so links then
            // carry no returnURL.
            get { return Convert.ToString(ViewState["EncodedQueryStringData"]); }
            set { ViewState["EncodedQueryStringData"] = value; }
        }
        /// <summary>
        /// Appends a separator line, the timestamp and the full exception text to a daily
        /// Log_dd_MM_yyyy.txt file. MapPath resolves LogFiles relative to the current request, so
        /// this needs a live HttpContext. It is created first if missing.
        /// </summary>
        public static void writeError(Exception ex)
        {
            string content = "-------------------------------------";
            content += Environment.NewLine + DateTime.Now.ToString();
            content += Environment.NewLine + ex.ToString();

            string currentLogfilePath = "Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt";

            //if folder not exists create one
            if (!System.IO.Directory.Exists(HttpContext.Current.Server.MapPath("LogFiles")))
            {
                System.IO.Directory.CreateDirectory(HttpContext.Current.Server.MapPath("LogFiles"));
            }

            // The true argument opens the file in append mode, so every entry for a day goes to
            // the same file.
            StreamWriter logWriter = new StreamWriter(HttpContext.Current.Server.MapPath("LogFiles/" + currentLogfilePath), true);
            logWriter.WriteLine(content);
            logWriter.Close();
        }

        private void WriteLog(String sMsg)
        {
            string currentLogfilePath;
            string sPathName;
            string content = "-------------------------------------";
            content += Environment.NewLine + sMsg.ToString();
            // WriteLog writes a separate daily file, with the Levels_Log_ prefix, under the
            // application's base directory rather than the request path.
            currentLogfilePath = "Levels_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".txt";
            //if folder not exists create one
            sPathName = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory) + "\\LogFiles";

            // When BaseDirectory ends with a separator, GetDirectoryName returns the application
            // root itself, so the folder is the root's LogFiles.
            if (!System.IO.Directory.Exists(sPathName))
            {
                System.IO.Directory.CreateDirectory(sPathName);
            }

            StreamWriter logWriter = new StreamWriter(sPathName + "\\" + currentLogfilePath, true);
            logWriter.WriteLine(content);
            logWriter.Close();
        }

        protected void lvPayorBilling_PreRender(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Text search. The data source reads the session flag and the links read the view-state
        /// flag, so both are set to "1". The returnURL is rebuilt before the bind, so the links
        /// carry the new search.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.ViewState["IsTopSearch"] = Session["IsTopSearch"] = "1";
            encodedQueryStringData = GetEncodedQueryStringData();
            this.lvPayorBilling.DataBind();
        }

        /// <summary>
        /// Filter search by day and destination. It sets both flags to "0" and rebuilds the
        /// returnURL in the same way.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            this.ViewState["IsTopSearch"] = Session["IsTopSearch"] = "0";
            encodedQueryStringData = GetEncodedQueryStringData();
            this.lvPayorBilling.DataBind();
        }

        /// <summary>
        /// Fills parameters whose names match the filter parameters of GetTotalRowCount and
        /// GetPayorBillingData. The radio states are passed as "True" or "False", which those
        /// methods compare in lower case to "true".
        /// </summary>
        protected void odsPayorBilling_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {
            e.InputParameters["txtFromDate"] = this.txtFromDate.Text;
            e.InputParameters["txtToDate"] = this.txtToDate.Text;
            e.InputParameters["rdlTodayArrival"] = Convert.ToString(this.rdlTodayArrival.Checked);
            e.InputParameters["rdlTomorrowArrival"] = Convert.ToString(this.rdlTomorrowArrival.Checked);
            e.InputParameters["rdlDateRange"] = Convert.ToString(this.rdlDateRange.Checked);
            e.InputParameters["ddlLocation"] = Convert.ToString(this.ddlLocation.SelectedValue);
            e.InputParameters["txtSearchText"] = this.txtSearchText.Text;
            // The list of every dropdown value, including the leading 0, lets the queries limit
            // results to the user's accessible locations.
            e.InputParameters["AllLocationId"] = GetAllLocationIds();
            e.InputParameters["IsTopSearch"] = Convert.ToString(Session["IsTopSearch"]);
        }

        private void BindPayorBilling()
        {
            this.lvPayorBilling.DataBind();
        }

        /// <summary>
        /// Counts rows for the same filter that GetPayorBillingData applies, and ends with 0 where
        /// that method passes startRowIndex. The branch follows the session flag. A text search
        /// sends no dates and no single location.
        /// </summary>
        public int GetTotalRowCount(string sortField, string sortDirection, string txtSearchText, string txtFromDate, string txtToDate, string rdlTodayArrival, string rdlTomorrowArrival, string rdlDateRange, string ddlLocation, string AllLocationId, string IsTopSearch)
        {
            EquipmentOrderEntity obj = new EquipmentOrderEntity();
            List<GetPayorBillingData_Result> objList = new List<GetPayorBillingData_Result>();
            int totalCount = 0;

            if (Session["IsTopSearch"] != null && Convert.ToString(Session["IsTopSearch"]) == "1")
            {
                totalCount = obj.GetPayorBillingDataCount(IsTopSearch == "1", txtSearchText.Trim(), null, null, AllLocationId, null, 0);
            }
            else
            {
                // Today is the fallback when neither Tomorrow nor Range is checked. Tomorrow moves
                // the start to D+1 with no end. Range parses both boxes with the current culture.
                DateTime dtFrom = currentLocalTime.Date;
                DateTime? dtTo = null;
                int? ddlLocationId = null;
                if (rdlTomorrowArrival.ToLower() == "true")
                {
                    dtFrom = dtFrom.AddDays(1);
                }
                else if (rdlDateRange.ToLower() == "true")
                {
                    dtFrom = Convert.ToDateTime(txtFromDate.Trim());
                    dtTo = Convert.ToDateTime(txtToDate.Trim());
                }

                // "0" is the "All destination" entry and means no single-location filter.
                if (ddlLocation != "0")
                {
                    ddlLocationId = Convert.ToInt32(ddlLocation);
                }

                totalCount = obj.GetPayorBillingDataCount(IsTopSearch == "1", txtSearchText.Trim(), dtFrom, dtTo, AllLocationId, ddlLocationId, 0);
            }
            return totalCount;
        }

        /// <summary>
        /// Returns one page of rows, starting at startRowIndex. It builds the same dates and
        /// location as GetTotalRowCount, so the count and the page describe the same set.
        /// </summary>
        public List<LANVOLIO.DAL.GetPayorBillingData_Result> GetPayorBillingData(string sortField, string sortDirection, string txtSearchText, int pageSize, int startRowIndex, string txtFromDate, string txtToDate, string rdlTodayArrival, string rdlTomorrowArrival, string rdlDateRange, string ddlLocation, string AllLocationId, string IsTopSearch)
        {
            EquipmentOrderEntity obj = new EquipmentOrderEntity();
            List<LANVOLIO.DAL.GetPayorBillingData_Result> orderList = new List<LANVOLIO.DAL.GetPayorBillingData_Result>();

            if (Session["IsTopSearch"] != null && Convert.ToString(Session["IsTopSearch"]) == "1")
            {
                orderList = obj.GetPayorBillingData(IsTopSearch == "1", txtSearchText.Trim(), null, null, AllLocationId, null, startRowIndex);
            }
            else
            {

                DateTime dtFrom = currentLocalTime.Date;
                DateTime? dtTo = null;
                int? ddlLocationId = null;
                if (rdlTomorrowArrival.ToLower() == "true")
                {
                    dtFrom = dtFrom.AddDays(1);
                }
                else if (rdlDateRange.ToLower() == "true")
                {
                    dtFrom = Convert.ToDateTime(txtFromDate.Trim());
                    dtTo = Convert.ToDateTime(txtToDate.Trim());
                }

                if (ddlLocation != "0")
                {
                    ddlLocationId = Convert.ToInt32(ddlLocation);
                }

                orderList = obj.GetPayorBillingData(IsTopSearch == "1", txtSearchText.Trim(), dtFrom, dtTo, AllLocationId, ddlLocationId, startRowIndex);
            }
            return orderList.ToList();

        }

        /// <summary>
        /// Fills the dropdown with the logged user's accessible rental locations. An "All
        /// destination" entry with ID 0 goes at the top; the query methods treat 0 as no filter.
        /// </summary>
        private void BindLocation()
        {
            LocationEntity objLocation = new LocationEntity();
            List<Location> lstLocation = objLocation.GetAllAccessibleRentalLocationByUserID(Authentication.GetLoggedUserID());
            lstLocation.Insert(0, new Location { ID = 0, LocationName = "All destination" });
            ddlLocation.DataSource = lstLocation;
            ddlLocation.DataTextField = "LocationName";
            ddlLocation.DataValueField = "ID";
            ddlLocation.DataBind();
        }

        /// <summary>
        /// Builds the search part of a return link. For a text search it is &amp;searchtext= with
        /// the text as typed. Otherwise it is &amp;fromdate in MM/dd/yyyy, plus &amp;todate only
        /// for a range. Example: with Tomorrow checked only &amp;fromdate for D+1 is sent. The
        /// dates are worked out before the branch, even for a text search.
        /// </summary>
        private string GetQueryStringData()
        {
            DateTime todayDt = DateTime.Now.Date;
            DateTime? todateTo = null;

            if (rdlTomorrowArrival.Checked)
            {
                todayDt = todayDt.AddDays(1);
            }
            else if (rdlDateRange.Checked)
            {
                todayDt = Convert.ToDateTime(txtFromDate.Text.Trim());
                todateTo = Convert.ToDateTime(txtToDate.Text.Trim());
            }

            // The text appended here is encoded only when GetEncodedQueryStringData wraps it. The
            // chargeoncard redirect adds it without encoding.
            if (this.ViewState["IsTopSearch"] != null && this.ViewState["IsTopSearch"].ToString() == "1")
            {
                return "&searchtext=" + this.txtSearchText.Text.Trim();
            }
            else
            {
                return "&fromdate=" + todayDt.ToString("MM/dd/yyyy") + (todateTo != null ? "&todate=" + Convert.ToDateTime(todateTo.Value).ToString("MM/dd/yyyy") : "");
            }
        }

        private void SetQueryStringDates()
        {
            DateTime fromdate = DateTime.MinValue;
            DateTime todate = DateTime.MinValue;
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("fromdate")))
            {
                DateTime.TryParse(CommonLogic.QueryString("fromdate"), out fromdate);
            }


            if (!string.IsNullOrEmpty(CommonLogic.QueryString("todate")))
            {
                DateTime.TryParse(CommonLogic.QueryString("todate"), out todate);
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("searchtext")))
            {
                this.txtSearchText.Text = CommonLogic.QueryString("searchtext");
                this.ViewState["IsTopSearch"] = "1";
            }

            this.rdlTodayArrival.Checked = false;
            this.rdlTomorrowArrival.Checked = false;
            this.rdlDateRange.Checked = false;
            if (fromdate.Date != DateTime.MinValue.Date && todate.Date != DateTime.MinValue.Date)
            {
                this.rdlDateRange.Checked = true;
                this.txtFromDate.Text = fromdate.ToString("MM/dd/yyyy");
                this.txtToDate.Text = todate.ToString("MM/dd/yyyy");
            }
            else if (fromdate.Date == DateTime.Now.Date)
            {
                this.rdlTodayArrival.Checked = true;
            }
            else if (fromdate.Date == DateTime.Now.Date.AddDays(1))
            {
                this.rdlTomorrowArrival.Checked = true;
            }
            else
            {
                this.rdlTodayArrival.Checked = true;
            }
        }

        /// <summary>
        /// Joins every dropdown value with ", ". Example: items 0, 4 and 9 give "0, 4, 9". An empty
        /// dropdown gives an empty string.
        /// </summary>
        private string GetAllLocationIds()
        {
            string AllLocationIds = string.Empty;
            foreach (ListItem item in ddlLocation.Items)
            {
                if (string.IsNullOrEmpty(AllLocationIds))
                {
                    AllLocationIds = item.Value;
                }
                else
                {
                    AllLocationIds = AllLocationIds + ", " + item.Value;
                }
            }
            return AllLocationIds;
        }

        /// <summary>
        /// The returnURL that the order links and the refund carry: this list with its search, by text
        /// or by dates and location (GetQueryStringData), as SetEncodedQueryStringDates reads it.
        /// </summary>
        private string GetEncodedQueryStringData()
        {
            // Example: flag "0", location 4 and Tomorrow give &returnURL= followed by the encoded
            // ListPayorBilling.aspx?IsTopSearch=0&locationID=4&fromdate= plus the D+1 date.
            return "&returnURL=" + HttpUtility.UrlEncode("ListPayorBilling.aspx?IsTopSearch=" + this.ViewState["IsTopSearch"] + "&locationID=" + ddlLocation.SelectedValue + GetQueryStringData());
        }

        /// <summary>
        /// Restores the search from a returnURL-shaped query string. IsTopSearch=1 with a search
        /// text restores the text. Anything else restores the location and picks a radio from the
        /// dates. Any exception is swallowed and the remaining steps are skipped. For example, a
        /// locationID missing from the list makes the SelectedValue setter throw, and the radios
        /// keep their markup state.
        /// </summary>
        private void SetEncodedQueryStringDates()
        {
            try
            {
                string IsTopSearch = CommonLogic.QueryString("IsTopSearch");
                if (!string.IsNullOrEmpty(IsTopSearch) && IsTopSearch == "1")
                {
                    string searchtext = CommonLogic.QueryString("searchtext");
                    if (!string.IsNullOrEmpty(searchtext))
                    {
                        txtSearchText.Text = searchtext;
                        // This is stored as the int 1, not the string "1". GetQueryStringData
                        // calls ToString and GetEncodedQueryStringData concatenates it, so both
                        // still see "1".
                        this.ViewState["IsTopSearch"] = 1;
                    }
                }
                else
                {
                    string locationID = CommonLogic.QueryString("locationID");
                    DateTime fromdate = DateTime.MinValue;
                    DateTime todate = DateTime.MinValue;

                    // The location is restored only when the dropdown has entries besides "All
                    // destination".
                    if (!string.IsNullOrEmpty(locationID) && ddlLocation.Items.Count > 1)
                    {
                        ddlLocation.SelectedValue = locationID;
                    }

                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("fromdate")))
                    {
                        DateTime.TryParse(CommonLogic.QueryString("fromdate"), out fromdate);
                    }

                    if (!string.IsNullOrEmpty(CommonLogic.QueryString("todate")))
                    {
                        DateTime.TryParse(CommonLogic.QueryString("todate"), out todate);
                    }

                    this.rdlTodayArrival.Checked = false;
                    this.rdlTomorrowArrival.Checked = false;
                    this.rdlDateRange.Checked = false;
                    // Both dates select Range and fill both boxes. Otherwise the radio is chosen
                    // from fromdate alone: today selects Today, D+1 selects Tomorrow, and anything
                    // else, including a missing date, also selects Today.
                    if (fromdate.Date != DateTime.MinValue.Date && todate.Date != DateTime.MinValue.Date)
                    {
                        this.rdlDateRange.Checked = true;
                        this.txtFromDate.Text = fromdate.ToString("MM/dd/yyyy");
                        this.txtToDate.Text = todate.ToString("MM/dd/yyyy");
                    }
                    else if (fromdate.Date == DateTime.Now.Date)
                    {
                        this.rdlTodayArrival.Checked = true;
                    }
                    else if (fromdate.Date == DateTime.Now.Date.AddDays(1))
                    {
                        this.rdlTomorrowArrival.Checked = true;
                    }
                    else
                    {
                        this.rdlTodayArrival.Checked = true;
                    }

                }
            }
            catch (Exception)
            { }
        }
    }
}
