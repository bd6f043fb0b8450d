/*
 * Describes a destination, mapped as the Entity Framework complex type named AllDestination, with
 * an integer ID, a required LocationName and CategoryName, and a plain bool
 * IsTwentyFourBySevenAvailability. No property is nullable, and the factory sets all four through
 * the setters, so both strings are checked for null at creation. Each setter keeps one order:
 * Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged, then Changed hook.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="AllDestination")]
    public partial class AllDestination : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new AllDestination object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="categoryName">Initial value of the CategoryName property.</param>
        /// <param name="isTwentyFourBySevenAvailability">Initial value of the IsTwentyFourBySevenAvailability property.</param>
        public static AllDestination CreateAllDestination(global::System.Int32 id, global::System.String locationName, global::System.String categoryName, global::System.Boolean isTwentyFourBySevenAvailability)
        {
            // The assignments run in parameter order. For example, CreateAllDestination(4, "Pier",
            // null, true) sets ID and LocationName, then throws on CategoryName, so
            // IsTwentyFourBySevenAvailability is never set.
            AllDestination getAllDestination_Result = new AllDestination();
            getAllDestination_Result.ID = id;
            getAllDestination_Result.LocationName = locationName;
            getAllDestination_Result.CategoryName = categoryName;
            getAllDestination_Result.IsTwentyFourBySevenAvailability = isTwentyFourBySevenAvailability;
            return getAllDestination_Result;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The hook runs first with the new ID while _ID still holds the old one.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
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
                // False rejects null, and CategoryName follows the same rule, so neither string
                // can be set to null through a setter; a default-constructed object still holds
                // null in both until they are set.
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
        public global::System.String CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                OnCategoryNameChanging(value);
                ReportPropertyChanging("CategoryName");
                // CategoryName is validated independently of LocationName, so the two names can be
                // equal or empty.
                _CategoryName = StructuralObject.SetValidValue(value, false, "CategoryName");
                ReportPropertyChanged("CategoryName");
                OnCategoryNameChanged();
            }
        }
        private global::System.String _CategoryName;
        partial void OnCategoryNameChanging(global::System.String value);
        partial void OnCategoryNameChanged();
    
        /// <summary>
        /// The property is a bool, not a bool?, so there is no unknown state: a new object reads
        /// false until set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsTwentyFourBySevenAvailability
        {
            get
            {
                return _IsTwentyFourBySevenAvailability;
            }
            set
            {
                OnIsTwentyFourBySevenAvailabilityChanging(value);
                // Changing is reported even when the new value equals the current one, because the
                // setter makes no equality check.
                ReportPropertyChanging("IsTwentyFourBySevenAvailability");
                // SetValidValue for a bool returns the value as given.
                _IsTwentyFourBySevenAvailability = StructuralObject.SetValidValue(value, "IsTwentyFourBySevenAvailability");
                // The change is reported after the write so handlers see the stored value.
                ReportPropertyChanged("IsTwentyFourBySevenAvailability");
                OnIsTwentyFourBySevenAvailabilityChanged();
            }
        }
        private global::System.Boolean _IsTwentyFourBySevenAvailability;
        partial void OnIsTwentyFourBySevenAvailabilityChanging(global::System.Boolean value);
        partial void OnIsTwentyFourBySevenAvailabilityChanged();
        #endregion
    }
}
