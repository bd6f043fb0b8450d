/*
 * Holds one row of a result as a complex type with no key of its own: a location's ID, name, type
 * ID, type name and category name. Each setter reports the change before and after storing, so
 * whatever tracks the containing object sees the update. Unlike the setters on
 * LocationCategoryDetail, these have no partial Changing or Changed hooks, so nothing can run
 * extra logic around an assignment.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// One row of the paged destination list (GetLocationDetail).
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="LocationDetail")]
    public partial class LocationDetail : ComplexObject
    {
        /// <summary>
        /// ID and LocationTypeID are non-nullable ints, so a row always carries them, holding 0
        /// until set; the three string columns accept null.
        /// </summary>
        private int _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // There is no equality check, so assigning the value the property already holds
                // still raises both reports.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
            }
        }
        private string _LocationName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                ReportPropertyChanging("LocationName");
                // The true flag allows null, so SetValidValue passes a missing name through
                // without an exception.
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
            }
        }
        private int _LocationTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LocationTypeID
        {
            get
            {
                return _LocationTypeID;
            }
            set
            {
                ReportPropertyChanging("LocationTypeID");
                _LocationTypeID = StructuralObject.SetValidValue(value, "LocationTypeID");
                ReportPropertyChanged("LocationTypeID");
            }
        }
        private string _LocationTypeName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LocationTypeName
        {
            get
            {
                return _LocationTypeName;
            }
            set
            {
                ReportPropertyChanging("LocationTypeName");
                _LocationTypeName = StructuralObject.SetValidValue(value, true, "LocationTypeName");
                ReportPropertyChanged("LocationTypeName");
            }
        }
        private string _CategoryName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                ReportPropertyChanging("CategoryName");
                // CategoryName is nullable here, unlike the required CategoryName on
                // LocationCategoryDetail, so a row can carry no category at all.
                _CategoryName = StructuralObject.SetValidValue(value, true, "CategoryName");
                ReportPropertyChanged("CategoryName");
            }
        }
    }
}
