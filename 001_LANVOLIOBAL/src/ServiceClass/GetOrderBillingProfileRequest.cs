/*
 * Input for a billing profile lookup: location and device type, pickup and return dates and times
 * as strings, a second-order flag, new return date and time, and customer and order IDs.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class GetOrderBillingProfileRequest
    {
        public int locationID { get; set; }
        public int devicetypid { get; set; }
        public string pickupDate { get; set; }

        public string pickupTime { get; set; }

        public string returnDate { get; set; }

        public string returnTime { get; set; }
        public string isCustomerSecondOrder { get; set; }
        public string newReturnDate { get; set; }

        public string newReturnTime { get; set; }

        public long CustomerID { get; set; }

        public string orderId { get; set; }
    }
}
