/*
 * Defines a complex type with an integer ID and a required category name, built through the
 * factory or by setting the properties directly. Each setter runs the same sequence: a partial
 * Changing hook receives the new value, the change is reported to the Entity Framework tracker,
 * the value is validated and stored, the change is reported as finished, and a partial Changed
 * hook runs.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="LocationCategoryDetail")]
    public partial class LocationCategoryDetail: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LocationCategoryDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="categoryName">Initial value of the CategoryName property.</param>
        public static LocationCategoryDetail CreateLocationCategoryDetail(global::System.Int32 id, global::System.String categoryName)
        {
            // The factory assigns through the public setters rather than the fields, so validation
            // and change reporting apply; a null categoryName throws from the CategoryName setter
            // because that property is not nullable.
            LocationCategoryDetail locationCategoryDetail = new LocationCategoryDetail();
            locationCategoryDetail.ID = id;
            locationCategoryDetail.CategoryName = categoryName;
            return locationCategoryDetail;
        }

        #endregion

        #region Primitive Properties
    
        private global::System.Int32 _ID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The hook sees the incoming value before the tracker is told anything; with no
                // partial implementation the call is removed at compile time.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        private global::System.String _CategoryName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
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
                // The false flag marks the string as required, so SetValidValue rejects null here
                // with a ConstraintException, while an empty string passes.
                _CategoryName = StructuralObject.SetValidValue(value, false, "CategoryName");
                ReportPropertyChanged("CategoryName");
                OnCategoryNameChanged();
            }
        }
        partial void OnCategoryNameChanging(global::System.String value);
        partial void OnCategoryNameChanged();

        #endregion
    
    }
}
