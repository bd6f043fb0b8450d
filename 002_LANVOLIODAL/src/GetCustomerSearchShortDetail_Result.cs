/*
 * Carries one row of a shorter customer search result as an Entity Framework complex object: a
 * required Int64 ID, a nullable CustomerName and a three-state IsBlacklisted flag. The factory
 * sets ID only and leaves the other two empty. Each setter raises the partial Changing hook,
 * reports the coming change to the tracker, validates through StructuralObject.SetValidValue,
 * reports completion and raises the Changed hook, in that order.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetCustomerSearchShortDetail_Result")]
    public partial class GetCustomerSearchShortDetail_Result: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetCustomerSearchShortDetail_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static GetCustomerSearchShortDetail_Result CreateGetCustomerSearchShortDetail_Result(global::System.Int64 id)
        {
            // A new instance begins with CustomerName null and IsBlacklisted without a value.
            GetCustomerSearchShortDetail_Result getCustomerSearchShortDetail_Result = new GetCustomerSearchShortDetail_Result();
            // Goes through the setter, so the ID hooks and notifications run during construction.
            getCustomerSearchShortDetail_Result.ID = id;
            return getCustomerSearchShortDetail_Result;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Holds 0 until assigned; the setter accepts any Int64.
        /// </summary>
        private global::System.Int64 _ID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // Between the two notices, so the tracker can see the old value before this line
                // replaces it.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        /// <summary>
        /// Nullable string: the true flag passed to SetValidValue below lets a null name be stored
        /// without error.
        /// </summary>
        private global::System.String _CustomerName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                OnCustomerNameChanging(value);
                ReportPropertyChanging("CustomerName");
                _CustomerName = StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
                OnCustomerNameChanged();
            }
        }
        partial void OnCustomerNameChanging(global::System.String value);
        partial void OnCustomerNameChanged();
        /// <summary>
        /// null here means no blacklist value was given, which is distinct from false.
        /// </summary>
        private Nullable<global::System.Boolean> _IsBlacklisted;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> IsBlacklisted
        {
            get
            {
                return _IsBlacklisted;
            }
            set
            {
                OnIsBlacklistedChanging(value);
                ReportPropertyChanging("IsBlacklisted");
                _IsBlacklisted = StructuralObject.SetValidValue(value, "IsBlacklisted");
                ReportPropertyChanged("IsBlacklisted");
                OnIsBlacklistedChanged();
            }
        }
        partial void OnIsBlacklistedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsBlacklistedChanged();

        #endregion
    
    }
}
