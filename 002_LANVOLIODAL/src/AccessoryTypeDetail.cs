/*
 * Complex type that carries one row of a query result in the LANVOLIOModel. It has no key and is
 * not tracked as an entity of its own. Its setters still send change notifications through
 * ComplexObject, and every assignment reports even when the value is unchanged.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// One row of the paged accessory type list (GetAccessoryTypeDetail).
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="AccessoryTypeDetail")]
    public partial class AccessoryTypeDetail : ComplexObject
    {
        private int _ID;
        /// <summary>
        /// EntityKeyProperty is false, so ID is just a column of the result here, not a key. That
        /// is why its setter has no equality guard.
        /// </summary>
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
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
            }
        }
        private string _AccessoryTypeName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AccessoryTypeName
        {
            get
            {
                return _AccessoryTypeName;
            }
            set
            {
                ReportPropertyChanging("AccessoryTypeName");
                // This property is nullable although AccessoryType.AccessoryTypeName is not, so a
                // result row with a null name can be read without a ConstraintException.
                _AccessoryTypeName = StructuralObject.SetValidValue(value, true, "AccessoryTypeName");
                ReportPropertyChanged("AccessoryTypeName");
            }
        }
        private string _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
    }
}
