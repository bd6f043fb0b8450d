/*
 * Handles the payment side of equipment orders: capturing a stored card amount, refunding by cash
 * on delivery, company purchase order or card, marking and clearing a declined state,
 * soft-deleting an order, and saving an order with its item lines. The charge and refund methods
 * share one pattern. They check that no lock record exists for the order, create one, do the
 * gateway or database work, and pass a status and remark to the unlock call. The refund methods
 * save the refund transaction first, then compare the summed refunds of one payment type with the
 * order's total to decide whether the order is fully refunded. Customer reward point balances
 * change when an order is declined, when a customer order is fully refunded and when order items
 * are saved; the save runs inside a transaction scope that commits only while the order is
 * unbilled and unlocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
using System.Transactions;
using LANVOLIO.Utility;
using System.Data.Entity.Core.Objects;
namespace LANVOLIO.BAL
{
    public partial class EquipmentOrderEntity : BaseEntity
    {
        /// <summary>
        /// Captures the order's CreditTotal from the given stored payment profile and returns true
        /// on success; every failure is logged, unlocked and rethrown. Example: an order with
        /// CreditTotal 75.00 and IsCreditBilled false is locked, charged 75.00, stamped with the
        /// gateway's transaction ID and auth code, and flagged credit billed.
        /// </summary>
        public bool ProcessCardOnCharge(string customerAuthorizedProfileID, AuthorizedPaymentProfile authorizedPaymentProfile, Int64 equipmentOrderID, Int64 loggedUserID)
        {
            bool returnvar = false;
            WriteLog("Step 1 : Credit Card Payment Stared.");
            // Starts as a placeholder instance rather than null, so the null checks in the
            // lock-conflict branch and in the catch block see a non-null record even when no order
            // was loaded.
            EquipmentOrder orderrecord = new EquipmentOrder();
            LockOrderProcessEntity loe = new LockOrderProcessEntity();
            try
            {
                // An existing lock record for the order stops processing here, so work only
                // continues when the lookup returns null.
                if (loe.GetLockOrderProcessByEquipmentOrderID(equipmentOrderID) == null)
                {
                    orderrecord = GetCustomerEquipmentOrderByID(equipmentOrderID);
                    if (orderrecord != null)
                    {

                        // The lock is taken before the billed check, so the throw below passes
                        // through the catch block, which writes the unlock.
                        loe.LockOrderProcessRecord(equipmentOrderID, loggedUserID, "Card on Charge Processing");

                        // An order already billed by card, or with nothing to charge on card, is
                        // refused. The catch block compares against this exact message text to
                        // skip marking the order declined, so both strings must change together.
                        if (orderrecord.IsCreditBilled || orderrecord.CreditTotal == 0.00m)
                        {
                            returnvar = false;
                            throw new Exception("This order has already proceeded");
                        }

                        AuthorizeNetPaymentUtility authorizeNetPaymentObj = new AuthorizeNetPaymentUtility();

                        CapturePaymentProfileResponse capturePaymentProfileResponse = new CapturePaymentProfileResponse();
                        // The order ID is passed as text as the reference for the capture. The
                        // amount is the stored CreditTotal, not a value from the caller.
                        capturePaymentProfileResponse = authorizeNetPaymentObj.CaptureAmountByPaymentProfileID(customerAuthorizedProfileID, authorizedPaymentProfile.PaymentProfileID, Convert.ToString(equipmentOrderID), orderrecord.CreditTotal);
                        WriteLog("Step 2 : Credit Card Payment Status : " + capturePaymentProfileResponse.IsSuccessfullyCapture.ToString());
                        if (capturePaymentProfileResponse.IsSuccessfullyCapture)
                        {
                            orderrecord.CapturePaymentProfileID = authorizedPaymentProfile.ID;
                            orderrecord.CapturePaymentTransactionID = capturePaymentProfileResponse.TransactionID;
                            orderrecord.CapturePaymentAuthCode = capturePaymentProfileResponse.AuthCode;
                            orderrecord.CapturePaymentTransactionDate = DateTime.Now;
                            orderrecord.IsCreditBilled = true;
                            // The order is saved as billed before RemoveDeclined reloads it by ID,
                            // so the declined reset works on the stored record.
                            Save(orderrecord);
                            // Clears a decline left by an earlier failed attempt and recomputes
                            // the detail line's reward points; it does nothing when IsDeclined is
                            // not true.
                            RemoveDeclined(equipmentOrderID);
                            loe.UnlockOrderProcessRecord(equipmentOrderID, true, 1, "Completed", "Card On Charge");
                        }
                        else
                        {
                            WriteLog("Step 3 : Credit Card Payment Status : " + capturePaymentProfileResponse.ResponseCode + " ==> " + capturePaymentProfileResponse.ErrorMessage);
                            // The unlock receives the gateway's response code and error message as
                            // its status and remark.
                            loe.UnlockOrderProcessRecord(equipmentOrderID, false, null, capturePaymentProfileResponse.ResponseCode, capturePaymentProfileResponse.ErrorMessage);
                            if (orderrecord != null)
                            {
                                // MarkOrderAsDeclined only acts when IsDeclined is not already
                                // true, so the second call from the catch block after this throw
                                // does not deduct reward points twice.
                                MarkOrderAsDeclined(equipmentOrderID);
                            }
                            returnvar = false;
                            throw new Exception("ResponseCode : " + capturePaymentProfileResponse.ResponseCode + " ==> " + capturePaymentProfileResponse.ErrorMessage);
                        }

                        // Reached only after the success branch, because the failure branch always
                        // throws.
                        loe.UnlockOrderProcessRecord(equipmentOrderID, false, null, "Completed", "Card On Charge");
                        returnvar = true;
                    }
                    else
                    {
                        // Here the lookup returned null, so orderrecord is null and no decline is
                        // marked, either here or in the catch block.
                        if (orderrecord != null)
                        {
                            MarkOrderAsDeclined(equipmentOrderID);
                        }
                        returnvar = false;
                        throw new Exception("Customer Order not found in system");
                    }
                }
                else
                {
                    // orderrecord still holds the placeholder from the start of the method, so
                    // this check passes and the order is marked declined even though the lock was
                    // already present.
                    if (orderrecord != null)
                    {
                        MarkOrderAsDeclined(equipmentOrderID);
                    }
                    returnvar = false;
                    throw new Exception("Order already in Process mode, please refresh data");
                }

                return returnvar;
            }
            catch (Exception Ex)
            {
                // Every exception except the already-billed one marks the order declined when
                // orderrecord is non-null. A repeated mark after a gateway failure is absorbed by
                // the flag check inside MarkOrderAsDeclined.
                if (orderrecord != null && Ex.Message!= "This order has already proceeded")
                {
                    MarkOrderAsDeclined(equipmentOrderID);
                }

                WriteLog("Step 4 : Credit Card Payment Error : " + Ex.Message);
                // returnvar only becomes true immediately before the return statement, so it is
                // false whenever this block runs and the error is always logged.
                if (!returnvar)
                {
                    BaseEntity.Logger.Error("Error at ProcessCardOnCharge() OrderId :: " + equipmentOrderID, Ex);
                    WriteLog("Step 4.1 : Payment Error,So Order Deleting is Started: " + equipmentOrderID.ToString());
                    WriteLog("Step 4.1 : Payment Error,So Order Deleting is Completed: " + equipmentOrderID.ToString());
                }

                if (Ex.InnerException != null)
                {
                    WriteLog("Step 4 : Credit Card Payment Inner Exception Error : " + Ex.InnerException.Message);
                }
                // The unlock remark is the exception message, followed by the inner exception
                // message on a new line when one exists.
                loe.UnlockOrderProcessRecord(equipmentOrderID, false, null, "Error At Payment", Ex.Message + (Ex.InnerException != null ? Environment.NewLine + "Inner Exception : " + Ex.InnerException.Message : ""));
                returnvar = false;
                throw Ex;
            }
        }

        /// <summary>
        /// Reverses a declined state. When IsDeclined is true it is reset to null, not false, and
        /// the detail line's RiderRewardPoint is recomputed from the billing profiles. The order
        /// and its detail line must both exist, because their fields are read without null checks.
        /// </summary>
        public void RemoveDeclined(Int64 OrderId)
        {
            EquipmentOrder equipmentOrder = GetEquipmentOrderByID(OrderId);

            EquipmentOrderDetail orderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByOrderID(equipmentOrder.ID);
            if (equipmentOrder.IsDeclined.HasValue)
            {
                if (equipmentOrder.IsDeclined.Value == true)
                {
                    equipmentOrder.IsDeclined = null;
                    Save(equipmentOrder);

                    BillingProfile primaryBilling = new BillingProfileEntity().GetBillingProfileByID(orderDetail.BillingProfileID);
                    // When a bonus billing profile is set, its RewardPoint is added to the primary
                    // profile's value in memory only, and neither profile is saved here. Example:
                    // primary 40 plus bonus 10 puts 50 on the detail line. If either value is
                    // null, the nullable sum is null and the detail line gets 0.00.
                    if (orderDetail.BonusBillingProfileID > 0)
                    {
                        BillingProfile newBilling = new BillingProfileEntity().GetBillingProfileByID(Convert.ToInt64(orderDetail.BonusBillingProfileID));
                        primaryBilling.RewardPoint = primaryBilling.RewardPoint + newBilling.RewardPoint;
                    }
                    orderDetail.RiderRewardPoint = primaryBilling.RewardPoint != null ? Convert.ToDecimal(primaryBilling.RewardPoint) : 0.00m;
                    new EquipmentOrderDetailEntity().Save(orderDetail);

                    // For an extension order, the primary order is updated with a one-item list
                    // holding this detail line.
                    if (equipmentOrder.PrimaryOrderId != null && equipmentOrder.PrimaryOrderId != 0)
                    {
                        List<LANVOLIO.DAL.EquipmentOrderDetail> equipmentOrderDetailList = new List<LANVOLIO.DAL.EquipmentOrderDetail>();
                        equipmentOrderDetailList.Add(orderDetail);
                        new EquipmentOrderEntity().UpdatePrimaryOrderDepartureDate(Convert.ToInt64(equipmentOrder.PrimaryOrderId), equipmentOrderDetailList);
                    }
                }
            }

        }
        /// <summary>
        /// Update Status IsDeclined = true in Equipment Order with OrdreID about CC Declined
        /// </summary>
        /// <param name="OrderId"></param>
        public void MarkOrderAsDeclined(Int64 OrderId)
        {
            // The order must exist and have a CustomerID, because both are dereferenced without
            // checks.
            EquipmentOrder equipmentOrder = GetEquipmentOrderByID(OrderId);
            // Because the method only acts when the flag is not already true, repeated calls
            // deduct the order's points at most once until RemoveDeclined clears the flag.
            if (equipmentOrder.IsDeclined != true)
            {
                equipmentOrder.IsDeclined = true;
                Save(equipmentOrder);

                //revert back to customer
                decimal TotalRedeemd = new CustomerEntity().GetCustomerRewardPointByID(equipmentOrder.CustomerID.Value);
                decimal TotalRedeemedInCurrentOrder = new EquipmentOrderDetailEntity().GetCCRefundRevertRiderPointInEquipmentOrderByEquipmentOrdeIDVoid(equipmentOrder.ID);
               
                // The new balance is the current balance minus this order's amount from the detail
                // query. Example: 500 on the customer and 120 from the order gives 380.
                new CustomerEntity().UpdateCustomerRewardPointByID(equipmentOrder.CustomerID.Value, TotalRedeemd - TotalRedeemedInCurrentOrder);


                EquipmentOrderDetail equipmentOrderDetail = new EquipmentOrderDetailEntity().GetEquipmentOrderDetailByOrderID(equipmentOrder.ID);
                if (equipmentOrderDetail != null)
                {
                    // RemoveDeclined later rebuilds this value from the billing profiles.
                    equipmentOrderDetail.RiderRewardPoint = 0.00m;
                    new EquipmentOrderDetailEntity().Save(equipmentOrderDetail);
                }

            }
        }
        /// <summary>
        /// Delete Order is declined
        /// </summary>
        /// <param name="equipmentOrderID"></param>
        public void DeleteOrderByOrderID(Int64 equipmentOrderID)
        {
            // Soft-deletes by setting IsDeleted on both the order and its detail line; nothing
            // changes unless both are found.
            try
            {
                EquipmentOrder orderrecord = GetCustomerEquipmentOrderByID(equipmentOrderID);
                EquipmentOrderDetail orderdetailrecord = GetEquipmentOrderDetailByOrderID(equipmentOrderID);

                if (orderrecord != null && orderdetailrecord != null)
                {
                    orderrecord.IsDeleted = true;
                    Save(orderrecord);
                    orderdetailrecord.IsDeleted = true;
                    SaveEquipmentOrderDetail(orderdetailrecord);
                }
            }
            catch (Exception Ex)
            {
                // Errors are only written to the log and not rethrown, so callers get no signal
                // that the deletion failed.
                WriteLog("Step 4.1.1 : order Deletion Error : " + Ex.Message);
                if (Ex.InnerException != null)
                {
                    WriteLog("Step 4.1.2 : order Deletion  Inner Exception Error: " + Ex.InnerException.Message);
                }
            }
        }

        /// <summary>
        /// Usage in Opes/Void Transaction
        /// </summary>
        /// <param name="TransactionID"></param>
        /// <returns></returns>
        public VoidTrasactionResponse VoidPaymentTrasaction(string TransactionID)
        {
            try
            {
                // Passes the transaction ID straight to the payment utility and returns its
                // response unchanged.
                AuthorizeNetPaymentUtility authorizeNetPaymentObj = new AuthorizeNetPaymentUtility();
                return authorizeNetPaymentObj.VoidPaymentTrasaction(TransactionID);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        /// <summary>
        /// Records a cash refund. The lock check, lock, refund save and order update run in
        /// sequence with no try block, so any exception goes straight to the caller.
        /// </summary>
        public void ProcessCODRefund(Int64 equipmentOrderID, Int64 loggedUserID, string refundRemark, RefundTransaction refundTransaction)
        {
            LockOrderProcessEntity loe = new LockOrderProcessEntity();
            if (loe.GetLockOrderProcessByEquipmentOrderID(equipmentOrderID) == null)
            {
                EquipmentOrder orderrecord = GetCustomerEquipmentOrderByID(equipmentOrderID);
                if (orderrecord != null)
                {
                    loe.LockOrderProcessRecord(equipmentOrderID, loggedUserID, "COD Refund Processing");
                    if (orderrecord.IsRefundCash)
                    {
                        throw new Exception("This order is already submitted for Refund process");
                    }
                    RefundTransactionEntity refundTransactionEntity = new RefundTransactionEntity();
                    // The refund is saved before the total is queried, so the sum for payment type
                    // 3 includes this refund.
                    refundTransactionEntity.Save(refundTransaction);
                    orderrecord.RefundNote = refundRemark;
                    decimal TotalRefundedInCurrentOrder = refundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentType(orderrecord.ID, 3);

                    // The flag is set only when the refunds exactly equal CashTotal. Example:
                    // CashTotal 100 with an earlier refund of 60 and this one of 40 sums to 100
                    // and sets it, while a lone 40 leaves it false and further partial refunds
                    // remain possible.
                    if (orderrecord.CashTotal == TotalRefundedInCurrentOrder)
                        orderrecord.IsRefundCash = true;

                    Save(orderrecord);

                    #region Riders' Reward Point Revert

                    // IsCompanyOrder must have a value. Points are reverted and the refund email
                    // is sent only for customer orders that are now fully refunded, so partial
                    // refunds leave the balance unchanged.
                    if (orderrecord.IsCompanyOrder.Value == false)
                    {
                        if (orderrecord.IsRefundCash == true)
                        {
                            EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                            CustomerEntity customerEntity = new CustomerEntity();
                            decimal TotalRedeemd = customerEntity.GetCustomerRewardPointByID(orderrecord.CustomerID.Value);
                            decimal TotalRedeemedInCurrentOrder = equipmentOrderDetailEntity.GetCODRefundRevertRiderPointInEquipmentOrderByEquipmentOrdeID(orderrecord.ID);
                            // Example: a balance of 300 with 50 from the cash-refund point query
                            // becomes 250.
                            customerEntity.UpdateCustomerRewardPointByID(orderrecord.CustomerID.Value, TotalRedeemd - TotalRedeemedInCurrentOrder);
                            //refund order mail
                            this.OrderRefundEmail(orderrecord);
                        }
                    }
                    #endregion
                    // Two unlock calls follow, both with status Completed. The first passes true
                    // and -3, the negated payment type summed above; the second passes false and
                    // null.
                    loe.UnlockOrderProcessRecord(equipmentOrderID, true, -3, "Completed", "Refund on COD");
                    loe.UnlockOrderProcessRecord(equipmentOrderID, false, null, "Completed", "Refund on COD");

                }
                else
                {
                    BaseEntity.Logger.Error("Error at ProcessCOD OrderId ::" + equipmentOrderID);
                    throw new Exception("Customer Order not found in system");
                }
            }
            else
            {
                throw new Exception("Order already in Process mode, please refresh data");
            }
        }
        /// <summary>
        /// Follows the same flow as the cash refund but for company purchase orders. The order is
        /// loaded with GetEquipmentOrderByID, refunds are summed for payment type 6, and reward
        /// points are not touched.
        /// </summary>
        public void ProcessChargePORefund(Int64 equipmentOrderID, Int64 loggedUserID, string refundRemark, RefundTransaction refundTransaction)
        {
            LockOrderProcessEntity loe = new LockOrderProcessEntity();
            if (loe.GetLockOrderProcessByEquipmentOrderID(equipmentOrderID) == null)
            {
                LANVOLIO.DAL.EquipmentOrder orderrecord = GetEquipmentOrderByID(equipmentOrderID);
                if (orderrecord != null)
                {
                    loe.LockOrderProcessRecord(equipmentOrderID, loggedUserID, "Charge PO Refund Processing");
                    if (orderrecord.IsRefundCash)
                    {
                        throw new Exception("This order is already submitted for Refund process");
                    }
                    RefundTransactionEntity refundTransactionEntity = new RefundTransactionEntity();
                    refundTransactionEntity.Save(refundTransaction);
                    orderrecord.RefundNote = refundRemark;
                    decimal TotalRefundedInCurrentOrder = refundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentType(orderrecord.ID, 6);

                    // Compared against CashTotal. On an exact match both refund emails are sent
                    // before the order is saved.
                    if (orderrecord.CashTotal == TotalRefundedInCurrentOrder)
                    {
                        orderrecord.IsRefundCash = true;
                        this.CompRecepientOrderRefundEmail(orderrecord);
                        this.ComporOrderRefundEmail(orderrecord);
                    }
                    Save(orderrecord);
                    loe.UnlockOrderProcessRecord(equipmentOrderID, true, -6, "Completed", "Refund on Charge PO");
                    loe.UnlockOrderProcessRecord(equipmentOrderID, false, null, "Completed", "Refund on Charge PO");
                }
                else
                {
                    throw new Exception("Company Order not found in system");

                }
            }
            else
            {
                throw new Exception("Order already in Process mode, please refresh data");
            }
        }
        /// <summary>
        /// Refunds part or all of a captured card payment against the transaction ID stored when
        /// the charge was captured. The amount comes from refundTransaction, not from the order.
        /// </summary>
        public void ProcessCardOnRefund(string customerAuthorizedProfileID, AuthorizedPaymentProfile authorizedPaymentProfile, Int64 equipmentOrderID, Int64 loggedUserID, string refundRemark, RefundTransaction refundTransaction)
        {
            LockOrderProcessEntity loe = new LockOrderProcessEntity();

            try
            {
                if (loe.GetLockOrderProcessByEquipmentOrderID(equipmentOrderID) == null)
                {
                    EquipmentOrder orderrecord = GetCustomerEquipmentOrderByID(equipmentOrderID);
                    if (orderrecord != null)
                    {
                        // Unlike the other refund paths, the already-refunded check runs before
                        // the lock is taken.
                        if (orderrecord.IsRefundCredit)
                        {
                            throw new Exception("This order is already submitted for Refund process");
                        }

                        loe.LockOrderProcessRecord(equipmentOrderID, loggedUserID, "Credit card Refund Processing");

                        AuthorizeNetPaymentUtility authorizeNetPaymentObj = new AuthorizeNetPaymentUtility();
                        RefundPaymentProfileResponse refundpaymentProfileResponse = authorizeNetPaymentObj.RefundAmountByPaymentProfileID(customerAuthorizedProfileID, authorizedPaymentProfile.PaymentProfileID, orderrecord.CapturePaymentTransactionID, refundTransaction.RefundAmount);
                        if (refundpaymentProfileResponse.IsSuccessfullyCapture)
                        {
                            RefundTransactionEntity refundTransactionEntity = new RefundTransactionEntity();
                            // The gateway's transaction ID and auth code are copied onto the
                            // refund before it is saved, which ties the stored record to the
                            // gateway refund.
                            refundTransaction.RefundPaymentTransactionID = refundpaymentProfileResponse.TransactionID;
                            refundTransaction.RefundPaymentAuthCode = refundpaymentProfileResponse.AuthCode;
                            refundTransactionEntity.Save(refundTransaction);
                            orderrecord.RefundNote = refundRemark;
                            decimal TotalRefundedInCurrentOrder = refundTransactionEntity.GetTotalRefundTransactionByOrderIdAndPaymentType(orderrecord.ID, 1);

                            // A full refund is one where the card refunds for payment type 1
                            // exactly match CreditTotal. Example: CreditTotal 80 with earlier
                            // refunds of 30 and this one of 50.
                            if (orderrecord.CreditTotal == TotalRefundedInCurrentOrder)
                                orderrecord.IsRefundCredit = true;

                            Save(orderrecord);
                            #region Riders' Reward Point Revert
                            if (orderrecord.IsCompanyOrder.Value == false)
                            {
                                if (orderrecord.IsRefundCredit == true)
                                {
                                    EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                                    CustomerEntity customerEntity = new CustomerEntity();
                                    decimal TotalRedeemd = customerEntity.GetCustomerRewardPointByID(orderrecord.CustomerID.Value);
                                    // Uses the card-refund point query, so the amount deducted
                                    // from the balance is computed differently from the cash
                                    // refund path.
                                    decimal TotalRedeemedInCurrentOrder = equipmentOrderDetailEntity.GetCCRefundRevertRiderPointInEquipmentOrderByEquipmentOrdeID(orderrecord.ID);
                                    customerEntity.UpdateCustomerRewardPointByID(orderrecord.CustomerID.Value, TotalRedeemd - TotalRedeemedInCurrentOrder);

                                    //refund order mail
                                     this.OrderRefundEmail(orderrecord);
                                }
                            }
                            #endregion
                            loe.UnlockOrderProcessRecord(equipmentOrderID, true, -1, "Completed", "Refund on Card Charge");
                        }
                        else
                        {
                            // The failure path unlocks with the gateway's code and message and
                            // then throws. The catch block then issues a second unlock with status
                            // "Error At Payment".
                            loe.UnlockOrderProcessRecord(equipmentOrderID, false, null, refundpaymentProfileResponse.ResponseCode, refundpaymentProfileResponse.ErrorMessage);
                            throw new Exception("ResponseCode : " + refundpaymentProfileResponse.ResponseCode + " ==> " + refundpaymentProfileResponse.ErrorMessage);
                        }
                    }
                    else
                    {
                        throw new Exception("Customer Order not found in system");
                    }
                }
                else
                {
                    throw new Exception("Order already in Process mode, please refresh data");
                }
            }
            catch (Exception Ex)
            {
                // Every failure, including a lock conflict or a missing order, is logged, unlocked
                // with the exception text and rethrown.
                BaseEntity.Logger.Error("Error at ProcessCardOnRefund() OrderId :: " + equipmentOrderID, Ex);
                loe.UnlockOrderProcessRecord(equipmentOrderID, false, null, "Error At Payment", Ex.Message + (Ex.InnerException != null ? Environment.NewLine + "Inner Exception : " + Ex.InnerException.Message : ""));
                throw Ex;
            }
        }

        /// <summary>
        /// Saves the order and its item lines and adjusts the customer's reward balance inside one
        /// transaction scope, then returns the order ID. The scope is completed only when the
        /// reloaded order is neither cash- nor credit-billed and not locked. Otherwise the
        /// exception leaves the using block without Complete, and writes enlisted in the scope are
        /// rolled back.
        /// </summary>
        public long SaveOrderWithEquipmnetItem(EquipmentOrder equipmentOrder, List<EquipmentOrderDetail> equipmentOrderDetailList)
        {
            bool IsCashRequest = equipmentOrder.BillAtLaterDate;
            bool isAdd = equipmentOrder.ID == 0 ? true : false;
            LockOrderProcessEntity loe = new LockOrderProcessEntity();
            using (TransactionScope scope = new TransactionScope())
            {
                EquipmentOrderDetailEntity equipmentOrderDetailEntity = new EquipmentOrderDetailEntity();
                CustomerEntity customerEntity = new CustomerEntity();
                decimal previousRedeemedInOrder = 0;
                decimal CustomerAvailableRP = 0;

                // For a bill-later order, only lines on a bonus billing profile count toward the
                // points; otherwise every line's RiderRewardPoint is summed. Example: lines of 10
                // (bonus) and 25 give 10 for bill-later and 35 otherwise.
                if (IsCashRequest)
                    previousRedeemedInOrder = equipmentOrderDetailList.Where(x => x.IsBonusBillingProfile == true).Sum(x => x.RiderRewardPoint);
                else
                    previousRedeemedInOrder = equipmentOrderDetailList.Sum(x => x.RiderRewardPoint);

                // The balance is read before any save in this method, so the adjustments below
                // start from the stored balance. For company orders it stays 0.
                if (equipmentOrder.IsCompanyOrder.Value == false)
                    CustomerAvailableRP = customerEntity.GetCustomerRewardPointByID(equipmentOrder.CustomerID.Value);

                Save(equipmentOrder);

                #region Reset PrimaryOrderId-ExtensionNumber and ExtensionNumber
                if (equipmentOrder.PrimaryOrderId != null && equipmentOrder.PrimaryOrderId != 0)
                {
                    // The count of orders sharing this PrimaryOrderId becomes the ExtensionNumber
                    // on every item line. ToList forces the lazy Select to run so the assignments
                    // actually happen.
                    var EXTNUmber = db.EquipmentOrders.Where(x => x.PrimaryOrderId == equipmentOrder.PrimaryOrderId).Count();
                    if (EXTNUmber != 0)
                    {
                        equipmentOrderDetailList.Select(c =>
                        {
                            c.ExtensionNumber = EXTNUmber;
                            return c;
                        }).ToList();

                    }
                }
                #endregion
                // The lines are saved after the order so they can be tied to its ID.
                equipmentOrderDetailEntity.SaveEquipmentOrderItem(equipmentOrderDetailList, equipmentOrder.ID);

                // This value is read after the item lines are saved, and the edit branch below
                // compares it with the points summed from the incoming lines.
                decimal alreadyDeductedReward = new EquipmentOrderDetailEntity().GetCurrentUsedRiderPointInEquipmentOrderByEquipmentOrdeID(equipmentOrder.ID);

                #region Update reward if order is being edited applicable for only bonus
                // && binds tighter than ||, so this branch runs for a customer order billed now,
                // or for any new order with at least one bonus line. Example: an available balance
                // of 30 and line points summing to -50 gives -20, which is clamped to 0.
                if (equipmentOrder.IsCompanyOrder.Value == false && IsCashRequest == false || (isAdd && (equipmentOrderDetailList.Where(x => x.IsBonusBillingProfile == true).Count() > 0)))
                {
                    decimal NewRedeemedPoint = CustomerAvailableRP + previousRedeemedInOrder;
                    if (NewRedeemedPoint < 0)
                        NewRedeemedPoint = 0.00m;

                    customerEntity.UpdateCustomerRewardPointByID(equipmentOrder.CustomerID.Value, NewRedeemedPoint);
                }
                else if (equipmentOrder.IsCompanyOrder.Value == false && IsCashRequest == true && isAdd==false)
                {
                    #region Check if: Equipment order total > deduction at the moment of placing order
                    // For an edited bill-later customer order, only the difference between the
                    // incoming line points and the stored deduction is applied. Example: stored 20
                    // and lines summing to 50 add 30 to the balance.
                    if (alreadyDeductedReward < previousRedeemedInOrder)
                    {
                        var remainingDeduction = previousRedeemedInOrder - alreadyDeductedReward;
                        decimal NewRedeemedPoint = CustomerAvailableRP + remainingDeduction;
                        if (NewRedeemedPoint < 0)
                            NewRedeemedPoint = 0.00m;

                        customerEntity.UpdateCustomerRewardPointByID(equipmentOrder.CustomerID.Value, NewRedeemedPoint);
                    }
                    #endregion

                    #region Check if:  Equipment order total < deduction at the moment of placing order
                    else if (alreadyDeductedReward > previousRedeemedInOrder)
                    {
                        // Example: stored 50 and lines summing to 20 take 30 from the balance.
                        // Equal values fall through both checks and leave the balance unchanged.
                        var remainingDifference = alreadyDeductedReward - previousRedeemedInOrder;
                        decimal NewRedeemedPoint = CustomerAvailableRP - remainingDifference;
                        if (NewRedeemedPoint < 0)
                            NewRedeemedPoint = 0.00m;

                        customerEntity.UpdateCustomerRewardPointByID(equipmentOrder.CustomerID.Value, NewRedeemedPoint);
                    }
                    #endregion
                }
                #endregion

                LANVOLIO.DAL.EquipmentOrder equipmentOrderTemp = GetEquipmentOrderByID(equipmentOrder.ID);
                // The lock is only checked when the order reloads; a null reload also lets the
                // scope commit.
                bool isLockOrderForProcess = equipmentOrderTemp != null && loe.IsOrderLockForOrderProcess(equipmentOrder.ID);
                if (equipmentOrderTemp == null || (!equipmentOrderTemp.IsCashBilled && !equipmentOrderTemp.IsCreditBilled && !isLockOrderForProcess))
                {
                    scope.Complete();
                }
                else
                {
                    throw new Exception("Record can't be modified due current order is billed.");
                }
            }
            // Returns the ID held by the entity after Save.
            return equipmentOrder.ID;
        }
    }
}
