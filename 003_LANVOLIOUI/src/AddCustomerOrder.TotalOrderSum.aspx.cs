/*
 * Computes the order-summary totals on the customer order page and then decides which credit-card
 * panels are visible. It reads the item list kept in ViewState and splits it into two groups:
 * items not yet billed (both billed flags false) and items already billed. The unbilled items feed
 * the unprefixed literals and the billed items feed the EXT-prefixed literals. For each group it
 * sums extended prices for payment method IDs 1 and 3, applies a percentage discount, adds a
 * delivery fee, adds tax at the rate in hdfTaxRate, and writes the results as currency text. The
 * only state written back is the sorted list in ViewState, plus control text, read-only flags and
 * visibility.
 */
using LANVOLIO.BAL;
using LANVOLIO.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace LANVOLIO.UI
{
    public partial class AddCustomerOrder : System.Web.UI.Page
    {
        /// <summary>
        /// Preconditions: ViewState["customerOrderEquipmentItemList"] must hold a
        /// List&lt;CustomerOrderItem&gt;, ddlPickUpLocation must have a selected item whose value
        /// parses as an int, and hdfTaxRate must hold a decimal. The page field equipmentOrderID
        /// picks how the billed summary's fee, discount and reason are filled.
        /// </summary>
        private void SetTotalOrderSumDetail()
        {
            // Zeroing first matters because the tax branches below only run when some total is
            // positive; with nothing to bill, these split literals show $0.00 instead of text from
            // an earlier postback.
            ltrCashTotal.Text = "$0.00";
            ltrCreditTotal.Text = "$0.00";
            EXTltrCashTotal.Text = "$0.00";
            EXTltrCreditTotal.Text = "$0.00";

            List<CustomerOrderItem> customerOrderEquipmentItemList = this.ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            customerOrderEquipmentItemList = customerOrderEquipmentItemList.OrderBy(x => x.PaymentMethodID).ToList();
            // Writing the sorted list back means later readers of this ViewState entry, including
            // the read just below, get items ordered by payment method.
            ViewState["customerOrderEquipmentItemList"] = customerOrderEquipmentItemList;

            // Unbilled items: neither billed flag is set. These drive the unprefixed summary.
            customerOrderEquipmentItemList = customerOrderEquipmentItemList.Where(x => x.IsCashBilled == false && x.IsCreditBilled == false).ToList();

            // Reads the same ViewState entry again, now already sorted, and keeps only items with
            // at least one billed flag set.
            List<CustomerOrderItem> customerOrderEquipmentItemListPaid = this.ViewState["customerOrderEquipmentItemList"] as List<CustomerOrderItem>;
            customerOrderEquipmentItemListPaid = customerOrderEquipmentItemListPaid.OrderBy(x => x.PaymentMethodID).ToList();
            customerOrderEquipmentItemListPaid = customerOrderEquipmentItemListPaid.Where(x => x.IsCashBilled == true || x.IsCreditBilled == true).ToList();

            if (customerOrderEquipmentItemListPaid != null && customerOrderEquipmentItemListPaid.Count > 0)
            {
                // Once any item is billed, the billed summary is shown and its discount and reason
                // boxes become read-only, so they only display what the code below fills in.
                PaidOrderAmount.Visible = true;
                EXTtxtPercentageOff.ReadOnly = true;
                EXTReasonPercentageOff.ReadOnly = true;
            }

            decimal percentageOff = (decimal)0.00;
            decimal EXTpercentageOff = (decimal)0.00;
            decimal EXTOrderDeliveryFee = (decimal)0.00;
            decimal EXTDebitTotal = (decimal)0.00;
            decimal EXTCreditTotal = (decimal)0.00;
            decimal EXTOrderSubTotal = (decimal)0.00;
            decimal EXTTaxOnOrder = (decimal)0.00;
            decimal EXTOrderTotal = (decimal)0.00;
            decimal EXTTaxOnCreditTotal = (decimal)0.00;
            decimal EXTTaxOnDebitTotal = (decimal)0.00;

            // Unbilled-summary accumulators: DebitTotal collects payment method 1 and CreditTotal
            // collects payment method 3.
            decimal OrderDeliveryFee = (decimal)0.00;
            decimal DebitTotal = (decimal)0.00;
            decimal CreditTotal = (decimal)0.00;
            decimal OrderTaxRate = (decimal)0.00;
            decimal TaxOnDebitTotal = (decimal)0.00;
            decimal TaxOnCreditTotal = (decimal)0.00;
            decimal OrderTaxTotal = (decimal)0.00;
            decimal OrderTotal = (decimal)0.00;

            // Unbilled subtotal across both payment methods, before delivery fee and tax.
            decimal DebitTotalOrder = (decimal)0.00;


            #region inventory

            // With an existing order, the paid summary takes its delivery fee, discount and reason
            // from each paid item's stored order. A fee is added once for each stored order, even
            // when several paid items belong to it.
            if (equipmentOrderID > 0)
            {
                // Sums each billed item's own percentageOff, so two items at 10 and 5 show 15 in
                // EXTtxtPercentageOff.
                long totalPercentage = 0;
                StringBuilder pocketsize = new StringBuilder();
                foreach (CustomerOrderItem item in customerOrderEquipmentItemListPaid)
                {
                    // Looks up the stored order once per billed item, so items sharing an order
                    // repeat the lookup and append that order's reason again.
                    LANVOLIO.DAL.EquipmentOrder order = new EquipmentOrderEntity().GetEquipmentOrderByID(item.OrderId);
                    if (customerOrderEquipmentItemListPaid.First(x => x.OrderId == item.OrderId) == item)
                        EXTOrderDeliveryFee += order.DeliveryFee;
                    totalPercentage += item.percentageOff;
                    if (!string.IsNullOrEmpty(order.ReasonOfPercentageOff))
                    {
                        pocketsize.Append(order.ReasonOfPercentageOff + ",");
                    }
                }

                string reasonOfPercentageOff = Convert.ToString(pocketsize);
                // Drops the trailing separator: reasons "A" and "B" build "A,B," and become "A,B";
                // with no reasons the text stays empty.
                if (reasonOfPercentageOff.Length > 0)
                    reasonOfPercentageOff = reasonOfPercentageOff.Remove(reasonOfPercentageOff.Length - 1);
                else
                    reasonOfPercentageOff = string.Empty;


                EXTltrDeliveryFee.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTOrderDeliveryFee);
                EXTtxtPercentageOff.Text = totalPercentage > 0 ? Convert.ToString(totalPercentage) : string.Empty;
                EXTReasonPercentageOff.Text = !string.IsNullOrEmpty(reasonOfPercentageOff) ? reasonOfPercentageOff : string.Empty;
            }
            else
            {
                #region orderDeliveryFees
                // New order: the fee comes from the selected pickup location, and only when there
                // are unbilled items. Otherwise OrderDeliveryFee stays 0 and ltrDeliveryFee keeps
                // its current text.
                LANVOLIO.DAL.Location location = new LocationEntity().GetByLocationID(Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value));
                if (location != null)
                {
                    if (customerOrderEquipmentItemList.Count > 0)
                    {
                        OrderDeliveryFee = location.DeliveryFee;
                        ltrDeliveryFee.Text = CommonLogic.GetDecimalValueInCurrencyFormat(OrderDeliveryFee);
                    }
                }
                #endregion
            }

            #endregion

            #region ExcludeOrderdeliveryFees
            // This block runs for new and existing orders alike and sets the final
            // OrderDeliveryFee for the unbilled summary. When unchecked it repeats the location
            // lookup, so an existing order with unbilled items also gets the location's fee.
            if (chckExcludeOrderDeliveryFee.Checked)
            {
                OrderDeliveryFee = (decimal)0.00;
                ltrDeliveryFee.Text = CommonLogic.GetDecimalValueInCurrencyFormat(OrderDeliveryFee);
            }
            else
            {
                LANVOLIO.DAL.Location location = new LocationEntity().GetByLocationID(Convert.ToInt32(ddlPickUpLocation.SelectedItem.Value));
                if (location != null)
                {
                    if (customerOrderEquipmentItemList.Count > 0)
                    {
                        OrderDeliveryFee = location.DeliveryFee;
                        ltrDeliveryFee.Text = CommonLogic.GetDecimalValueInCurrencyFormat(OrderDeliveryFee);
                    }
                }

            }
            #endregion

            #region GetSubtotalOfItems

            // Blank or whitespace means no discount; non-numeric text makes Convert.ToDecimal
            // throw a FormatException.
            if (!string.IsNullOrEmpty(txtPercentageOff.Text.Trim()))
            {
                percentageOff = CommonLogic.GetDecimalValue(Convert.ToDecimal(txtPercentageOff.Text.Trim()));
            }


            if (customerOrderEquipmentItemList != null && customerOrderEquipmentItemList.Count > 0)
            {
                decimal CashPaymentMethodTotal = (decimal)0.00;
                decimal CreditPaymentMethodTotal = (decimal)0.00;
                // Example: method-3 items with ExtPrice 120 and 80 sum to 200; at percentageOff 10
                // the result is 200 - 10 * (200 / 100) = 180. Items with any payment method other
                // than 1 or 3 count in neither total.
                CreditPaymentMethodTotal = CommonLogic.GetDecimalValue(customerOrderEquipmentItemList.Where(x => x.PaymentMethodID == 3 && x.IsCashBilled == false && x.IsCreditBilled == false).Sum(x => x.ExtPrice));
                // A zero sum skips the discount step, leaving CreditTotal unchanged at zero.
                if (CreditPaymentMethodTotal > 0)
                {
                   CreditPaymentMethodTotal = CommonLogic.GetDecimalValue(CreditPaymentMethodTotal - (percentageOff * (CreditPaymentMethodTotal / Convert.ToDecimal(100))));
                }
                CreditTotal += CreditPaymentMethodTotal;

                CashPaymentMethodTotal = CommonLogic.GetDecimalValue(customerOrderEquipmentItemList.Where(x => x.PaymentMethodID == 1 && x.IsCashBilled == false && x.IsCreditBilled == false).Sum(x => x.ExtPrice));
                if (CashPaymentMethodTotal > 0)
                {
                    CashPaymentMethodTotal = CommonLogic.GetDecimalValue(CashPaymentMethodTotal - (percentageOff * (CashPaymentMethodTotal / Convert.ToDecimal(100))));
                }
                DebitTotal += CashPaymentMethodTotal;
            }

            if (customerOrderEquipmentItemListPaid != null && customerOrderEquipmentItemListPaid.Count > 0)
            {
                #region CalculateEXT
                decimal EXTCreditPaymentMethodTotal = decimal.Zero;
                decimal EXTCashPaymentMethodTotal = decimal.Zero;
                List<CustomerOrderItem> EXTCreditOrders = new List<CustomerOrderItem>();

                // Every item in the billed list already passes the flag test, so this in effect
                // keeps the billed method-3 items.
                EXTCreditOrders = customerOrderEquipmentItemListPaid.Where(x => x.PaymentMethodID == 3 && (x.IsCashBilled== true || x.IsCreditBilled == true || x.OrderId>0)).ToList();

                foreach(CustomerOrderItem item in EXTCreditOrders)
                {
                    // Each billed item is discounted by its own percentageOff rather than the text
                    // box value. Example: ExtPrice 50 at 20 gives 50 - 20 * 0.5 = 40, passed
                    // through GetDecimalValue before it is added.
                    EXTCreditTotal += CommonLogic.GetDecimalValue(item.ExtPrice - ((decimal)item.percentageOff * (item.ExtPrice / Convert.ToDecimal(100))));
                }

                EXTCreditTotal += EXTCreditPaymentMethodTotal;

                List<CustomerOrderItem> EXTCashOrders = new List<CustomerOrderItem>();

                // The same per-item discount is applied to billed method-1 items, which accumulate
                // into EXTDebitTotal.
                EXTCashOrders = customerOrderEquipmentItemListPaid.Where(x => x.PaymentMethodID == 1 && (x.IsCashBilled == true || x.IsCreditBilled == true || x.OrderId > 0)).ToList();

                foreach(CustomerOrderItem item in EXTCashOrders)
                {
                    EXTDebitTotal += CommonLogic.GetDecimalValue(item.ExtPrice - ((decimal)item.percentageOff * (item.ExtPrice / Convert.ToDecimal(100))));
                }

                #endregion

                EXTDebitTotal += EXTCashPaymentMethodTotal;
            }

            #endregion

            #region MapDebitCreditItems

            if (EXTpercentageOff > decimal.Zero)
            {
                if (CreditTotal > decimal.Zero)
                    CreditTotal = CommonLogic.GetDecimalValue(CreditTotal - (EXTpercentageOff * (CreditTotal / Convert.ToDecimal(100))));
            }

            if (EXTpercentageOff > decimal.Zero)
            {
                if (DebitTotal > decimal.Zero)
                    DebitTotal = CommonLogic.GetDecimalValue(DebitTotal - (EXTpercentageOff * (DebitTotal / Convert.ToDecimal(100))));
            }


            #endregion

            // Subtotal shown in ltrOrderSubTotal; it excludes the delivery fee and tax.
            DebitTotalOrder = DebitTotal + CreditTotal;
            // The rate is a percent, e.g. 8 means 8%. The billed summary below uses the same rate
            // rather than anything stored on the billed orders.
            OrderTaxRate = Convert.ToDecimal(hdfTaxRate.Value);

            // Despite the variable names, TaxOnDebitTotal is tax on the method-3 total and
            // TaxOnCreditTotal is tax on the method-1 total plus fee. ltrCreditTotal shows the
            // method-1 side with the fee, and ltrCashTotal shows the method-3 side. Example:
            // DebitTotal 180, CreditTotal 100, fee 10, rate 8 gives taxes 8 and 15.20, total 280 +
            // 23.20 + 10 = 313.20, split as 205.20 and 108.00.
            if (CreditTotal > decimal.Zero && DebitTotal > decimal.Zero)
            {
                TaxOnDebitTotal = CommonLogic.GetDecimalValue(CreditTotal * (OrderTaxRate / Convert.ToDecimal(100)));
                TaxOnCreditTotal = CommonLogic.GetDecimalValue((DebitTotal + OrderDeliveryFee) * (OrderTaxRate / Convert.ToDecimal(100)));
                OrderTaxTotal = CommonLogic.GetDecimalValue(TaxOnDebitTotal + TaxOnCreditTotal);
                OrderTotal = CommonLogic.GetDecimalValue(DebitTotalOrder + OrderTaxTotal + OrderDeliveryFee);

                ltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(DebitTotal + TaxOnCreditTotal + OrderDeliveryFee);
                ltrCashTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(CreditTotal + TaxOnDebitTotal);
            }
            else if (DebitTotal > decimal.Zero)
            {
                TaxOnDebitTotal = CommonLogic.GetDecimalValue(CreditTotal * (OrderTaxRate / Convert.ToDecimal(100)));
                TaxOnCreditTotal = CommonLogic.GetDecimalValue((DebitTotal + OrderDeliveryFee) * (OrderTaxRate / Convert.ToDecimal(100)));
                OrderTaxTotal = CommonLogic.GetDecimalValue(TaxOnDebitTotal + TaxOnCreditTotal);
                OrderTotal = CommonLogic.GetDecimalValue(DebitTotalOrder + OrderTaxTotal + OrderDeliveryFee);

                ltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(DebitTotal + TaxOnCreditTotal + OrderDeliveryFee);
                ltrCashTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(CreditTotal + TaxOnDebitTotal);
            }
            else if (CreditTotal > decimal.Zero)
            {
                TaxOnDebitTotal = CommonLogic.GetDecimalValue((CreditTotal + OrderDeliveryFee) * (OrderTaxRate / Convert.ToDecimal(100)));
                TaxOnCreditTotal = CommonLogic.GetDecimalValue(DebitTotal * (OrderTaxRate / Convert.ToDecimal(100)));
                OrderTaxTotal = CommonLogic.GetDecimalValue(TaxOnDebitTotal + TaxOnCreditTotal);
                OrderTotal = CommonLogic.GetDecimalValue(DebitTotalOrder + OrderTaxTotal + OrderDeliveryFee);

                ltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(DebitTotal + TaxOnCreditTotal);
                ltrCashTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(CreditTotal + TaxOnDebitTotal + OrderDeliveryFee);
            }

            // When both totals are zero, none of the branches above ran, so tax and total show
            // $0.00 and a nonzero fee is not added to the total.
            ltrOrderSubTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(DebitTotalOrder);
            ltrTaxOnOrder.Text = CommonLogic.GetDecimalValueInCurrencyFormat(OrderTaxTotal);
            ltrOrderTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(OrderTotal);


            #region Extsummary
            if (EXTpercentageOff > decimal.Zero)
            {
                if (EXTDebitTotal > decimal.Zero)
                    EXTDebitTotal = CommonLogic.GetDecimalValue(EXTDebitTotal - (EXTpercentageOff * (EXTDebitTotal / Convert.ToDecimal(100))));
            }

            if (EXTpercentageOff > decimal.Zero)
            {
                if (EXTCreditTotal > decimal.Zero)
                    EXTCreditTotal = CommonLogic.GetDecimalValue(EXTCreditTotal - (EXTpercentageOff * (EXTCreditTotal / Convert.ToDecimal(100))));
            }

            // Billed subtotal, before fee and tax.
            EXTOrderSubTotal = EXTDebitTotal + EXTCreditTotal;

            // Mirrors the unbilled split: the method-1 side carries EXTOrderDeliveryFee and its
            // tax and is shown in EXTltrCreditTotal, while method 3 goes to EXTltrCashTotal.
            // EXTOrderDeliveryFee stays zero unless equipmentOrderID > 0.
            if (EXTDebitTotal > decimal.Zero && EXTCreditTotal > decimal.Zero)
            {
                EXTTaxOnCreditTotal = CommonLogic.GetDecimalValue(EXTCreditTotal * (OrderTaxRate / Convert.ToDecimal(100)));
                EXTTaxOnDebitTotal = CommonLogic.GetDecimalValue((EXTDebitTotal + EXTOrderDeliveryFee) * (OrderTaxRate / Convert.ToDecimal(100)));
                EXTTaxOnOrder = CommonLogic.GetDecimalValue(EXTTaxOnCreditTotal + EXTTaxOnDebitTotal);
                EXTOrderTotal = CommonLogic.GetDecimalValue(EXTOrderSubTotal + EXTTaxOnOrder + EXTOrderDeliveryFee);

                EXTltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTDebitTotal + EXTTaxOnDebitTotal + EXTOrderDeliveryFee);
                EXTltrCashTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTCreditTotal + EXTTaxOnCreditTotal);
            }
            else if (EXTDebitTotal > decimal.Zero)
            {
                EXTTaxOnCreditTotal = CommonLogic.GetDecimalValue(EXTCreditTotal * (OrderTaxRate / Convert.ToDecimal(100)));
                EXTTaxOnDebitTotal = CommonLogic.GetDecimalValue((EXTDebitTotal + EXTOrderDeliveryFee) * (OrderTaxRate / Convert.ToDecimal(100)));
                EXTTaxOnOrder = CommonLogic.GetDecimalValue(EXTTaxOnCreditTotal + EXTTaxOnDebitTotal);
                EXTOrderTotal = CommonLogic.GetDecimalValue(EXTOrderSubTotal + EXTTaxOnOrder + EXTOrderDeliveryFee);

                EXTltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTDebitTotal + EXTTaxOnDebitTotal + EXTOrderDeliveryFee);
                EXTltrCashTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTCreditTotal + EXTTaxOnCreditTotal);
            }
            else if (EXTCreditTotal > decimal.Zero)
            {
                EXTTaxOnCreditTotal = CommonLogic.GetDecimalValue((EXTCreditTotal + EXTOrderDeliveryFee) * (OrderTaxRate / Convert.ToDecimal(100)));
                EXTTaxOnDebitTotal = CommonLogic.GetDecimalValue(EXTDebitTotal * (OrderTaxRate / Convert.ToDecimal(100)));
                EXTTaxOnOrder = CommonLogic.GetDecimalValue(EXTTaxOnCreditTotal + EXTTaxOnDebitTotal);
                EXTOrderTotal = CommonLogic.GetDecimalValue(EXTOrderSubTotal + EXTTaxOnOrder + EXTOrderDeliveryFee);

                EXTltrCreditTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTDebitTotal + EXTTaxOnDebitTotal);
                EXTltrCashTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTCreditTotal + EXTTaxOnCreditTotal + EXTOrderDeliveryFee);
            }

            // As with the unbilled summary, when both billed totals are zero the tax and total
            // show $0.00 and the stored fee is not included.
            EXTltrOrderSubTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTOrderSubTotal);
            EXTltrTaxOnOrder.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTTaxOnOrder);
            EXTltrOrderTotal.Text = CommonLogic.GetDecimalValueInCurrencyFormat(EXTOrderTotal);

            #endregion

             
            // Called before divSelectPaymentOption.Visible is read, so the check below sees
            // whatever visibility that call leaves.
            EnabledDisabledCreditCardOption();

            // When the option is visible, the checkbox picks the saved-card section or the
            // new-card section. The new-card fields are enabled only in the second case.
            if (divSelectPaymentOption.Visible)
            {
                divCreditCardDetail.Visible = true;
                if (chkSelectPaymentOption.Checked)
                {
                    divExistCreditCardSection.Visible = true;
                    divNewCreditCardSection.Visible = false;
                }
                else
                {
                    divExistCreditCardSection.Visible = false;
                    divNewCreditCardSection.Visible = true;
                    EnabledDisabledNewCreditCardField(true);
                }
            }

            // The insert row's payment choice overrides the visibility set above: any value other
            // than 1 hides the card detail, while value 1 or a missing dropdown shows it. An empty
            // SelectedValue makes Convert.ToInt32 throw.
            if (lvEquipmentOrder.InsertItem != null)
            {
                DropDownList ddlItem = lvEquipmentOrder.InsertItem.FindControl("ddlPaymentMethodInsert") as DropDownList;

                if (ddlItem != null && Convert.ToInt32(ddlItem.SelectedValue) != 1)
                {
                    divCreditCardDetail.Visible = false;
                }
                else
                {
                    divCreditCardDetail.Visible = true;
                }
            }

            // Runs after the insert-row check, so when both rows exist, the edit row's payment
            // method decides.
            if (lvEquipmentOrder.EditItem != null)
            {
                DropDownList ddlItem = lvEquipmentOrder.EditItem.FindControl("ddlPaymentMethodEdit") as DropDownList;

                if (ddlItem != null && Convert.ToInt32(ddlItem.SelectedValue) != 1)
                {
                    divCreditCardDetail.Visible = false;
                }
                else
                {
                    divCreditCardDetail.Visible = true;
                }
            }

            // Final override: with neither card section visible there is nothing to show, whatever
            // the dropdown checks decided.
            if (!divExistCreditCardSection.Visible && !divNewCreditCardSection.Visible)
            {
                divCreditCardDetail.Visible = false;
            }
        }
    }
}
