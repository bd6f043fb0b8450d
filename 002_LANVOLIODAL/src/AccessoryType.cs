/*
 * Entity for the AccessoryType table of the LANVOLIOModel, which the Entity Framework
 * ObjectContext fills and tracks. Each setter wraps the field write between ReportPropertyChanging
 * and ReportPropertyChanged, so the context marks the property modified and SaveChanges writes it.
 * Writing a backing field directly would skip that. SetValidValue checks the value against the
 * nullability the attribute declares before it is stored.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// Accessory type that inventory items and order items can carry; soft-deleted through IsDeleted.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="AccessoryType")]
    public partial class AccessoryType : EntityObject
    {
        private int _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares first. Assigning the current ID reports nothing, so
                // the entity is not marked modified. Any other value is reported like the other
                // properties.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private string _AccessoryTypeName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string AccessoryTypeName
        {
            get
            {
                return _AccessoryTypeName;
            }
            set
            {
                // Unlike ID, there is no equality check here: writing the same name still raises
                // both change notifications.
                ReportPropertyChanging("AccessoryTypeName");
                // The false argument marks the column as not nullable, so a null name makes
                // SetValidValue throw a ConstraintException before the field changes.
                _AccessoryTypeName = StructuralObject.SetValidValue(value, false, "AccessoryTypeName");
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
                // The true argument lets null through, matching IsNullable=true on the attribute.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private bool _IsDeleted;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                ReportPropertyChanging("IsDeleted");
                // The row is hidden by this flag instead of being removed. Setting it to true and
                // calling SaveChanges updates the row rather than deleting it.
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
            }
        }
        private global::System.DateTime _CreatedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                // Nothing in this class fills in CreatedDate or UpdatedDate. A new object keeps
                // DateTime.MinValue in both until the caller sets them.
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _UpdatedDate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
            }
        }
    }
}
