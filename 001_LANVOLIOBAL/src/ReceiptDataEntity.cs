/*
 * Exposes four db calls that fetch receipt detail for company and cash orders, at order or
 * order-item level, each turned into a list with ToList. The item-level variants take a nullable
 * orderItemID and pass it through unchanged.
 */
using LANVOLIO.DAL;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class ReceiptDataEntity : BaseEntity
    {
        public List<CompOrderReciept> GetCompanyOrderRecieptDetail(long orderID, long orderItemID)
        {
            return db.CompOrderRecieptDetail(orderID, orderItemID).ToList();
        }

        public List<CompOrderItemRecieptDetail_Result> GetCompanyOrderItemRecieptDetail(long orderID, long? orderItemID)
        {
            return db.CompOrderItemRecieptDetail(orderID, orderItemID).ToList();
        }

        public List<CashOrderReciept> GetCustomerOrderRecieptDetail(long orderID, long orderItemID)
        {
            return db.CashOrderRecieptDetail(orderID, orderItemID).ToList();
        }

        public List<CashOrderItemRecieptDetail_Result> GetCustomerOrderItemRecieptDetail(long orderID, long? orderItemID)
        {
            return db.CashOrderItemRecieptDetail(orderID, orderItemID).ToList();
        }
    }
}
