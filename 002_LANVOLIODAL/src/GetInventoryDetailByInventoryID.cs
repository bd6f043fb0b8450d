/*
 * Holds one row of the GetInventoryDetailByInventoryID stored procedure's result as an Entity
 * Framework complex object, and the context method of the same name returns a sequence of these.
 * ID, ItemName and ModelOfItem are non-nullable and set by the factory. ItemImagePath,
 * ItemShortDescription, ItemFullDescription, DeviceTypeID and DeviceTypeName are optional and
 * default to null. Unlike GetInventoryDetail there is no MakeOfItem, but there are image,
 * description and device type fields. Each setter runs the partial Changing hook, the changing
 * notification, SetValidValue, the changed notification and the partial Changed hook, in that
 * order.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetInventoryDetailByInventoryID")]
    public partial class GetInventoryDetailByInventoryID: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetInventoryDetailByInventoryID object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="itemName">Initial value of the ItemName property.</param>
        /// <param name="modelOfItem">Initial value of the ModelOfItem property.</param>
        public static GetInventoryDetailByInventoryID CreateGetInventoryDetailByInventoryID(global::System.Int32 id, global::System.String itemName, global::System.String modelOfItem)
        {
            // The object is created first and then filled through its setters. A null itemName or
            // modelOfItem therefore throws a ConstraintException at the matching assignment and
            // the half-built object is discarded.
            GetInventoryDetailByInventoryID getInventoryDetailByInventoryID = new GetInventoryDetailByInventoryID();
            getInventoryDetailByInventoryID.ID = id;
            getInventoryDetailByInventoryID.ItemName = itemName;
            getInventoryDetailByInventoryID.ModelOfItem = modelOfItem;
            return getInventoryDetailByInventoryID;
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
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // For an Int32, SetValidValue has nothing to reject and returns the value as
                // given, so any number, zero and negatives included, is accepted.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        private global::System.String _ItemName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                // The hook sees the incoming value before anything changes. Throwing from an
                // implementation stops the assignment and skips both notifications.
                OnItemNameChanging(value);
                ReportPropertyChanging("ItemName");
                // False marks ItemName as required, so a null throws here instead of being stored.
                // An empty string is still accepted.
                _ItemName = StructuralObject.SetValidValue(value, false, "ItemName");
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
        private global::System.String _ModelOfItem;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String ModelOfItem
        {
            get
            {
                return _ModelOfItem;
            }
            set
            {
                OnModelOfItemChanging(value);
                ReportPropertyChanging("ModelOfItem");
                // ModelOfItem is required like ItemName and is one of the three values the factory
                // insists on.
                _ModelOfItem = StructuralObject.SetValidValue(value, false, "ModelOfItem");
                ReportPropertyChanged("ModelOfItem");
                OnModelOfItemChanged();
            }
        }
        partial void OnModelOfItemChanging(global::System.String value);
        partial void OnModelOfItemChanged();
        /// <summary>
        /// ItemImagePath is stored as a plain string. Nothing here checks that it names an existing
        /// file or has any particular form.
        /// </summary>
        private global::System.String _ItemImagePath;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ItemImagePath
        {
            get
            {
                return _ItemImagePath;
            }
            set
            {
                OnItemImagePathChanging(value);
                ReportPropertyChanging("ItemImagePath");
                // True allows null, so an item with no image simply keeps this property null.
                _ItemImagePath = StructuralObject.SetValidValue(value, true, "ItemImagePath");
                ReportPropertyChanged("ItemImagePath");
                OnItemImagePathChanged();
            }
        }
        partial void OnItemImagePathChanging(global::System.String value);
        partial void OnItemImagePathChanged();
        private global::System.String _ItemShortDescription;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ItemShortDescription
        {
            get
            {
                return _ItemShortDescription;
            }
            set
            {
                OnItemShortDescriptionChanging(value);
                ReportPropertyChanging("ItemShortDescription");
                // Short and full descriptions are independent nullable strings. Setting one never
                // touches the other, and no length limit is applied here.
                _ItemShortDescription = StructuralObject.SetValidValue(value, true, "ItemShortDescription");
                ReportPropertyChanged("ItemShortDescription");
                OnItemShortDescriptionChanged();
            }
        }
        partial void OnItemShortDescriptionChanging(global::System.String value);
        partial void OnItemShortDescriptionChanged();
        private global::System.String _ItemFullDescription;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ItemFullDescription
        {
            get
            {
                return _ItemFullDescription;
            }
            set
            {
                OnItemFullDescriptionChanging(value);
                ReportPropertyChanging("ItemFullDescription");
                _ItemFullDescription = StructuralObject.SetValidValue(value, true, "ItemFullDescription");
                ReportPropertyChanged("ItemFullDescription");
                OnItemFullDescriptionChanged();
            }
        }
        partial void OnItemFullDescriptionChanging(global::System.String value);
        partial void OnItemFullDescriptionChanged();
        /// <summary>
        /// DeviceTypeID is a Nullable&lt;int&gt;, so it can be null as well as hold a number. The
        /// nullable SetValidValue overload passes either case through.
        /// </summary>
        private Nullable<global::System.Int32> _DeviceTypeID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        partial void OnDeviceTypeIDChanging(Nullable<global::System.Int32> value);
        partial void OnDeviceTypeIDChanged();
        /// <summary>
        /// DeviceTypeName is stored independently of DeviceTypeID. Nothing in this class keeps the
        /// two consistent, so setting one leaves the other as it was.
        /// </summary>
        private global::System.String _DeviceTypeName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String DeviceTypeName
        {
            get
            {
                return _DeviceTypeName;
            }
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                // Null is accepted here, so a row can carry a device type ID with no name, or the
                // reverse.
                _DeviceTypeName = StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();

        #endregion
    
    }
}
