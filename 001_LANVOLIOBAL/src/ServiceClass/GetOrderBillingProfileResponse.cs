/*
 * Result of a billing profile lookup: a success flag and message, the profile ID, prices as
 * strings and reward points as a decimal.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class GetOrderBillingProfileResponse
    {
        public bool Result { get; set; }

        public string Message { get; set; }
        public long BillingProfileID { get; set; }

        public string RegularPrice { get; set; }

        public string TotalPrice { get; set; }

        public string SecondNdTripPrice { get; set; }

        public string Description { get; set; }

        public decimal RewardPoint { get; set; }
    }
}
