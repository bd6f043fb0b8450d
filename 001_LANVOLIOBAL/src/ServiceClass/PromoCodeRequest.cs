/*
 * Sends the promotion code text, under the lowercase name promocode, with an int DestinationID.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class PromoCodeRequest
    {
        public string promocode { get; set; }
        public int DestinationID { get; set; }
    }
}
