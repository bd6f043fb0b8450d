/*
 * Holds an order's pickup and return moments, each split into separate date and time strings, with
 * device and location IDs and inherited Response status.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class ValidateOrderTime : Response
    {
       public string OrderID { get; set; }
        public string PickUpDate { get; set; }
        public string PickUpTime { get; set; }
        public string ReturnDate { get; set; }
        public string ReturnTime { get; set; }
        public long DeviceId { get; set; } 
        public long LocationId { get; set; }
    }

}
