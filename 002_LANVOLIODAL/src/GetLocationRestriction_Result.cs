/*
 * Holds one row returned by LANVOLIOEntities.GetLocationRestriction as an Entity Framework complex
 * object. LocationName and RentalSiteLocationID are required and set by the factory. DMID and
 * VideoID are nullable 64-bit values, and checkLocationRestiction is a nullable flag. Every setter
 * runs a partial Changing hook, the changing notification, SetValidValue, the changed notification
 * and a partial Changed hook, so implementations of the hooks can inspect or refuse each
 * assignment.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetLocationRestriction_Result")]
    public partial class GetLocationRestriction_Result: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetLocationRestriction_Result object.
        /// </summary>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="rentalSiteLocationID">Initial value of the RentalSiteLocationID property.</param>
        public static GetLocationRestriction_Result CreateGetLocationRestriction_Result(global::System.String locationName, global::System.Int32 rentalSiteLocationID)
        {
            // The factory needs only the two required values. The other three properties start as
            // null and stay that way unless assigned.
            GetLocationRestriction_Result getLocationRestriction_Result = new GetLocationRestriction_Result();
            getLocationRestriction_Result.LocationName = locationName;
            getLocationRestriction_Result.RentalSiteLocationID = rentalSiteLocationID;
            return getLocationRestriction_Result;
        }

        #endregion

        #region Primitive Properties
    
        private global::System.String _LocationName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // False makes a null LocationName throw a ConstraintException, both through the
                // factory and through later assignments.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        /// <summary>
        /// RentalSiteLocationID is a non-nullable Int32. Any integer, zero included, passes
        /// SetValidValue unchanged.
        /// </summary>
        private global::System.Int32 _RentalSiteLocationID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                _RentalSiteLocationID = StructuralObject.SetValidValue(value, "RentalSiteLocationID");
                ReportPropertyChanged("RentalSiteLocationID");
                OnRentalSiteLocationIDChanged();
            }
        }
        partial void OnRentalSiteLocationIDChanging(global::System.Int32 value);
        partial void OnRentalSiteLocationIDChanged();
        /// <summary>
        /// DMID is a Nullable&lt;long&gt;, so a row can lack it entirely. Null and zero are
        /// different values here.
        /// </summary>
        private Nullable<global::System.Int64> _DMID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
                _DMID = StructuralObject.SetValidValue(value, "DMID");
                ReportPropertyChanged("DMID");
                OnDMIDChanged();
            }
        }
        partial void OnDMIDChanging(Nullable<global::System.Int64> value);
        partial void OnDMIDChanged();
        /// <summary>
        /// VideoID has the same nullable Int64 handling as DMID, and the two are set independently.
        /// </summary>
        private Nullable<global::System.Int64> _VideoID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
                _VideoID = StructuralObject.SetValidValue(value, "VideoID");
                ReportPropertyChanged("VideoID");
                OnVideoIDChanged();
            }
        }
        partial void OnVideoIDChanging(Nullable<global::System.Int64> value);
        partial void OnVideoIDChanged();
        /// <summary>
        /// Because this is a Nullable&lt;bool&gt;, the flag has three states: true, false and null.
        /// Code that reads it has to decide what null means rather than treating it as false.
        /// </summary>
        private Nullable<global::System.Boolean> _checkLocationRestiction;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> checkLocationRestiction
        {
            get
            {
                return _checkLocationRestiction;
            }
            set
            {
                OncheckLocationRestictionChanging(value);
                ReportPropertyChanging("checkLocationRestiction");
                // SetValidValue passes null, true and false through unchanged. The hooks on either
                // side still run for each assignment, even when the value has not changed.
                _checkLocationRestiction = StructuralObject.SetValidValue(value, "checkLocationRestiction");
                ReportPropertyChanged("checkLocationRestiction");
                OncheckLocationRestictionChanged();
            }
        }
        partial void OncheckLocationRestictionChanging(Nullable<global::System.Boolean> value);
        partial void OncheckLocationRestictionChanged();

        #endregion
    
    }
}
