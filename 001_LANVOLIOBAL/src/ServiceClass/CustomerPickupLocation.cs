    namespace LANVOLIO.BAL.ServiceClass
{
    using System.Collections.Generic;

    /// <summary>
    /// Represent CustomerPickupLocation class for  BAL Layer
    /// </summary>
    public class CustomerPickupLocationMapper
    {
    }

    /// <summary>
    /// Represents CustomerPickupLocationRequest
    /// </summary>
    public class CustomerPickupLocationRequest
    {
        /// <summary>
        /// Gets or sets destination id property
        /// </summary>
        public int destinationID
        {
            // Auto-property; destinationID is a location ID used to filter pickup points.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets device id property
        /// </summary>
        public int deviceTypeID
        {
            // Device type used to filter pickup locations.
            get;
            set;
        }
    }

    /// <summary>
    /// Represents CustomerPickupLocationResponse
    /// </summary>
    public class CustomerPickupLocationResponse : Response
    {
        /// <summary>
        /// Gets or sets CustomerPickup LocationID property
        /// </summary>
        public long CustomerPickupLocationID
        {
            // long here, while the request uses int IDs.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CustomerPickup Location name property
        /// </summary>
        public string CustomerPickuplocationName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets IsAvailableOrNot property
        /// </summary>
        public bool IsAvailableOrNot
        {
            // Availability of this pickup point for the requested device type.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets IsShippingAddress property
        /// </summary>
        public bool IsShippingAddress
        {
            // Marks an entry that is a shipping address rather than a pickup point.
            get;
            set;
        }
    }

    /// <summary>
    /// Represent list response of CustomerPickupLocationResponse
    /// </summary>
    public class ListCustomerPickupLocationResponse : Response
    {
        /// <summary>
        /// Null and empty are different states for callers that iterate this list.
        /// </summary>
        public List<CustomerPickupLocationResponse> listCustomerPickupLocation
        {
            get;
            set;
        }
    }
}
