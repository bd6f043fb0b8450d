/*
 * Maps a DestinationConfiguration row to an Entity Framework ObjectContext entity that ties a
 * parent location, a rental site location and a customer pickup location together by plain integer
 * ids, with two display flags. It declares no navigation properties, so related rows are reachable
 * only by looking the ids up separately. Every column is non-nullable and the factory takes all
 * six; each setter reports changes to the inherited EntityObject tracking around
 * StructuralObject.SetValidValue.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="DestinationConfiguration")]
    public class DestinationConfiguration : EntityObject
    {
        /// <summary>
        /// The three location ids are int while this row's own ID is long, so only values up to
        /// int.MaxValue (2,147,483,647) fit; a long id has to be narrowed by the caller before it
        /// can be passed.
        /// </summary>
        public static DestinationConfiguration CreateDestinationConfiguration(long id, int parentLocationID, int rentalSiteLocationID, int customerPickupLocationID, bool mMSDisplay, bool portalDisplay)
        {
            DestinationConfiguration destinationConfiguration = new DestinationConfiguration();
            destinationConfiguration.ID = id;
            destinationConfiguration.ParentLocationID = parentLocationID;
            destinationConfiguration.RentalSiteLocationID = rentalSiteLocationID;
            destinationConfiguration.CustomerPickupLocationID = customerPickupLocationID;
            destinationConfiguration.MMSDisplay = mMSDisplay;
            destinationConfiguration.PortalDisplay = portalDisplay;
            return destinationConfiguration;
        }
        private long _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only a different key is reported; the tracker refuses a key change on an
                // attached entity, so equal values are filtered out here.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ParentLocationID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ParentLocationID
        {
            get
            {
                return _ParentLocationID;
            }
            set
            {
                // Non-key setters report every assignment, even of the value already held.
                ReportPropertyChanging("ParentLocationID");
                _ParentLocationID = StructuralObject.SetValidValue(value, "ParentLocationID");
                ReportPropertyChanged("ParentLocationID");
            }
        }
        private int _RentalSiteLocationID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int RentalSiteLocationID
        {
            get
            {
                return _RentalSiteLocationID;
            }
            set
            {
                ReportPropertyChanging("RentalSiteLocationID");
                _RentalSiteLocationID = StructuralObject.SetValidValue(value, "RentalSiteLocationID");
                ReportPropertyChanged("RentalSiteLocationID");
            }
        }
        private int _CustomerPickupLocationID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CustomerPickupLocationID
        {
            get
            {
                return _CustomerPickupLocationID;
            }
            set
            {
                ReportPropertyChanging("CustomerPickupLocationID");
                _CustomerPickupLocationID = StructuralObject.SetValidValue(value, "CustomerPickupLocationID");
                ReportPropertyChanged("CustomerPickupLocationID");
            }
        }
        /// <summary>
        /// Two independent display flags; as non-nullable bools they read false when never set, so
        /// a configuration made with new is hidden from both until assigned.
        /// </summary>
        private bool _MMSDisplay;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool MMSDisplay
        {
            get
            {
                return _MMSDisplay;
            }
            set
            {
                ReportPropertyChanging("MMSDisplay");
                _MMSDisplay = StructuralObject.SetValidValue(value, "MMSDisplay");
                ReportPropertyChanged("MMSDisplay");
            }
        }
        private bool _PortalDisplay;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool PortalDisplay
        {
            get
            {
                return _PortalDisplay;
            }
            set
            {
                ReportPropertyChanging("PortalDisplay");
                _PortalDisplay = StructuralObject.SetValidValue(value, "PortalDisplay");
                ReportPropertyChanged("PortalDisplay");
            }
        }
    }
}
