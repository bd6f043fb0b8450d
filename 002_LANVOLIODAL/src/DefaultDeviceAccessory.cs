/*
 * Holds an integer ID and a required AccessoryItemName as an Entity Framework complex type that
 * can be serialized. Each setter runs the same sequence: a partial Changing hook, a
 * change-tracking notice, validation of the value, a changed notice, then a partial Changed hook.
 * CreateDefaultDeviceAccessory builds an instance through those setters, so a null name is
 * rejected at creation.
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
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="DefaultDeviceAccessory")]
    public partial class DefaultDeviceAccessory : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new DefaultDeviceAccessory object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="accessoryItemName">Initial value of the AccessoryItemName property.</param>
        public static DefaultDeviceAccessory CreateDefaultDeviceAccessory(global::System.Int32 id, global::System.String accessoryItemName)
        {
            // The factory sets properties through their setters, not the backing fields, so
            // validation and notices run. For example, CreateDefaultDeviceAccessory(5, null) sets
            // ID to 5, then the AccessoryItemName setter throws, so no object is returned.
            DefaultDeviceAccessory defaultDeviceAccessory = new DefaultDeviceAccessory();
            defaultDeviceAccessory.ID = id;
            defaultDeviceAccessory.AccessoryItemName = accessoryItemName;
            return defaultDeviceAccessory;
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
                OnIDChanging(value);
                // The change is reported before the field is written so change tracking can still
                // see the old value. If validation below throws, the changed notice and hook are
                // skipped and _ID keeps its old value.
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
        public global::System.String AccessoryItemName
        {
            get
            {
                return _AccessoryItemName;
            }
            set
            {
                OnAccessoryItemNameChanging(value);
                ReportPropertyChanging("AccessoryItemName");
                // Passing false makes SetValidValue throw on a null string, which matches
                // IsNullable=false on the attribute; an empty string is accepted.
                _AccessoryItemName = StructuralObject.SetValidValue(value, false, "AccessoryItemName");
                ReportPropertyChanged("AccessoryItemName");
                OnAccessoryItemNameChanged();
            }
        }
        private global::System.String _AccessoryItemName;
        partial void OnAccessoryItemNameChanging(global::System.String value);
        partial void OnAccessoryItemNameChanged();
        #endregion
    }
}
