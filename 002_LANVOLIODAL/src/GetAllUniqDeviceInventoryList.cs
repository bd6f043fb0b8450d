/*
 * Pairs a required ModelOfItem string with an optional integer InventoryID as an Entity Framework
 * complex type. The factory sets only ModelOfItem, so InventoryID starts null. Both setters follow
 * the same order: hook, notify, validate, notify, hook.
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
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetAllUniqDeviceInventoryList")]
    public partial class GetAllUniqDeviceInventoryList : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetAllUniqDeviceInventoryList object.
        /// </summary>
        /// <param name="modelOfItem">Initial value of the ModelOfItem property.</param>
        public static GetAllUniqDeviceInventoryList CreateGetAllUniqDeviceInventoryList(global::System.String modelOfItem)
        {
            // For example, CreateGetAllUniqDeviceInventoryList("X") returns ModelOfItem "X" and
            // InventoryID null, while passing null throws from the ModelOfItem setter.
            GetAllUniqDeviceInventoryList getAllUniqDeviceInventoryList = new GetAllUniqDeviceInventoryList();
            getAllUniqDeviceInventoryList.ModelOfItem = modelOfItem;
            return getAllUniqDeviceInventoryList;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // False rejects null; empty strings and repeated model names are not checked here.
                _ModelOfItem = StructuralObject.SetValidValue(value, false, "ModelOfItem");
                ReportPropertyChanged("ModelOfItem");
                OnModelOfItemChanged();
            }
        }
        private global::System.String _ModelOfItem;
        partial void OnModelOfItemChanging(global::System.String value);
        partial void OnModelOfItemChanged();
    
        /// <summary>
        /// InventoryID is an Int32?, so a row can carry a model with no inventory ID, and null is
        /// distinct from 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> InventoryID
        {
            get
            {
                return _InventoryID;
            }
            set
            {
                // The hook gets the incoming value while _InventoryID is still the old one.
                OnInventoryIDChanging(value);
                ReportPropertyChanging("InventoryID");
                // For a nullable int, SetValidValue accepts null, so assigning null clears a
                // stored ID.
                _InventoryID = StructuralObject.SetValidValue(value, "InventoryID");
                // The notice is sent after the write so listeners read the new InventoryID.
                ReportPropertyChanged("InventoryID");
                OnInventoryIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _InventoryID;
        partial void OnInventoryIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnInventoryIDChanged();
        #endregion
    }
}
