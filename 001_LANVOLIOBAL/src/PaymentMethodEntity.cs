/*
 * Reads payment methods split by the IsForCustomer flag: rows with it false form the company list,
 * rows with it true the customer list, and each list is sorted by PaymentMethodName.
 */
using LANVOLIO.DAL;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class PaymentMethodEntity : BaseEntity
    {
        public List<PaymentMethod> GetAllPaymentMethodForCompany()
        {
            return (from x in db.PaymentMethods where x.IsForCustomer == false orderby x.PaymentMethodName select x).ToList();
        }
        public List<PaymentMethod> GetAllPaymentMethodForCustomer()
        {
            return (from x in db.PaymentMethods where x.IsForCustomer == true orderby x.PaymentMethodName select x).ToList();
        }
    }
}
