/*
 * Extends Response with a numeric order ID, its formatted string form, a payment method string and
 * a credit-check flag.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class EquipmentOrderResponse : Response
    {
        public long EquipmentOrderID { get; set; }
        public bool CheckCreditCardBalance { get; set; }
        public string EquipmentOrderIDWithFormat { get; set; }
        public string PaymentMethod { get; set; }
    }
}
