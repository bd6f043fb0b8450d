/*
 * PaymentMethodResponse is a plain item, not a Response, while ListPaymentMethodResponse extends
 * Response and wraps a list of those items.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    public class PaymentMethodResponse
    {
        public int PaymentMethodID { get; set; }
        public string PaymentMethodName { get; set; }
        public bool IsForCustomer { get; set; }
    }

    public class ListPaymentMethodResponse : Response
    {
        public List<PaymentMethodResponse> ListPaymentMethod { get; set; }
    }
}
