/*
 * Shapes active-order data. Each GetAllActiveOrderMapper holds one order's display fields:
 * formatted ID, device, location, dates, rate and price, GPS flag and device status.
 * ListGetAllActiveOrderMapper wraps a list of these together with the inherited Response fields.
 */
using System.Collections.Generic;

namespace LANVOLIO.BAL.ServiceClass
{
    // get-all-active-order responses
    public class GetAllActiveOrderMapper
    {
        public long OrderID { get; set; }

        public string FormatedOrderID { get; set; }

        public string DeviceImagePath { get; set; }

        public string DeviceTypeName { get; set; }

        public string LocationName { get; set; }

        public string ArrivalDate { get; set; }

        public string DepartureDate { get; set; }
        public string RateSelected { get; set; }

        public decimal ProfilePrice { get; set; }

        public bool IsGPSEnabled { get; set; }

        public string EMVID { get; set; }

        public string ShadowPinDeviceUniqueID { get; set; }

        /// <summary>
        /// Remaining time and battery level are held as strings, not numbers.
        /// </summary>
        public string RemainingTime { get; set; }

        public string BatteryLevel { get; set; }



    }
    /// <summary>
    /// Only this wrapper carries the Response fields, so status travels once per list rather than
    /// once per order.
    /// </summary>
    public class ListGetAllActiveOrderMapper : Response
    {
        public List<GetAllActiveOrderMapper> getAllActiveOrderMappers { get; set; }
    }
}
