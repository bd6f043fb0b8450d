/*
 * Holds one row of the LANVOLIOModel complex type GetSignOnFileLocationData_Result: a nullable
 * SignDate string, a required LocationName and a nullable AssociatedCompany. The factory takes
 * only the location name and sets it through its setter, so it can fail on null while the other
 * two values start null. Each setter runs the Changing hook, the changing report, SetValidValue
 * into the field, the changed report and the Changed hook, in that order.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetSignOnFileLocationData_Result")]
    public partial class GetSignOnFileLocationData_Result : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetSignOnFileLocationData_Result Object.
        /// </summary>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        public static GetSignOnFileLocationData_Result CreateGetSignOnFileLocationData_Result(global::System.String locationName)
        {
            // Only LocationName is required, so SignDate and AssociatedCompany remain null after
            // this factory returns.
            GetSignOnFileLocationData_Result getSignOnFileLocationData_Result = new GetSignOnFileLocationData_Result();
            getSignOnFileLocationData_Result.LocationName = locationName;
            return getSignOnFileLocationData_Result;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// SignDate is a string, not a DateTime. Whatever text the query returns is stored without
        /// parsing, and comparing two values compares text, not dates.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SignDate
        {
            get
            {
                return _SignDate;
            }
            set
            {
                OnSignDateChanging(value);
                ReportPropertyChanging("SignDate");
                // The true argument lets null through, so a missing date stays null rather than
                // failing.
                _SignDate = StructuralObject.SetValidValue(value, true, "SignDate");
                ReportPropertyChanged("SignDate");
                OnSignDateChanged();
            }
        }
        private global::System.String _SignDate;
        partial void OnSignDateChanging(global::System.String value);
        partial void OnSignDateChanged();
    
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
                // Required: null throws here, which is also how the factory rejects a null
                // locationName.
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AssociatedCompany
        {
            get
            {
                return _AssociatedCompany;
            }
            set
            {
                OnAssociatedCompanyChanging(value);
                ReportPropertyChanging("AssociatedCompany");
                // Nullable string stored as given; null clears it and still raises both
                // notifications.
                _AssociatedCompany = StructuralObject.SetValidValue(value, true, "AssociatedCompany");
                ReportPropertyChanged("AssociatedCompany");
                OnAssociatedCompanyChanged();
            }
        }
        private global::System.String _AssociatedCompany;
        partial void OnAssociatedCompanyChanging(global::System.String value);
        partial void OnAssociatedCompanyChanged();
        #endregion
    
    
    }
}
