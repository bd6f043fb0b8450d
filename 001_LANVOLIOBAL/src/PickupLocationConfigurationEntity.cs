using LANVOLIO.DAL;
using System.Collections.Generic;
using System.Linq;

namespace LANVOLIO.BAL
{
    public class PickupLocationConfigurationEntity : BaseEntity
    {
        /// <summary>
        /// Returns the device pickup configuration for one destination and customer pickup location
        /// pair, as produced by the stored procedure.
        /// </summary>
        public List<GetDevicePickupLocationConfigurationData> GetDestinationPickupConfigurationData(int DestinationLocationID, int CustomerPickupLocationID)
        {
            return db.GetDevicePickupLocationConfigurationData(DestinationLocationID, CustomerPickupLocationID).ToList();
        }

        /// <summary>
        ///This method saves data into the pickuplocationconfiguration table
        /// </summary>
        /// <param name="destinationLocationID">The Unq ID of the location configured as destinationlocation i,e DeviceType configured for Device Pick-up from </param>
        /// <param name="customerPickupLocationID">The Unq ID of the location that the device pick up from the DestinationLocationID</param>
        /// <param name="deviceTypeIDList">The Unq IDs of the device types that collected from the CustomerLocation</param>
        public void SetPickupLocationConfiguration(int destinationLocationID, int customerPickupLocationID, string deviceTypeIDList)
        {
            // The device type list goes to the procedure as a single string; its format and how
            // existing rows are replaced are decided there.
            db.SetPickupLocationConfiguration(destinationLocationID, customerPickupLocationID, deviceTypeIDList);
        }
    }
}
