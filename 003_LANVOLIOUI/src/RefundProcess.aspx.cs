/*
 * Runs the back-office page that refunds one equipment order, chosen by the oid query value, as
 * cash-on-delivery (COD), credit card or charge-PO amounts, with the delivery fee optionally
 * added. On the first load, BindCustomerAndOrderData shows the totals, the amounts already
 * refunded and the refundable tax. It ticks and locks options that are used up and unlocks Submit
 * only for billed orders that have not been refunded. On submit, three custom server validators
 * cap each entered pre-tax amount at the remainder for its payment type. SubmitRefundPayment then
 * picks the COD, card or PO routine from GetOrderPaymentInfo and the checkbox states, and
 * redirects to the list URL from GetReturnURL. Most methods reload the order through
 * equipmentOrderID rather than keeping it between requests.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using LANVOLIO.UI.Helper;
using HiQPdf;
using AjaxControlToolkit;

namespace LANVOLIO.UI
{
    public partial class RefundProcess : System.Web.UI.Page
    {
        #region Attributes

        /// <summary>
        /// Order id taken from the oid query value in Page_Load on every request, postbacks
        /// included, before any handler runs. The validators, the binding and all submit routines
        /// look the order up through this field. It stays 0 when oid is missing.
        /// </summary>
        long equipmentOrderID;

        #endregion

        #region Event

        /// <summary>
        /// Runs on every request. The oid parse comes before the IsPostBack test so that validators
        /// and click handlers on a postback also see the order id. The binding of controls happens
        /// on the first load only, and later requests rely on the controls' posted or persisted
        /// state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset at the start of every request, including postbacks, so the message panel
            // starts hidden each time.
            divMsg.Visible = false;
            if (!string.IsNullOrEmpty(CommonLogic.QueryString("oid")))
            {
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException for values outside the int range. The result is widened into
                // the long field.
                equipmentOrderID = Convert.ToInt32(CommonLogic.QueryString("oid"));
            }
            if (!Page.IsPostBack)
            {
                // With no positive id, the delivery-fee checkbox keeps whatever state the markup
                // gives it.
                if (equipmentOrderID > 0)
                {
                    //This work for after basic refund process is completed then it will give possibility for refund delivery part also so teh option is open for click
                    EquipmentOrderEntity objEquipmentOrderEntity = new EquipmentOrderEntity();
                    DAL.EquipmentOrder objOrder = objEquipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);
                    if (objOrder != null)
                    {
                        // The refunded flag is tested first, so an order whose fee was already
                        // refunded shows "(Refunded)" even if its fee is now zero. Only when the
                        // flag is false does a zero or negative fee lock the box with the "no fee"
                        // text. The error text of cusRefundMode is replaced only in these two
                        // locked cases.
                        if (objOrder.IsRefundDeliveryFee)
                        {
                            chkRefundDeliveryFee1.Enabled = false;
                            ltrrefundedDelivery.Visible = true;
                            ltrrefundedDelivery.Text = " (Refunded)";
                            cusRefundMode.ErrorMessage = "Refund For is required!";
                        }
                        else if (objOrder.DeliveryFee <= 0)
                        {
                            chkRefundDeliveryFee1.Enabled = false;
                            ltrrefundedDelivery.Visible = true;
                            ltrrefundedDelivery.Text = " (No Delivery Fee Included.)";
                            cusRefundMode.ErrorMessage = "Refund For is required!";
                        }
                    }
                }
                // Hidden here; the binding step can show it again with the card-settlement
                // warning.
                divWarnMsg.Visible = false;
                // The submit area starts with the disabled style. This must come before
                // BindCustomerAndOrderData, because that method removes the class and enables
                // btnSubmit only when the order qualifies for a refund.
                divSubmitPayment.Attributes.Add("class", "divSubmitPaymentDisabled");
                // This call can Response.Redirect to the list page for a missing or unpaid order.
                // Response.Redirect(string) ends the response, so the back-button setup below is
                // then skipped.
                BindCustomerAndOrderData();
                string returnURL = string.Empty;
                // The returnURL query value is URL-decoded and kept only if
                // CommonHelper.IsLocalUrl accepts it. Otherwise it becomes an empty string.
                if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["returnURL"])))
                {
                    returnURL = HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["returnURL"]));
                    if (!CommonHelper.IsLocalUrl(returnURL))
                    {
                        returnURL = string.Empty;
                    }
                }
                // The client script passes the JavaScript-encoded URL, or an empty string, to
                // RedirectURL and returns false. Returning false cancels the button's postback, so
                // navigation is left to that client function.
                btnBack.OnClientClick = " RedirectURL('" + HttpUtility.JavaScriptStringEncode(returnURL) + "'); return false;";
            }
        }

        /// <summary>
        /// Back button Event is responsible for redirecting user to list.
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Goes to the list page rebuilt from the fromdate, todate and searchtext query values,
            // not to the returnURL value used by the client-side handler.
            Response.Redirect(GetReturnURL());
        }

        /// <summary>
        /// Submit button Event is responsible for process refund mode.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // IsValid reflects the validators run for this postback, including the three custom
            // handlers below. A single failing amount blocks every refund leg.
            if (Page.IsValid)
            {
                SubmitRefundPayment();
            }
        }

        /// <summary>
        /// Server check for the COD amount. e.Value is the pre-tax amount typed by the user. The
        /// cap is the order's cash total, less the taxed delivery fee for payment option 3,
        /// converted to pre-tax with the pickup-location rate. Earlier COD refunds are counted
        /// against this cap.
        /// </summary>
        protected void cusCustom_ServerCODRefundValidate(object sender, ServerValidateEventArgs e)
        {
            // Zero and negative amounts fail at once. Convert.ToDecimal throws FormatException for
            // non-numeric text.
            if (Convert.ToDecimal(e.Value) <= 0)
            {
                e.IsValid = false;
                return;
            }
            // Holds the tax-inclusive cash figure that the cap is derived from.
            decimal decRemainingCashAmountIncludingTax = 0.0M;

            RefundTransactionEntity objRefundTransactionEntity = new RefundTransactionEntity();
            EquipmentOrderEntity objEquipmentOrderEntity = new EquipmentOrderEntity();
            DAL.EquipmentOrder objOrder = objEquipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);

            bool IncludingDeliveryFee = false;
            bool refunddeliveryfee = false;

            // The delivery-fee payment option decides whether the fee was paid in cash and so must
            // be kept out of the item cap.
            int paymentOption = objEquipmentOrderEntity.GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrderID);

            // Only under option 3 are the fee flags set and the taxed fee taken off the cash
            // total. Under any other option the whole cash total counts.
            if (paymentOption == 3)
            {
                if (objOrder.DeliveryFee > 0)
                {
                    IncludingDeliveryFee = true;
                    if (objOrder.IsRefundDeliveryFee)
                    {
                        refunddeliveryfee = true;
                    }
                }

                // Example: CashTotal 132 with DeliveryFeeWithTax 22 gives 110 when the fee is
                // included.
                decRemainingCashAmountIncludingTax = objOrder.CashTotal;
                if (IncludingDeliveryFee)
                {
                    decRemainingCashAmountIncludingTax = decRemainingCashAmountIncludingTax - objOrder.DeliveryFeeWithTax;
                }
            }
            else
            {
                decRemainingCashAmountIncludingTax = objOrder.CashTotal;
            }

            // Removes tax by dividing by 1 plus the rate. At 10%, 110 × 100 / 110 gives 100.
            // PickupLocationTaxRate is nullable, and .Value throws InvalidOperationException when
            // it has no value.
            decimal decCOD = CommonLogic.GetDecimalValue(decRemainingCashAmountIncludingTax * 100M / (100M + objOrder.PickupLocationTaxRate.Value));

            // Sum of earlier COD refunds, excluding tax, for this order.
            decimal refundamountWitchOutTax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(equipmentOrderID, (int)RefundTypeEnum.COD);
            // When the fee was both included and already refunded, the pre-tax fee is taken off
            // the earlier total, so the fee part of an earlier refund does not use up the item
            // cap. Example: earlier refunds of 70 that carried a fee of 20 count as 50.
            if (IncludingDeliveryFee && refunddeliveryfee)
            {
                refundamountWitchOutTax = refundamountWitchOutTax - objOrder.DeliveryFee;
            }

            // The message is set on every run, before the result is known, so it is present
            // whenever the validator fails.
            cusRefundedCOD.ErrorMessage = "COD Refund Amount should greater than 0  and less than or equal to remaining Cash Total Amount excluding tax";

            // Earlier refunds plus this amount may reach but not pass the cap. With a cap of 100
            // and earlier refunds of 50, 50 passes and 50.01 fails.
            if ((refundamountWitchOutTax + Convert.ToDecimal(e.Value)) > decCOD)
            {
                e.IsValid = false;
                return;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Server check for the card amount, built like the COD check but on CreditTotal. Here the
        /// taxed delivery fee is taken off only under payment option 1.
        /// </summary>
        protected void cusCustom_ServerCreditCardRefundValidate(object sender, ServerValidateEventArgs e)
        {
            if (Convert.ToDecimal(e.Value) <= 0)
            {
                e.IsValid = false;
                return;
            }

            RefundTransactionEntity objRefundTransactionEntity = new RefundTransactionEntity();
            EquipmentOrderEntity objEquipmentOrderEntity = new EquipmentOrderEntity();
            DAL.EquipmentOrder objOrder = objEquipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);

            bool IncludingDeliveryFee = false;
            bool refunddeliveryfee = false;

            // The fee flags here depend only on the fee being positive, unlike the COD check,
            // which sets them only under option 3.
            if (objOrder.DeliveryFee > 0)
            {
                IncludingDeliveryFee = true;
                if (objOrder.IsRefundDeliveryFee)
                {
                    refunddeliveryfee = true;
                }
            }

            decimal decRemainingCreditCardAmountIncludingTax = objOrder.CreditTotal - objOrder.DeliveryFeeWithTax;

            int paymentOption = objEquipmentOrderEntity.GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrderID);

            // Option 1 with a positive fee removes the taxed fee from the credit total. Every
            // other option uses the full credit total.
            if (paymentOption == 1)
            {
                decRemainingCreditCardAmountIncludingTax = objOrder.CreditTotal;
                if (IncludingDeliveryFee)
                {
                    decRemainingCreditCardAmountIncludingTax = decRemainingCreditCardAmountIncludingTax - objOrder.DeliveryFeeWithTax;
                }
            }
            else
            {
                decRemainingCreditCardAmountIncludingTax = objOrder.CreditTotal;
            }
            // Pre-tax card cap at the pickup-location rate. Example: CreditTotal 107 at 7% gives
            // 100.
            decimal decCreaditCard = CommonLogic.GetDecimalValue(decRemainingCreditCardAmountIncludingTax * 100M / (100M + objOrder.PickupLocationTaxRate.Value));

            // Earlier card refunds excluding tax. A refunded pre-tax fee is removed below under
            // the same rule as for COD.
            decimal refundamountWitchOutTax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(equipmentOrderID, (int)RefundTypeEnum.Credit);
            if (IncludingDeliveryFee && refunddeliveryfee)
            {
                refundamountWitchOutTax = refundamountWitchOutTax - objOrder.DeliveryFee;
            }

            cusRefundCreditCard.ErrorMessage = "Credit Card Refund Amount should greater than 0  and less than or equal to remaining Credit Total Amount excluding tax";

            // The amount passes while earlier card refunds plus this entry stay at or below the
            // pre-tax card cap.
            if ((refundamountWitchOutTax + Convert.ToDecimal(e.Value)) > decCreaditCard)
            {
                e.IsValid = false;
                return;
            }
            else
            {
                e.IsValid = true;
            }
        }

        /// <summary>
        /// Server check for the charge-PO amount. It reads CashTotal as the PO amount and takes off
        /// the taxed fee whenever the fee is positive, with no payment-option test. Tax is removed
        /// at the company rate instead of the pickup-location rate.
        /// </summary>
        protected void cusCustom_ServerChargePORefundValidate(object sender, ServerValidateEventArgs e)
        {
            if (Convert.ToDecimal(e.Value) <= 0)
            {
                e.IsValid = false;
                return;
            }

            RefundTransactionEntity objRefundTransactionEntity = new RefundTransactionEntity();
            EquipmentOrderEntity objEquipmentOrderEntity = new EquipmentOrderEntity();
            DAL.EquipmentOrder objOrder = objEquipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);


            bool IncludingDeliveryFee = false;
            bool refunddeliveryfee = false;

            if (objOrder.DeliveryFee > 0)
            {
                IncludingDeliveryFee = true;
                if (objOrder.IsRefundDeliveryFee)
                {
                    refunddeliveryfee = true;
                }
            }


            decimal decRemainingCashAmountIncludingTax = 0.0M;
            decRemainingCashAmountIncludingTax = objOrder.CashTotal;
            if (IncludingDeliveryFee)
            {
                decRemainingCashAmountIncludingTax = decRemainingCashAmountIncludingTax - objOrder.DeliveryFeeWithTax;
            }
            // Example: CashTotal 105 and fee 0 at a 10% company rate gives about 95.45 before the
            // ceiling below.
            decimal decRemainingCharge = CommonLogic.GetDecimalValue(decRemainingCashAmountIncludingTax * 100M / (100M + objOrder.CompanyTaxRate.Value));

            // Earlier charge-PO refunds excluding tax, counted against the cap.
            decimal refundamountWitchOutTax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(equipmentOrderID, (int)RefundTypeEnum.ChargePO);

            if (IncludingDeliveryFee && refunddeliveryfee)
            {
                refundamountWitchOutTax = refundamountWitchOutTax - objOrder.DeliveryFee;
            }

            cusRefundChargePO.ErrorMessage = "Charge PO Refund Amount should greater than 0  and less than or equal to remaining Order Amount excluding tax";

            // Math.Ceiling raises the cap to the next whole unit, so 95.45 allows earlier refunds
            // plus this entry to reach 96.
            if ((refundamountWitchOutTax + Convert.ToDecimal(e.Value)) > Math.Ceiling(decRemainingCharge))
            {
                e.IsValid = false;
                return;
            }
            else
            {
                e.IsValid = true;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// This Method Binds teh Data to the Form.
        /// </summary>
        private void BindCustomerAndOrderData()
        {
            // Fills the page on the first load from one order lookup. A missing order redirects to
            // the list page.
            EquipmentOrderEntity objEquipmentOrderEntity = new EquipmentOrderEntity();
            DAL.EquipmentOrder objOrder = objEquipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);

            // The first figure holds pre-tax COD or PO refunds and the second holds pre-tax card
            // refunds. Both start at 0, so the combined total below stays correct when a section
            // is skipped.
            decimal refundableTotalAmountWithoutTax = 0.0M;
            decimal refundableTotalAmountWithoutTax2 = 0.0M;
            decimal refundableTax = 0.0M;
            if (objOrder != null)
            {
                RefundTransactionEntity objRefundTransactionEntity = new RefundTransactionEntity();
                // Defaults to "False" and is set to "True" for company orders. SubmitRefundPayment
                // reads it on postback to choose between the PO path and the customer path.
                hdnIsCompanyOrder.Value = "False";

                //Bind Order info
                String OrderNumberWithPrefix = new EquipmentOrderEntity().GetOrderIDWithPrefix(objOrder.ID);
                ltrOrderNumber.Text = OrderNumberWithPrefix;
                // The order total shown is cash plus credit.
                ltrOrderTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(objOrder.CashTotal + objOrder.CreditTotal);
                // Pre-fills the remark from the stored refund note. The submitted text is passed
                // to the refund processors.
                txtRemark.Text = objOrder.RefundNote;

                //Bind Customer info
                if (objOrder.IsCompanyOrder.HasValue)
                {
                    // Only a company flag that has a value and is true takes the PO branch. A null
                    // or false flag falls through to the customer path below.
                    if (objOrder.IsCompanyOrder.Value)
                    {
                        hdnIsCompanyOrder.Value = "True";
                        ltrPayorNameLabel.Text = "Account Name :";
                        ltrPayorName.Text = objOrder.Company.AccountName;
                        lblChargePO.Visible = true;

                        ltrCashRefundableTaxLabel.Visible = true;
                        ltrCashRefundableTax.Visible = true;
                        // The refundable tax for charge-PO refunds comes from the
                        // refund-transaction store. The order refund total shown is the pre-tax PO
                        // refunds plus this tax.
                        refundableTax = objRefundTransactionEntity.GetRefundableTax(objOrder.ID, (int)RefundTypeEnum.ChargePO);
                        ltrCashRefundableTax.Text = CommonLogic.GetDecimalValueInCurrencyFormat(refundableTax);
                        ltrOrderRefundTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(objOrder.ID, (int)RefundTypeEnum.ChargePO) + refundableTax);
                        ltrCashRefundTotallabel.Text = "PO Refund Total";
                        ltrCashRefundTotallabel.Visible = true;
                        ltrCashRefundTotal.Visible = true;
                        ltrCashRefundTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(objOrder.ID, (int)RefundTypeEnum.ChargePO));

                        refundableTotalAmountWithoutTax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(objOrder.ID, (int)RefundTypeEnum.ChargePO); //this should come from refund transaction

                        decimal decDeliveryFeeWithTax = objOrder.DeliveryFeeWithTax;
                        ltrDeliveryFee.Text = CommonLogic.GetDecimalValueInCurrencyFormat(decDeliveryFeeWithTax);

                        // The PO option counts as finished when the cash-refund flag is set. It
                        // also counts as finished when the cash total less the taxed fee equals
                        // the tax plus the pre-tax amount refunded so far. Example: CashTotal 132,
                        // fee with tax 22, and refunds of 100 plus tax 10 make 110 = 110, so the
                        // option is locked. The comparison is exact, so a one-cent gap leaves it
                        // open.
                        if (objOrder.IsRefundCash)
                        {
                            chkRefundChargePO.Checked = true;
                            chkRefundChargePO.Disabled = true;
                            txtRefundChargePO.Visible = false;
                            ltrRefundChargePO.Text = ltrRefundChargePO.Text + " Refunded";
                        }
                        else if ((objOrder.CashTotal - objOrder.DeliveryFeeWithTax) == (refundableTax + refundableTotalAmountWithoutTax))
                        {
                            chkRefundChargePO.Checked = true;
                            chkRefundChargePO.Disabled = true;
                            txtRefundChargePO.Visible = false;
                            ltrRefundChargePO.Text = ltrRefundChargePO.Text + " Refunded";
                        }

                        // Submit is enabled only for a positive cash total that is not cash-billed
                        // and not already refunded. This matches GetOrderPaymentInfo, which
                        // returns PurchaseOrder only when IsCashBilled is false. A zero cash total
                        // sends the user back to the list.
                        if (objOrder.CashTotal > 0)
                        {
                            if (objOrder.IsCashBilled)
                            {
                                LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Only Charged PO order will process for Refund", divMsg, lblMsg);
                            }
                            else if (objOrder.IsRefundCash)
                            {
                                LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "This order is already submitted for Refund process", divMsg, lblMsg);
                            }
                            else
                            {
                                divSubmitPayment.Attributes.Remove("class");
                                btnSubmit.Enabled = true;
                            }
                        }
                        else
                        {
                            Response.Redirect("ListPayorBilling.aspx");
                        }

                        // Ends binding for company orders, so the COD and card sections and the
                        // general enable rules below are not applied to them.
                        return;
                    }
                }

                ltrPayorName.Text = CommonHelper.SetNameInFormate(objOrder.Customer.FirstName, Convert.ToString(objOrder.Customer.MiddleName), objOrder.Customer.LastName);

                // The COD section appears only when there is a positive cash total.
                if (objOrder.CashTotal > 0)
                {
                    ltrCashTotallabel.Visible = true;
                    ltrCashTotal.Visible = true;

                    // When the fee billing method is OnlyCash, the cash total is shown without the
                    // taxed delivery fee. Otherwise the full cash total is shown.
                    if (new EquipmentOrderEntity().GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrderID) == (int)BillingMethodEnum.OnlyCash)
                    {
                        ltrCashTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(objOrder.CashTotal - objOrder.DeliveryFeeWithTax);
                    }
                    else if (objOrder.CashTotal > 0)
                    {
                        ltrCashTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(objOrder.CashTotal);
                    }
                    else
                    {
                        ltrCashTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(0);
                    }

                    // The note that the cash amount includes the delivery fee appears only when
                    // the fee was paid by the OnlyCash method and has already been refunded.
                    if (new EquipmentOrderEntity().GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrderID) == (int)BillingMethodEnum.OnlyCash && objOrder.IsRefundDeliveryFee)
                    {
                        ltrCashIncludeDeliveryFee.Visible = true;
                    }

                    ltrCashRefundableTaxLabel.Visible = true;
                    ltrCashRefundableTax.Visible = true;
                    // The COD refundable tax and the pre-tax COD refunds so far make up the refund
                    // totals shown for the cash side.
                    refundableTax = objRefundTransactionEntity.GetRefundableTax(objOrder.ID, (int)RefundTypeEnum.COD);
                    ltrCashRefundableTax.Text = CommonLogic.GetDecimalValueInCurrencyFormat(refundableTax);

                    ltrCashRefundTotallabel.Visible = true;
                    ltrCashRefundTotal.Visible = true;
                    refundableTotalAmountWithoutTax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(objOrder.ID, (int)RefundTypeEnum.COD); //this should come from refund transaction
                    ltrCashRefundTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(refundableTotalAmountWithoutTax);
                    // Covers cash only. If a card section follows, the card block overwrites this
                    // with the combined total.
                    ltrOrderRefundTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(refundableTotalAmountWithoutTax + refundableTax);

                    decimal decDeliveryFeeWithTax = objOrder.DeliveryFeeWithTax;
                    ltrDeliveryFee.Text = CommonLogic.GetDecimalValueInCurrencyFormat(decDeliveryFeeWithTax);
                    lblCOD.Visible = true;

                    // Same lock rule as the PO branch: the cash-refund flag, or an exact match
                    // between the cash total less the taxed fee and the tax plus pre-tax refunds.
                    if (objOrder.IsRefundCash)
                    {
                        chkRefundCOD.Checked = true;
                        chkRefundCOD.Disabled = true;
                        ltrRefundedCOD.Text = ltrRefundedCOD.Text + " Refunded";
                    }
                    else if ((objOrder.CashTotal - objOrder.DeliveryFeeWithTax) == (refundableTax + refundableTotalAmountWithoutTax))
                    {
                        chkRefundCOD.Checked = true;
                        chkRefundCOD.Disabled = true;
                        ltrRefundedCOD.Text = ltrRefundedCOD.Text + " Refunded";
                    }
                }

                // The card section appears only when there is a positive credit total.
                if (objOrder.CreditTotal > 0)
                {
                    ltrCreditTotalLabel.Visible = true;
                    ltrCreditTotal.Visible = true;

                    // Under the OnlyCredit fee billing method, the credit total is shown without
                    // the taxed delivery fee.
                    if (new EquipmentOrderEntity().GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrderID) == (int)BillingMethodEnum.OnlyCredit)
                    {
                        ltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(objOrder.CreditTotal - objOrder.DeliveryFeeWithTax);
                    }
                    else if (objOrder.CreditTotal > 0)
                    {
                        ltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(objOrder.CreditTotal);
                    }
                    else
                    {
                        ltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(0);
                    }

                    decimal decDeliveryFeeWithTax = objOrder.DeliveryFeeWithTax;
                    ltrDeliveryFee.Text = CommonLogic.GetDecimalValueInCurrencyFormat(decDeliveryFeeWithTax);

                    ltrlCreditRefundableTaxLabel.Visible = true;
                    ltrlCreditRefundableTax.Visible = true;
                    // Card-side refundable tax, kept apart from the cash-side tax so that both can
                    // be added into the combined total.
                    decimal refundableTaxcredit = objRefundTransactionEntity.GetRefundableTax(objOrder.ID, (int)RefundTypeEnum.Credit);
                    ltrlCreditRefundableTax.Text = CommonLogic.GetDecimalValueInCurrencyFormat(refundableTaxcredit);

                    ltrlCreditRefundTotalLabel.Visible = true;
                    ltrCreditRefundTotal.Visible = true;

                    refundableTotalAmountWithoutTax2 = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(objOrder.ID, (int)RefundTypeEnum.Credit); //this should come from refund transaction
                    ltrCreditRefundTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(refundableTotalAmountWithoutTax2);
                    // Adds pre-tax COD, pre-tax card and both refundable taxes. Example: 50 + 30 +
                    // 3 + 5 shows 88.
                    ltrOrderRefundTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(refundableTotalAmountWithoutTax + refundableTotalAmountWithoutTax2 + refundableTaxcredit + refundableTax);
                    lblCreditCard.Visible = true;

                    // The delivery-fee note appears on the card side only when the fee was paid by
                    // the OnlyCredit method and has been refunded.
                    if (new EquipmentOrderEntity().GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrderID) == (int)BillingMethodEnum.OnlyCredit && objOrder.IsRefundDeliveryFee)
                    {
                        ltrCreditIncludeDeliveryFee.Visible = true;
                    }

                    // Card refund is locked when the credit-refund flag is set or when the credit
                    // total less the taxed fee exactly equals the refunded tax plus pre-tax
                    // refunds. The text box is hidden in both cases.
                    if (objOrder.IsRefundCredit)
                    {
                        chkRefundCreditCard.Checked = true;
                        chkRefundCreditCard.Disabled = true;
                        txtRefundCreditCard.Visible = false;
                        ltrRefundCreditCard.Text = ltrRefundCreditCard.Text + " Refunded";
                    }
                    else if ((objOrder.CreditTotal - objOrder.DeliveryFeeWithTax) == (refundableTaxcredit + refundableTotalAmountWithoutTax2))
                    {
                        chkRefundCreditCard.Checked = true;
                        chkRefundCreditCard.Disabled = true;
                        txtRefundCreditCard.Visible = false;
                        ltrRefundCreditCard.Text = ltrRefundCreditCard.Text + " Refunded";
                    }
                    else if (objOrder.CapturePaymentTransactionDate != null)
                    {
                        // A new ListPayorBilling instance supplies the last settlement cut-off
                        // time. A capture later than that cut-off counts as unsettled: the warning
                        // shows and the card checkbox is unticked and disabled. Example: cut-off
                        // at 02:00 and capture at 10:00 the same day blocks the card refund.
                        // SubmitRefundPayment then treats the card as unavailable.
                        ListPayorBilling obj = new ListPayorBilling();
                        DateTime lastTransactionUpdateDateTime = obj.GetLastTrnsactionCutOffTime();

                        DateTime capturepaymentTransactionDateTime = objOrder.CapturePaymentTransactionDate.Value;

                        if (lastTransactionUpdateDateTime < capturepaymentTransactionDateTime)
                        {
                            CommonHelper.ShowMessage(Utility.MessageType.Warning, "This order transaction is awaiting settlement and cannot be refunded at this very moment.<br/>The refund will be processed once this transaction is settled. Credit card settlements are done once every 24 hours.", divWarnMsg, lblWarnMsg);

                            chkRefundCreditCard.Checked = false;
                            chkRefundCreditCard.Disabled = true;
                        }
                    }
                }

                // These enable rules mirror GetOrderPaymentInfo. With both totals, both must be
                // billed, and Submit stays off only when both sides are refunded. With one total,
                // that side must be billed and not refunded. With no positive total, the page
                // redirects to the list.
                if (objOrder.CashTotal > 0 && objOrder.CreditTotal > 0)
                {
                    if (objOrder.IsCashBilled && objOrder.IsCreditBilled)
                    {
                        if (objOrder.IsRefundCash && objOrder.IsRefundCredit)
                        {
                            LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "This order is already submitted for Refund process", divMsg, lblMsg);
                        }
                        else
                        {
                            divSubmitPayment.Attributes.Remove("class");
                            btnSubmit.Enabled = true;
                        }
                    }
                    else
                    {
                        LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Only billed order will process for Refund", divMsg, lblMsg);
                    }
                }
                else if (objOrder.CashTotal > 0)
                {
                    if (objOrder.IsCashBilled)
                    {
                        if (objOrder.IsRefundCash)
                        {
                            LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "This order is already submitted for Refund process", divMsg, lblMsg);
                        }
                        else
                        {
                            divSubmitPayment.Attributes.Remove("class");
                            btnSubmit.Enabled = true;
                        }
                    }
                    else
                    {
                        LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Only billed order will process for Refund", divMsg, lblMsg);
                    }
                }
                else if (objOrder.CreditTotal > 0)
                {
                    if (objOrder.IsCreditBilled)
                    {
                        if (objOrder.IsRefundCredit)
                        {
                            LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "This order is already submitted for Refund process", divMsg, lblMsg);
                        }
                        else
                        {
                            divSubmitPayment.Attributes.Remove("class");
                            btnSubmit.Enabled = true;
                        }
                    }
                    else
                    {
                        LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Only billed order will process for Refund", divMsg, lblMsg);
                    }
                }
                else
                {
                    Response.Redirect("ListPayorBilling.aspx");
                }
            }
            else
            {
                Response.Redirect("ListPayorBilling.aspx");
            }
        }

        /// <summary>
        /// This Method Process Refund in Authorize.net.
        /// </summary>
        private void SubmitRefundPayment()
        {
            // The mode is recomputed from the stored order, not taken from the page, so it
            // reflects the billing flags at submit time.
            int mode = GetOrderPaymentInfo();//0-NoPayment,1-Only Cash,2-Only Credit Card,3-Cash and Credit card

            // An empty hidden value means the page was never bound. In that case nothing is
            // processed and no redirect happens.
            if (!string.IsNullOrEmpty(hdnIsCompanyOrder.Value))
            {
                if (Convert.ToBoolean(hdnIsCompanyOrder.Value))
                {
                    // Company orders are processed only in PurchaseOrder mode. Any other mode
                    // skips processing but still reaches the success redirect below.
                    if (mode == (int)Utility.PaymentType.PurchaseOrder)
                    {
                        if (!SubmitChargePORefundPayment())
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // For mixed payments, the route depends on which checkboxes are still enabled,
                    // not being locked as refunded or awaiting settlement, and which are ticked. A
                    // routine that returns false ends the method, so the page stays open with its
                    // error message.
                    if (mode == (int)Utility.PaymentType.CashAndCreditCard)
                    {
                        // With both options open, ticking both runs the card routine with the COD
                        // leg attached. Ticking COD alone runs the COD routine. Ticking the card
                        // box or only the fee box runs the card routine.
                        if (!chkRefundCOD.Disabled && !chkRefundCreditCard.Disabled)
                        {
                            if (chkRefundCOD.Checked || chkRefundCreditCard.Checked || chkRefundDeliveryFee1.Checked)
                            {
                                if (chkRefundCOD.Checked && chkRefundCreditCard.Checked)
                                {
                                    // Passing true makes SubmitCCRefundPayment also record the COD
                                    // refund after the card refund.
                                    if (!SubmitCCRefundPayment(true))
                                    {
                                        return;
                                    }
                                }
                                else if (chkRefundCOD.Checked)//COD Gets refund and cc not get refund
                                {
                                    if (!SubmitCODRefundPayment())
                                    {
                                        return;
                                    }
                                }
                                else if (chkRefundCreditCard.Checked || chkRefundDeliveryFee1.Checked)//cc get refund and cod does not get refund
                                {
                                    if (!SubmitCCRefundPayment(false))
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Select at least one option for Refund", divMsg, lblMsg);
                                return;
                            }
                        }
                        else if (!chkRefundCOD.Disabled || chkRefundDeliveryFee1.Enabled)
                        {   //cc does not get refund and cod gets refund
                            if (chkRefundCOD.Checked || chkRefundDeliveryFee1.Checked)
                            {
                                if (!SubmitCODRefundPayment())
                                {
                                    return;
                                }
                            }
                            else
                            {
                                LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Select at least one option for Refund", divMsg, lblMsg);
                                return;
                            }
                        }
                        else if (!chkRefundCreditCard.Disabled || chkRefundDeliveryFee1.Enabled)
                        {   //cod does not get refund and cc gets refund
                            if (chkRefundCreditCard.Checked || chkRefundDeliveryFee1.Checked)
                            {
                                if (!SubmitCCRefundPayment(false))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Select at least one option for Refund", divMsg, lblMsg);
                                return;
                            }
                        }
                    }
                    else if (mode == (int)Utility.PaymentType.Cash)
                    {
                        // Cash-only orders run the COD routine when COD or the fee box is ticked.
                        // When both are unavailable, nothing is processed, but the redirect still
                        // runs.
                        if (!chkRefundCOD.Disabled || chkRefundDeliveryFee1.Enabled)
                        {
                            if (chkRefundCOD.Checked || chkRefundDeliveryFee1.Checked)
                            {
                                if (!SubmitCODRefundPayment())
                                {
                                    return;
                                }
                            }
                            else
                            {
                                LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Select at least one option for Refund", divMsg, lblMsg);
                                return;
                            }
                        }
                    }
                    else if (mode == (int)Utility.PaymentType.CreditCard)
                    {
                        // Card-only orders run the card routine when the card or fee box is
                        // ticked. When both are unavailable, nothing is processed, but the
                        // redirect still runs.
                        if (!chkRefundCreditCard.Disabled || chkRefundDeliveryFee1.Enabled)
                        {
                            if (chkRefundCreditCard.Checked || chkRefundDeliveryFee1.Checked)
                            {
                                if (!SubmitCCRefundPayment(false))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Select at least one option for Refund", divMsg, lblMsg);
                                return;
                            }
                        }
                    }
                }

                // The status flag is appended with the right separator. Example:
                // ListPayorBilling.aspx?searchtext=abc becomes
                // ...?searchtext=abc&status=refundpayment, and the bare page name gets
                // ?status=refundpayment.
                string returnURL = GetReturnURL();
                if (returnURL.Contains("?"))
                {
                    returnURL = returnURL + "&status=refundpayment";
                }
                else
                {
                    returnURL = returnURL + "?status=refundpayment";
                }

                // Reached after a successful routine, and also when no branch processed anything.
                Response.Redirect(returnURL);
            }
        }

        /// <summary>
        /// Records a card refund through ProcessCardOnRefund and, when asked, a COD refund as well.
        /// The order must have a customer id and a capture payment profile id, and both the
        /// customer and the profile must load. Otherwise the user is redirected to the list. The
        /// entered pre-tax amount gets tax added, is trimmed so total taxed card refunds do not
        /// pass CreditTotal, and is topped up when the pre-tax total is fully refunded.
        /// </summary>
        private bool SubmitCCRefundPayment(bool refundWithCOD)//true means refund with cod
        {

            EquipmentOrderEntity objEquipmentOrderEntity = new EquipmentOrderEntity();
            // Uses the customer-order lookup, which supplies CustomerID and
            // CapturePaymentProfileID.
            DAL.EquipmentOrder objOrder1 = objEquipmentOrderEntity.GetCustomerEquipmentOrderByID(equipmentOrderID);
            if (objOrder1 != null)
            {
                if (objOrder1.CustomerID != null)
                {
                    if (objOrder1.CapturePaymentProfileID != null)
                    {
                        CustomerEntity objCustomerEntity = new CustomerEntity();
                        AuthorizedPaymentProfileEntity objAuthorizedPaymentProfileEntity = new AuthorizedPaymentProfileEntity();

                        DAL.Customer objCustomer = objCustomerEntity.GetCustomerByID(objOrder1.CustomerID.Value);
                        // The payment profile is loaded by the id saved at capture time, and
                        // ProcessCardOnRefund receives it below.
                        DAL.AuthorizedPaymentProfile objAuthorizedPaymentProfile = objAuthorizedPaymentProfileEntity.GetAuthorizedPaymentProfileByID(objOrder1.CapturePaymentProfileID.Value, true);

                        if (objCustomer != null && objAuthorizedPaymentProfile != null)
                        {
                            try
                            {
                                //If entered amount is greater than credit total amount then just consider refundable amount.

                                decimal refundamount = Convert.ToDecimal(!string.IsNullOrEmpty(txtRefundCreditCard.Text) ? txtRefundCreditCard.Text.Trim() : "0");
                                // Adds pickup-location tax. Example: 40 at 7% gives 42.8.
                                decimal refundamountIncludingtax = CommonLogic.GetDecimalValue(refundamount + refundamount * objOrder1.PickupLocationTaxRate.Value / 100.0M);

                                RefundTransactionEntity objRefundTransactionEntity = new RefundTransactionEntity();
                                // Total taxed card refunds after this one. Example: earlier 64.2
                                // plus a new 53.5 gives 117.7.
                                decimal totalrefundamountIncludingtax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentType(equipmentOrderID, (int)RefundTypeEnum.Credit) + refundamountIncludingtax;

                                // Trims the excess so the total equals CreditTotal. With
                                // CreditTotal 107, a total of 117.7 reduces 53.5 by 10.7 to 42.8.
                                if (totalrefundamountIncludingtax > objOrder1.CreditTotal)
                                {
                                    refundamountIncludingtax = refundamountIncludingtax - (totalrefundamountIncludingtax - objOrder1.CreditTotal);
                                }

                                // The pre-tax total after this refund, used to detect that the
                                // card amount is now fully refunded.
                                decimal refundamountWitchOutTax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(equipmentOrderID, (int)RefundTypeEnum.Credit) + refundamount;

                                decimal decCreaditCard = objOrder1.CreditTotal;
                                // The pre-tax form of CreditTotal. At 7%, 107 gives 100.
                                decimal decCreaditCardWithOutTax = CommonLogic.GetDecimalValue(decCreaditCard * 100M / (100M + objOrder1.PickupLocationTaxRate.Value));

                                // Once the pre-tax refunds exactly reach the pre-tax total, any
                                // taxed shortfall is added to this refund so the taxed total
                                // reaches CreditTotal. Example: earlier 64.19 plus 42.8 is 106.99
                                // against 107, so 0.01 is added to give 42.81.
                                if (refundamountWitchOutTax == decCreaditCardWithOutTax)
                                {
                                    if (decCreaditCard > totalrefundamountIncludingtax)
                                    {
                                        refundamountIncludingtax = refundamountIncludingtax + (decCreaditCard - totalrefundamountIncludingtax);
                                    }
                                }

                                DAL.RefundTransaction objRefundTransaction = new DAL.RefundTransaction();
                                objRefundTransaction.EquipmentOrderID = equipmentOrderID;
                                // An already refunded fee is not added again. Otherwise, a ticked
                                // fee box under payment option 1 with a positive fee adds the
                                // pre-tax and taxed fee on top of the capped item amount.
                                // UpdateOrderForrefunddelivery is called before the card call
                                // below.
                                if (objOrder1.IsRefundDeliveryFee)
                                {
                                    objRefundTransaction.RefundAmountWithoutTax = refundamount;
                                    objRefundTransaction.RefundAmount = refundamountIncludingtax;
                                }
                                else if (chkRefundDeliveryFee1.Checked)
                                {
                                    int paymentOption = objEquipmentOrderEntity.GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrderID);

                                    if (paymentOption == 1)
                                    {
                                        if (objOrder1.DeliveryFee > 0 && objOrder1.DeliveryFeeWithTax > 0)
                                        {
                                            objRefundTransaction.RefundAmountWithoutTax = refundamount + objOrder1.DeliveryFee;
                                            objRefundTransaction.RefundAmount = refundamountIncludingtax + objOrder1.DeliveryFeeWithTax;
                                            objEquipmentOrderEntity.UpdateOrderForrefunddelivery(equipmentOrderID);
                                        }
                                        else
                                        {
                                            objRefundTransaction.RefundAmountWithoutTax = refundamount;
                                            objRefundTransaction.RefundAmount = refundamountIncludingtax;
                                        }
                                    }
                                    else
                                    {
                                        objRefundTransaction.RefundAmountWithoutTax = refundamount;
                                        objRefundTransaction.RefundAmount = refundamountIncludingtax;
                                    }
                                }
                                else
                                {
                                    objRefundTransaction.RefundAmountWithoutTax = refundamount;
                                    objRefundTransaction.RefundAmount = refundamountIncludingtax;
                                }
                                // The type id lets later sums by payment type, such as those in
                                // the validators, count this transaction as a card refund.
                                objRefundTransaction.RefundTypeID = (int)RefundTypeEnum.Credit;
                                //Process Credit Card Refund
                                objEquipmentOrderEntity.ProcessCardOnRefund(objCustomer.AuthorizedProfileID, objAuthorizedPaymentProfile, equipmentOrderID, Helper.Authentication.GetLoggedUserID(), txtRemark.Text.Trim(), objRefundTransaction);

                                // The COD leg runs only after the card call returns. If this leg
                                // throws, the card refund has already been submitted and the
                                // method still returns false.
                                if (refundWithCOD && chkRefundCOD.Checked)
                                {
                                    // This reads the COD box with no empty-text fallback, so empty
                                    // text makes Convert.ToDecimal throw FormatException.
                                    decimal refundamountWithCOD = Convert.ToDecimal(txtRefundedCOD.Text.Trim());
                                    // Adds pickup-location tax with no trim or top-up against
                                    // CashTotal. The only limit here is the COD validator that ran
                                    // before submit.
                                    decimal refundamount2 = CommonLogic.GetDecimalValue(refundamountWithCOD + refundamountWithCOD * objOrder1.PickupLocationTaxRate.Value / 100.0M);

                                    DAL.RefundTransaction objRefundTransaction2 = new DAL.RefundTransaction();
                                    objRefundTransaction2.EquipmentOrderID = equipmentOrderID;
                                    if (objOrder1.IsRefundDeliveryFee)
                                    {
                                        objRefundTransaction2.RefundAmountWithoutTax = refundamountWithCOD;
                                        objRefundTransaction2.RefundAmount = refundamount2;
                                    }
                                    else if (chkRefundDeliveryFee1.Checked)
                                    {
                                        int paymentOption = objEquipmentOrderEntity.GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrderID);

                                        // For the COD leg, the fee is added only under payment
                                        // option 3 with a positive fee, mirroring the COD routine.
                                        if (paymentOption == 3)
                                        {
                                            if (objOrder1.DeliveryFee > 0 && objOrder1.DeliveryFeeWithTax > 0)
                                            {
                                                objRefundTransaction2.RefundAmountWithoutTax = refundamountWithCOD + objOrder1.DeliveryFee;
                                                objRefundTransaction2.RefundAmount = refundamount2 + objOrder1.DeliveryFeeWithTax;
                                                objEquipmentOrderEntity.UpdateOrderForrefunddelivery(equipmentOrderID);
                                            }
                                            else
                                            {
                                                objRefundTransaction2.RefundAmountWithoutTax = refundamountWithCOD;
                                                objRefundTransaction2.RefundAmount = refundamount2;
                                            }
                                        }
                                        else
                                        {
                                            objRefundTransaction2.RefundAmountWithoutTax = refundamountWithCOD;
                                            objRefundTransaction2.RefundAmount = refundamount2;
                                        }
                                    }
                                    else
                                    {
                                        objRefundTransaction2.RefundAmountWithoutTax = refundamountWithCOD;
                                        objRefundTransaction2.RefundAmount = refundamount2;
                                    }
                                    objRefundTransaction2.RefundTypeID = (int)RefundTypeEnum.COD;
                                    // Records the COD refund with the same user and remark as the
                                    // card leg.
                                    objEquipmentOrderEntity.ProcessCODRefund(equipmentOrderID, Helper.Authentication.GetLoggedUserID(), txtRemark.Text.Trim(), objRefundTransaction2);
                                }

                                return true;
                            }
                            catch (Exception ex)
                            {
                                // Shows the exception message, plus the inner message after a line
                                // break when there is one, and returns false so the caller skips
                                // the success redirect.
                                LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Error At Refund Payment : " + ex.Message + (ex.InnerException != null ? "<br />" + ex.InnerException.Message : ""), divMsg, lblMsg);
                                return false;
                            }
                        }
                        else
                        {
                            // A missing customer or payment profile sends the user to the list.
                            // The trailing return false applies only if the redirect returns.
                            Response.Redirect("ListPayorBilling.aspx");
                        }
                    }
                    else
                    {
                        Response.Redirect("ListPayorBilling.aspx");
                    }
                }
                else
                {
                    Response.Redirect("ListPayorBilling.aspx");
                }
            }
            else
            {
                Response.Redirect("ListPayorBilling.aspx");
            }

            // Reached only when a redirect above does not end the response.
            return false;
        }

        /// <summary>
        /// This Method Process COD only Refund.
        /// </summary>
        private bool SubmitCODRefundPayment()
        {
            // A missing order returns false with no message, so the caller stays on the page
            // without processing.
            EquipmentOrderEntity objEquipmentOrderEntity = new EquipmentOrderEntity();
            DAL.EquipmentOrder objOrder = objEquipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);
            if (objOrder != null)
            {
                try
                {

                    decimal refundamount = Convert.ToDecimal(!string.IsNullOrEmpty(txtRefundedCOD.Text) ? txtRefundedCOD.Text.Trim() : "0"); //cost only item without tax
                    decimal refundamount2 = CommonLogic.GetDecimalValue(refundamount + refundamount * objOrder.PickupLocationTaxRate.Value / 100.0M); //cost item with tax

                    // Sums earlier taxed COD refunds to apply the same trim-and-top-up rule as the
                    // card routine, against CashTotal.
                    RefundTransactionEntity objRefundTransactionEntity = new RefundTransactionEntity();
                    decimal totalrefundamountIncludingtax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentType(equipmentOrderID, (int)RefundTypeEnum.COD) + refundamount2;

                    // Example: CashTotal 110, earlier 66, and a new 55 give 121. The excess of 11
                    // is trimmed, leaving 44.
                    if (totalrefundamountIncludingtax > objOrder.CashTotal)
                    {
                        refundamount2 = refundamount2 - (totalrefundamountIncludingtax - objOrder.CashTotal);
                    }

                    // The pre-tax total after this refund, compared with the pre-tax cash total to
                    // detect full refund.
                    decimal refundamountWitchOutTax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(equipmentOrderID, (int)RefundTypeEnum.COD) + refundamount;

                    decimal decCOD = objOrder.CashTotal;
                    // At 10%, a cash total of 110 gives 100 before tax.
                    decimal decCODWithOutTax = CommonLogic.GetDecimalValue(decCOD * 100M / (100M + objOrder.PickupLocationTaxRate.Value));

                    // When the pre-tax refunds reach the pre-tax total, any taxed remainder is
                    // added so the taxed total matches CashTotal.
                    if (refundamountWitchOutTax == decCODWithOutTax)
                    {
                        if (decCOD > totalrefundamountIncludingtax)
                        {
                            refundamount2 = refundamount2 + (decCOD - totalrefundamountIncludingtax);
                        }
                    }

                    DAL.RefundTransaction objRefundTransaction = new DAL.RefundTransaction();
                    objRefundTransaction.EquipmentOrderID = equipmentOrderID;
                    // An already refunded fee is not added again. With the fee box ticked and a
                    // positive fee, the fee is added only under payment option 3.
                    if (objOrder.IsRefundDeliveryFee)
                    {
                        objRefundTransaction.RefundAmountWithoutTax = refundamount;
                        objRefundTransaction.RefundAmount = refundamount2;
                    }
                    else if (chkRefundDeliveryFee1.Checked)
                    {

                        if (objOrder.DeliveryFee > 0 && objOrder.DeliveryFeeWithTax > 0)
                        {
                            // The payment option is queried only after the fee amounts are
                            // checked, unlike the card routine, which queries it first.
                            int paymentOption = objEquipmentOrderEntity.GetDeliveryFeePaymentOptionByOrderDetailID(equipmentOrderID);

                            if (paymentOption == 3)
                            {
                                // The fee is added on top of the already capped item amount, and
                                // the order is updated for the fee refund before ProcessCODRefund
                                // runs.
                                objRefundTransaction.RefundAmountWithoutTax = refundamount + objOrder.DeliveryFee;
                                objRefundTransaction.RefundAmount = refundamount2 + objOrder.DeliveryFeeWithTax;
                                objEquipmentOrderEntity.UpdateOrderForrefunddelivery(equipmentOrderID);
                            }
                            else
                            {
                                objRefundTransaction.RefundAmountWithoutTax = refundamount;
                                objRefundTransaction.RefundAmount = refundamount2;
                            }
                        }
                        else
                        {
                            objRefundTransaction.RefundAmountWithoutTax = refundamount;
                            objRefundTransaction.RefundAmount = refundamount2;
                        }
                    }
                    else
                    {
                        objRefundTransaction.RefundAmountWithoutTax = refundamount;
                        objRefundTransaction.RefundAmount = refundamount2;
                    }
                    objRefundTransaction.RefundTypeID = (int)RefundTypeEnum.COD;
                    // Records the COD refund for the logged-in user with the trimmed remark.
                    objEquipmentOrderEntity.ProcessCODRefund(equipmentOrderID, Helper.Authentication.GetLoggedUserID(), txtRemark.Text.Trim(), objRefundTransaction);

                    return true;
                }
                catch (Exception ex)
                {
                    // Shows the exception and inner-exception messages and returns false, so the
                    // success redirect is skipped.
                    LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Error At Refund Process : " + ex.Message + (ex.InnerException != null ? "<br />" + ex.InnerException.Message : ""), divMsg, lblMsg);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// This Method Process Charge PO Refund.
        /// </summary>
        private bool SubmitChargePORefundPayment()
        {

            EquipmentOrderEntity objEquipmentOrderEntity = new EquipmentOrderEntity();
            DAL.EquipmentOrder objOrder = objEquipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);
            if (objOrder != null)
            {
                try
                {
                    //If entered amount is greater than cash total amount then just consider refundable amount.
                    decimal refundamount = Convert.ToDecimal(!string.IsNullOrEmpty(txtRefundChargePO.Text) ? txtRefundChargePO.Text.Trim() : "0");
                    // Adds tax at the company rate, not the pickup-location rate used for COD and
                    // card.
                    decimal refundamount2 = CommonLogic.GetDecimalValue(refundamount + refundamount * objOrder.CompanyTaxRate.Value / 100.0M);
                    RefundTransactionEntity objRefundTransactionEntity = new RefundTransactionEntity();
                    // Earlier taxed PO refunds plus this one, trimmed below against CashTotal as
                    // in the COD routine.
                    decimal totalrefundamountIncludingtax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentType(equipmentOrderID, (int)RefundTypeEnum.ChargePO) + refundamount2;

                    if (totalrefundamountIncludingtax > objOrder.CashTotal)
                    {
                        refundamount2 = refundamount2 - (totalrefundamountIncludingtax - objOrder.CashTotal);
                    }

                    decimal refundamountWitchOutTax = objRefundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(equipmentOrderID, (int)RefundTypeEnum.ChargePO) + refundamount;

                    decimal decPO = objOrder.CashTotal;
                    // The pre-tax PO total, used for the exact full-refund check and the top-up.
                    decimal decPOWithOutTax = CommonLogic.GetDecimalValue(decPO * 100M / (100M + objOrder.CompanyTaxRate.Value));

                    if (refundamountWitchOutTax == decPOWithOutTax)
                    {
                        if (decPO > totalrefundamountIncludingtax)
                        {
                            refundamount2 = refundamount2 + (decPO - totalrefundamountIncludingtax);
                        }
                    }

                    DAL.RefundTransaction objRefundTransaction = new DAL.RefundTransaction();
                    objRefundTransaction.EquipmentOrderID = equipmentOrderID;
                    // Item-only values, which the fee branches below may replace.
                    objRefundTransaction.RefundAmountWithoutTax = refundamount;
                    objRefundTransaction.RefundAmount = refundamount2;
                    objRefundTransaction.RefundTypeID = (int)RefundTypeEnum.ChargePO;

                    //Here agree for delivery fee refund also.
                    if (objOrder.IsRefundDeliveryFee)
                    {
                        objRefundTransaction.RefundAmountWithoutTax = refundamount;
                        objRefundTransaction.RefundAmount = refundamount2;
                    }
                    else if (chkRefundDeliveryFee1.Checked)
                    {
                        // With the fee box ticked and a positive fee, the fee is added no matter
                        // which payment option applies, and the order is updated for the fee
                        // refund before ProcessChargePORefund.
                        if (objOrder.DeliveryFee > 0 && objOrder.DeliveryFeeWithTax > 0)
                        {
                            objRefundTransaction.RefundAmountWithoutTax = refundamount + objOrder.DeliveryFee;
                            objRefundTransaction.RefundAmount = refundamount2 + objOrder.DeliveryFeeWithTax;
                            objEquipmentOrderEntity.UpdateOrderForrefunddelivery(equipmentOrderID);
                        }
                        else
                        {
                            objRefundTransaction.RefundAmountWithoutTax = refundamount;
                            objRefundTransaction.RefundAmount = refundamount2;
                        }
                    }
                    else
                    {
                        objRefundTransaction.RefundAmountWithoutTax = refundamount;
                        objRefundTransaction.RefundAmount = refundamount2;
                    }
                    // Records the PO refund for the logged-in user. Exceptions go to the catch
                    // below.
                    objEquipmentOrderEntity.ProcessChargePORefund(equipmentOrderID, Helper.Authentication.GetLoggedUserID(), txtRemark.Text.Trim(), objRefundTransaction);

                    return true;
                }
                catch (Exception ex)
                {
                    LANVOLIO.UI.Helper.CommonHelper.ShowMessage(Utility.MessageType.Success, "Error At Refund Process : " + ex.Message + (ex.InnerException != null ? "<br />" + ex.InnerException.Message : ""), divMsg, lblMsg);
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// This Method generate return UR from restoring all query string.
        /// </summary>
        private string GetReturnURL()
        {
            // DateTime.MinValue stands for a missing date. TryParse also leaves MinValue when the
            // text does not parse.
            DateTime fromDate = DateTime.MinValue;
            DateTime toDate = DateTime.MinValue;

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("fromdate")))
            {
                DateTime.TryParse(CommonLogic.QueryString("fromdate"), out fromDate);
            }

            if (!string.IsNullOrEmpty(CommonLogic.QueryString("todate")))
            {
                DateTime.TryParse(CommonLogic.QueryString("todate"), out toDate);
            }

            string qs = string.Empty;
            // Both dates are kept together. A from-date alone is kept, and a to-date alone is
            // dropped. Searchtext is kept only when neither date case applies. The raw query text
            // is copied, not the parsed value.
            if (fromDate.Date != DateTime.MinValue.Date && toDate.Date != DateTime.MinValue.Date)
            {
                qs = "fromdate=" + CommonLogic.QueryString("fromdate") + "&todate=" + CommonLogic.QueryString("todate");
            }
            else if (fromDate.Date > DateTime.MinValue.Date)
            {
                qs = "fromdate=" + CommonLogic.QueryString("fromdate");
            }
            else if (!string.IsNullOrEmpty(CommonLogic.QueryString("searchtext")))
            {
                qs = "searchtext=" + CommonLogic.QueryString("searchtext");
            }

            // Without a usable filter, the result is the bare ListPayorBilling.aspx.
            return "ListPayorBilling.aspx" + (string.IsNullOrEmpty(qs) ? string.Empty : "?" + qs);
        }

        /// <summary>
        /// This Method return order payment info.
        /// </summary>
        /// <returns>Return Number which means : 0-NoPayment,1-Only Cash,2-Only Credit Card,3-Cash and Credit card.</returns>
        private int GetOrderPaymentInfo()
        {
            // Reloads the order so that the mode reflects the stored billing flags at submit time.
            EquipmentOrderEntity objEquipmentOrderEntity = new EquipmentOrderEntity();
            DAL.EquipmentOrder objOrder = objEquipmentOrderEntity.GetEquipmentOrderByID(equipmentOrderID);
            if (objOrder != null)
            {
                if (objOrder.IsCompanyOrder.HasValue)
                {
                    if (objOrder.IsCompanyOrder.Value)
                    {
                        // A company order yields PurchaseOrder only with a positive cash total,
                        // IsPOCharged set and IsCashBilled clear. Any other company order yields
                        // NoPayment and does not reach the customer checks.
                        if (objOrder.CashTotal > 0 && objOrder.IsPOCharged && !objOrder.IsCashBilled)
                            return (int)Utility.PaymentType.PurchaseOrder;
                        return (int)Utility.PaymentType.NoPayment;
                    }
                }

                // A mixed order needs both sides billed. If either side is unbilled, the else-if
                // chain skips the single-type checks and returns NoPayment. Example: cash 50
                // billed and credit 20 unbilled gives NoPayment.
                if (objOrder.CashTotal > 0 && objOrder.CreditTotal > 0)
                {
                    if (objOrder.IsCashBilled && objOrder.IsCreditBilled)
                    {
                        return (int)Utility.PaymentType.CashAndCreditCard;
                    }
                }
                else if (objOrder.CashTotal > 0)
                {
                    if (objOrder.IsCashBilled)
                    {
                        return (int)Utility.PaymentType.Cash;
                    }
                }
                else if (objOrder.CreditTotal > 0)
                {
                    if (objOrder.IsCreditBilled)
                    {
                        return (int)Utility.PaymentType.CreditCard;
                    }
                }
            }
            // Also reached for a missing order and for orders with no positive cash or credit
            // total.
            return (int)Utility.PaymentType.NoPayment;
        }

        #endregion
    }
}
