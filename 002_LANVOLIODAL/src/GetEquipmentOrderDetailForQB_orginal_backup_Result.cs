/*
 * Holds one equipment order detail row as an Entity Framework complex object: a required Int64
 * EquipmentOrderDetailID, a required Int32 BillingProfileID, a nullable BillingProfileListID
 * string, a required Decimal ItemPrice, a nullable ItemNote and a required Int32 OrderSet. The
 * factory takes the four required values, and the two strings start null. Value-type members pass
 * through SetValidValue unchanged, so only the string setters could reject input, and both of them
 * accept null. Every setter runs hook, changing notice, assignment, changed notice, hook.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetEquipmentOrderDetailForQB_orginal_backup_Result")]
    public partial class GetEquipmentOrderDetailForQB_orginal_backup_Result: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetEquipmentOrderDetailForQB_orginal_backup_Result object.
        /// </summary>
        /// <param name="equipmentOrderDetailID">Initial value of the EquipmentOrderDetailID property.</param>
        /// <param name="billingProfileID">Initial value of the BillingProfileID property.</param>
        /// <param name="itemPrice">Initial value of the ItemPrice property.</param>
        /// <param name="orderSet">Initial value of the OrderSet property.</param>
        public static GetEquipmentOrderDetailForQB_orginal_backup_Result CreateGetEquipmentOrderDetailForQB_orginal_backup_Result(global::System.Int64 equipmentOrderDetailID, global::System.Int32 billingProfileID, global::System.Decimal itemPrice, global::System.Int32 orderSet)
        {
            // BillingProfileListID and ItemNote stay null; only the value-type members are set by
            // the factory.
            GetEquipmentOrderDetailForQB_orginal_backup_Result getEquipmentOrderDetailForQB_orginal_backup_Result = new GetEquipmentOrderDetailForQB_orginal_backup_Result();
            // All four assignments are value types, so this factory cannot throw from validation.
            getEquipmentOrderDetailForQB_orginal_backup_Result.EquipmentOrderDetailID = equipmentOrderDetailID;
            getEquipmentOrderDetailForQB_orginal_backup_Result.BillingProfileID = billingProfileID;
            // The price is stored exactly as passed, with no rounding or sign check.
            getEquipmentOrderDetailForQB_orginal_backup_Result.ItemPrice = itemPrice;
            getEquipmentOrderDetailForQB_orginal_backup_Result.OrderSet = orderSet;
            return getEquipmentOrderDetailForQB_orginal_backup_Result;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Required Int64; 0 until the setter runs.
        /// </summary>
        private global::System.Int64 _EquipmentOrderDetailID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 EquipmentOrderDetailID
        {
            get
            {
                return _EquipmentOrderDetailID;
            }
            set
            {
                OnEquipmentOrderDetailIDChanging(value);
                ReportPropertyChanging("EquipmentOrderDetailID");
                _EquipmentOrderDetailID = StructuralObject.SetValidValue(value, "EquipmentOrderDetailID");
                ReportPropertyChanged("EquipmentOrderDetailID");
                OnEquipmentOrderDetailIDChanged();
            }
        }
        partial void OnEquipmentOrderDetailIDChanging(global::System.Int64 value);
        partial void OnEquipmentOrderDetailIDChanged();
        /// <summary>
        /// Required Int32, distinct from the string BillingProfileListID below.
        /// </summary>
        private global::System.Int32 _BillingProfileID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 BillingProfileID
        {
            get
            {
                return _BillingProfileID;
            }
            set
            {
                OnBillingProfileIDChanging(value);
                ReportPropertyChanging("BillingProfileID");
                _BillingProfileID = StructuralObject.SetValidValue(value, "BillingProfileID");
                ReportPropertyChanged("BillingProfileID");
                OnBillingProfileIDChanged();
            }
        }
        partial void OnBillingProfileIDChanging(global::System.Int32 value);
        partial void OnBillingProfileIDChanged();
        /// <summary>
        /// A nullable string, not set by the factory; nothing here keeps it in step with
        /// BillingProfileID, and it may be absent while that one holds a value.
        /// </summary>
        private global::System.String _BillingProfileListID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String BillingProfileListID
        {
            get
            {
                return _BillingProfileListID;
            }
            set
            {
                OnBillingProfileListIDChanging(value);
                ReportPropertyChanging("BillingProfileListID");
                // true lets null through, so an unset list ID stays null.
                _BillingProfileListID = StructuralObject.SetValidValue(value, true, "BillingProfileListID");
                ReportPropertyChanged("BillingProfileListID");
                OnBillingProfileListIDChanged();
            }
        }
        partial void OnBillingProfileListIDChanging(global::System.String value);
        partial void OnBillingProfileListIDChanged();
        /// <summary>
        /// Decimal keeps an exact base-10 price: 19.99 is stored as exactly 19.99, without binary
        /// rounding.
        /// </summary>
        private global::System.Decimal _ItemPrice;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal ItemPrice
        {
            get
            {
                return _ItemPrice;
            }
            set
            {
                OnItemPriceChanging(value);
                ReportPropertyChanging("ItemPrice");
                // No range check: zero or a negative price is stored as given.
                _ItemPrice = StructuralObject.SetValidValue(value, "ItemPrice");
                ReportPropertyChanged("ItemPrice");
                OnItemPriceChanged();
            }
        }
        partial void OnItemPriceChanging(global::System.Decimal value);
        partial void OnItemPriceChanged();
        /// <summary>
        /// Optional free-text note; null when none is given.
        /// </summary>
        private global::System.String _ItemNote;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ItemNote
        {
            get
            {
                return _ItemNote;
            }
            set
            {
                OnItemNoteChanging(value);
                ReportPropertyChanging("ItemNote");
                // null is accepted, as are strings of any length.
                _ItemNote = StructuralObject.SetValidValue(value, true, "ItemNote");
                ReportPropertyChanged("ItemNote");
                OnItemNoteChanged();
            }
        }
        partial void OnItemNoteChanging(global::System.String value);
        partial void OnItemNoteChanged();
        /// <summary>
        /// Required Int32 with no range rule; 0 is both the default and a valid value, so an unset
        /// OrderSet and one set to 0 look the same.
        /// </summary>
        private global::System.Int32 _OrderSet;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 OrderSet
        {
            get
            {
                return _OrderSet;
            }
            set
            {
                OnOrderSetChanging(value);
                ReportPropertyChanging("OrderSet");
                // Stores the value unchanged between the changing and changed notices.
                _OrderSet = StructuralObject.SetValidValue(value, "OrderSet");
                ReportPropertyChanged("OrderSet");
                OnOrderSetChanged();
            }
        }
        partial void OnOrderSetChanging(global::System.Int32 value);
        partial void OnOrderSetChanged();

        #endregion
    
    }
}
