/*
 * Holds one row of the LANVOLIOModel complex type GetRestrictedAnonymousLocation_Result. The row
 * has a required location name, a required RentalSiteLocationID, nullable DMID and VideoID values,
 * the nullable Boolean checkLocationRestiction and a required LocationPriceDescription. The
 * factory sets only the three required values through their setters, and the other three
 * properties start null. Each setter calls its partial Changing hook, reports the change as
 * coming, validates and stores the value, reports it as done, then calls its partial Changed hook.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetRestrictedAnonymousLocation_Result")]
    public partial class GetRestrictedAnonymousLocation_Result : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetRestrictedAnonymousLocation_Result Object.
        /// </summary>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="rentalSiteLocationID">Initial value of the RentalSiteLocationID property.</param>
        /// <param name="locationPriceDescription">Initial value of the LocationPriceDescription property.</param>
        public static GetRestrictedAnonymousLocation_Result CreateGetRestrictedAnonymousLocation_Result(global::System.String locationName, global::System.Int32 rentalSiteLocationID, global::System.String locationPriceDescription)
        {
            // LocationName is assigned first. If locationName is null, the throw happens on that
            // assignment and neither later setter runs.
            GetRestrictedAnonymousLocation_Result getRestrictedAnonymousLocation_Result = new GetRestrictedAnonymousLocation_Result();
            getRestrictedAnonymousLocation_Result.LocationName = locationName;
            getRestrictedAnonymousLocation_Result.RentalSiteLocationID = rentalSiteLocationID;
            getRestrictedAnonymousLocation_Result.LocationPriceDescription = locationPriceDescription;
            return getRestrictedAnonymousLocation_Result;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                OnLocationNameChanging(value);
                ReportPropertyChanging("LocationName");
                // The false argument rejects null; empty text is accepted.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RentalSiteLocationID
        {
            get
            {
                return _RentalSiteLocationID;
            }
            set
            {
                OnRentalSiteLocationIDChanging(value);
                ReportPropertyChanging("RentalSiteLocationID");
                // Required Int32 stored unchanged; the factory always supplies it.
                _RentalSiteLocationID = StructuralObject.SetValidValue(value, "RentalSiteLocationID");
                ReportPropertyChanged("RentalSiteLocationID");
                OnRentalSiteLocationIDChanged();
            }
        }
        private global::System.Int32 _RentalSiteLocationID;
        partial void OnRentalSiteLocationIDChanging(global::System.Int32 value);
        partial void OnRentalSiteLocationIDChanged();
    
        /// <summary>
        /// DMID and VideoID are nullable Int64, so a row may carry neither, either one, or both.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> DMID
        {
            get
            {
                return _DMID;
            }
            set
            {
                OnDMIDChanging(value);
                ReportPropertyChanging("DMID");
                // Null is kept as null, and a number passes through unchanged.
                _DMID = StructuralObject.SetValidValue(value, "DMID");
                ReportPropertyChanged("DMID");
                OnDMIDChanged();
            }
        }
        private Nullable<global::System.Int64> _DMID;
        partial void OnDMIDChanging(Nullable<global::System.Int64> value);
        partial void OnDMIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> VideoID
        {
            get
            {
                return _VideoID;
            }
            set
            {
                OnVideoIDChanging(value);
                ReportPropertyChanging("VideoID");
                // Same nullable Int64 path as DMID; the two are not checked against each other.
                _VideoID = StructuralObject.SetValidValue(value, "VideoID");
                ReportPropertyChanged("VideoID");
                OnVideoIDChanged();
            }
        }
        private Nullable<global::System.Int64> _VideoID;
        partial void OnVideoIDChanging(Nullable<global::System.Int64> value);
        partial void OnVideoIDChanged();
    
        /// <summary>
        /// A nullable Boolean has three states: true, false or null. Code that reads it must decide
        /// how null counts, for example checkLocationRestiction == true treats null as false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> checkLocationRestiction
        {
            get
            {
                return _checkLocationRestiction;
            }
            set
            {
                // The hook names follow the property name exactly, including its lowercase first
                // letter, so an implementing declaration must use the name
                // OncheckLocationRestictionChanging.
                OncheckLocationRestictionChanging(value);
                ReportPropertyChanging("checkLocationRestiction");
                _checkLocationRestiction = StructuralObject.SetValidValue(value, "checkLocationRestiction");
                ReportPropertyChanged("checkLocationRestiction");
                OncheckLocationRestictionChanged();
            }
        }
        private Nullable<global::System.Boolean> _checkLocationRestiction;
        partial void OncheckLocationRestictionChanging(Nullable<global::System.Boolean> value);
        partial void OncheckLocationRestictionChanged();
    
        /// <summary>
        /// Required, unlike DMID and VideoID: the false argument below rejects null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LocationPriceDescription
        {
            get
            {
                return _LocationPriceDescription;
            }
            set
            {
                OnLocationPriceDescriptionChanging(value);
                ReportPropertyChanging("LocationPriceDescription");
                // A null here throws after the changing notice, and the field keeps its old value.
                _LocationPriceDescription = StructuralObject.SetValidValue(value, false, "LocationPriceDescription");
                ReportPropertyChanged("LocationPriceDescription");
                OnLocationPriceDescriptionChanged();
            }
        }
        private global::System.String _LocationPriceDescription;
        partial void OnLocationPriceDescriptionChanging(global::System.String value);
        partial void OnLocationPriceDescriptionChanged();
        #endregion
    
    
    }
}
