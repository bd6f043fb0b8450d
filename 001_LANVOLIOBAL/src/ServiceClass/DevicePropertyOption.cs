    namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represent DevicePropertyOption class for  BAL Layer
    /// </summary>
    public class DevicePropertyOptionMapper
    {
    }

    /// <summary>
    /// Represents DevicePropertyOptionResponse response
    /// </summary>
    public class DevicePropertyOptionResponse : Response
    {
        /// <summary>
        /// Gets or sets DevicePropertyOption id property
        /// </summary>
        public long DevicePropertyOptionID
        {
            // One selectable option of a device property, keyed by both IDs.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DeviceProperty id property
        /// </summary>
        public long DevicePropertyID
        {
            // The parent property this option belongs to.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DevicePropertyOption name property
        /// </summary>
        public string DevicePropertyOption
        {
            // Display text of the option; it shares its name with the class it lives in.
            get;
            set;
        }
    }

    /// <summary>
    /// Represent list response of DevicePropertyOptionResponse
    /// </summary>
    public class ListDevicePropertyOptionResponse : Response
    {
        /// <summary>
        /// Null and empty are different states for callers that iterate this list.
        /// </summary>
        public List<DevicePropertyOptionResponse> listDevicePropertyOption
        {
            get;
            set;
        }
    }
}
