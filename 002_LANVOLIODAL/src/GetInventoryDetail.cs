/*
 * Holds one row of the GetInventoryDetail stored procedure's result as an Entity Framework complex
 * object, and LANVOLIOEntities.GetInventoryDetail returns a sequence of these. ID, ItemName,
 * MakeOfItem and ModelOfItem are non-nullable and are the only values the static factory sets.
 * EquipmentType, Location, AccessoryType and EMVID are nullable strings that stay null unless
 * assigned. Every setter follows the same order: a partial Changing hook, a changing notification,
 * validation through StructuralObject.SetValidValue, a changed notification, and then a partial
 * Changed hook. The DataContract and Serializable attributes let instances be serialized, and
 * IsReference=true keeps object identity within a serialized graph.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetInventoryDetail")]
    public partial class GetInventoryDetail: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetInventoryDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="itemName">Initial value of the ItemName property.</param>
        /// <param name="makeOfItem">Initial value of the MakeOfItem property.</param>
        /// <param name="modelOfItem">Initial value of the ModelOfItem property.</param>
        public static GetInventoryDetail CreateGetInventoryDetail(global::System.Int32 id, global::System.String itemName, global::System.String makeOfItem, global::System.String modelOfItem)
        {
            // The factory builds the object through the property setters rather than the fields,
            // so each initial value gets the same validation and notifications as a later change.
            // A null itemName, makeOfItem or modelOfItem throws here, because those setters reject
            // null.
            GetInventoryDetail getInventoryDetail = new GetInventoryDetail();
            getInventoryDetail.ID = id;
            getInventoryDetail.ItemName = itemName;
            getInventoryDetail.MakeOfItem = makeOfItem;
            getInventoryDetail.ModelOfItem = modelOfItem;
            return getInventoryDetail;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// This Int32 backing field can never be null, so the type itself meets IsNullable=false
        /// and SetValidValue has nothing to reject.
        /// </summary>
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
                // The Changing hook runs first and receives the proposed value. An implementation
                // of the partial method can therefore throw to refuse the value before any
                // notification is raised or the field changes.
                OnIDChanging(value);
                // Listeners are told before the field is written, so anything tracking this
                // object, such as a parent entity's change tracker, can still read the old value.
                // The matching changed notification follows only once the new value is stored.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        /// <summary>
        /// These are partial method declarations. If no part of the class gives one a body, the
        /// compiler removes the declaration and every call to it, so the setter costs nothing
        /// extra.
        /// </summary>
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
                OnItemNameChanging(value);
                ReportPropertyChanging("ItemName");
                // Passing false makes SetValidValue throw a ConstraintException when value is
                // null, matching IsNullable=false. Any non-null string is stored unchanged, and no
                // length or content check is made.
                _ItemName = StructuralObject.SetValidValue(value, false, "ItemName");
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
        private global::System.String _MakeOfItem;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String MakeOfItem
        {
            get
            {
                return _MakeOfItem;
            }
            set
            {
                OnMakeOfItemChanging(value);
                ReportPropertyChanging("MakeOfItem");
                // MakeOfItem uses the same non-null rule as ItemName. Because the factory requires
                // it, a row with no make cannot be built through CreateGetInventoryDetail.
                _MakeOfItem = StructuralObject.SetValidValue(value, false, "MakeOfItem");
                ReportPropertyChanged("MakeOfItem");
                OnMakeOfItemChanged();
            }
        }
        partial void OnMakeOfItemChanging(global::System.String value);
        partial void OnMakeOfItemChanged();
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
                _ModelOfItem = StructuralObject.SetValidValue(value, false, "ModelOfItem");
                ReportPropertyChanged("ModelOfItem");
                OnModelOfItemChanged();
            }
        }
        partial void OnModelOfItemChanging(global::System.String value);
        partial void OnModelOfItemChanged();
        private global::System.String _EquipmentType;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String EquipmentType
        {
            get
            {
                return _EquipmentType;
            }
            set
            {
                OnEquipmentTypeChanging(value);
                ReportPropertyChanging("EquipmentType");
                // Passing true lets null through, so EquipmentType can be cleared. A freshly
                // created object leaves it null because the factory never sets it.
                _EquipmentType = StructuralObject.SetValidValue(value, true, "EquipmentType");
                ReportPropertyChanged("EquipmentType");
                OnEquipmentTypeChanged();
            }
        }
        partial void OnEquipmentTypeChanging(global::System.String value);
        partial void OnEquipmentTypeChanged();
        private global::System.String _Location;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Location
        {
            get
            {
                return _Location;
            }
            set
            {
                OnLocationChanging(value);
                ReportPropertyChanging("Location");
                // Location is nullable in the same way. Assigning null raises both notifications
                // just as a real value would.
                _Location = StructuralObject.SetValidValue(value, true, "Location");
                ReportPropertyChanged("Location");
                OnLocationChanged();
            }
        }
        partial void OnLocationChanging(global::System.String value);
        partial void OnLocationChanged();
        private global::System.String _AccessoryType;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String AccessoryType
        {
            get
            {
                return _AccessoryType;
            }
            set
            {
                OnAccessoryTypeChanging(value);
                ReportPropertyChanging("AccessoryType");
                _AccessoryType = StructuralObject.SetValidValue(value, true, "AccessoryType");
                ReportPropertyChanged("AccessoryType");
                OnAccessoryTypeChanged();
            }
        }
        partial void OnAccessoryTypeChanging(global::System.String value);
        partial void OnAccessoryTypeChanged();
        private global::System.String _EMVID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String EMVID
        {
            get
            {
                return _EMVID;
            }
            set
            {
                OnEMVIDChanging(value);
                ReportPropertyChanging("EMVID");
                // EMVID follows the same nullable-string path as the other optional properties;
                // SetValidValue returns the value as given, null included.
                _EMVID = StructuralObject.SetValidValue(value, true, "EMVID");
                ReportPropertyChanged("EMVID");
                OnEMVIDChanged();
            }
        }
        partial void OnEMVIDChanging(global::System.String value);
        partial void OnEMVIDChanged();

        #endregion
    
    }
}
