/*
 * Reads and writes RefundTransaction rows for an equipment order, matching paymentMethodId against
 * RefundTypeID. The two totals sum refund amounts with and without tax. GetRefundableTax sums the
 * difference per row, so it equals the first total minus the second: refunds of 110 and 55 with
 * pre-tax amounts 100 and 50 give 165, 150 and 15.
 */
using System.Collections.Generic;
using System.Linq;
using LANVOLIO.DAL;
namespace LANVOLIO.BAL
{
    public class RefundTransactionEntity : BaseEntity
    {
        public List<RefundTransaction> GetAllVoidRefundTransactionByOrderIdAndPaymentType(long equipementOrderId, int paymentMethodId)
        {
            // Only refunds with IsVoid set are returned.
            return db.RefundTransactions.Where(x => x.EquipmentOrderID == equipementOrderId && x.RefundTypeID == paymentMethodId && x.IsVoid == true).ToList();
        }

        public decimal GetTotalRefundTransactionByOrderIdAndPaymentType(long equipementOrderId, int paymentMethodId)
        {
            // The cast to decimal? lets an order with no matching refunds sum to null, which ??
            // turns into 0 instead of the query throwing.
            return db.RefundTransactions.Where(x => x.EquipmentOrderID == equipementOrderId && x.RefundTypeID == paymentMethodId).Sum(x => (decimal?)x.RefundAmount) ?? 0;
        }

        public decimal GetTotalRefundTransactionByOrderIdAndPaymentTypeWithOutTax(long equipementOrderId, int paymentMethodId)
        {
            return db.RefundTransactions.Where(x => x.EquipmentOrderID == equipementOrderId && x.RefundTypeID == paymentMethodId).Sum(x => (decimal?)x.RefundAmountWithoutTax) ?? 0;
        }

        /// <summary>
        /// This function returns total refundable tax.
        /// </summary>
        /// <param name="equipementOrderId">Equipment order id</param>
        /// <param name="paymentMethodId">Payment method id</param>
        /// <returns>decimal</returns>
        public decimal GetRefundableTax(long equipementOrderId, int paymentMethodId)
        {
            decimal? refundTax;
            refundTax = null;
            // The Any check means the sum query runs only when a matching refund exists; otherwise
            // the value stays null and becomes 0 below.
            if (db.RefundTransactions.Where(x => x.EquipmentOrderID == equipementOrderId && x.RefundTypeID == paymentMethodId).Any())
            {
                refundTax = db.RefundTransactions.Where(x => x.EquipmentOrderID == equipementOrderId && x.RefundTypeID == paymentMethodId).Select(x => x.RefundAmount - x.RefundAmountWithoutTax).Sum();
            }
            if (!refundTax.HasValue)
            {
                refundTax = 0.00m;
            }

            return refundTax.Value;
        }
        /// <summary>
        /// Save refundTransaction object
        /// </summary>
        /// <param name="refundTransaction"></param>
        public void Save(RefundTransaction refundTransaction)
        {
            if (refundTransaction.EntityState == System.Data.Entity.EntityState.Detached)
            {
                // RefundDate is stamped only when the refund is new, so saving an already-tracked
                // refund keeps its date.
                refundTransaction.RefundDate = System.DateTime.Now;
                db.RefundTransactions.AddObject(refundTransaction);
            }
            
            db.SaveChanges();
        }
    }
}
