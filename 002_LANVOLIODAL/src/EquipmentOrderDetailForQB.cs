/*
 * Carries one equipment order line as an Entity Framework complex type. Its required fields are a
 * 64-bit EquipmentOrderDetailID, an integer BillingProfileID and an OrderSet; its optional fields
 * are a BillingProfileListID string, an ItemPrice and an ItemNote. Each setter calls its Changing
 * hook, reports the change, validates, reports completion and calls its Changed hook, in that
 * order. The factory takes just the three required numbers, so the price and both strings stay
 * null until set.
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
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="EquipmentOrderDetailForQB")]
    public partial class EquipmentOrderDetailForQB : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new EquipmentOrderDetailForQB object.
        /// </summary>
        /// <param name="equipmentOrderDetailID">Initial value of the EquipmentOrderDetailID property.</param>
        /// <param name="billingProfileID">Initial value of the BillingProfileID property.</param>
        /// <param name="orderSet">Initial value of the OrderSet property.</param>
        public static EquipmentOrderDetailForQB CreateEquipmentOrderDetailForQB(global::System.Int64 equipmentOrderDetailID, global::System.Int32 billingProfileID, global::System.Int32 orderSet)
        {
            // Assignments go through the setters, so each raises its change notices even on a
            // fresh object. For example, CreateEquipmentOrderDetailForQB(1001, 7, 2) gives
            // EquipmentOrderDetailID 1001, BillingProfileID 7, OrderSet 2 and ItemPrice null.
            EquipmentOrderDetailForQB equipmentOrderDetailForQB = new EquipmentOrderDetailForQB();
            equipmentOrderDetailForQB.EquipmentOrderDetailID = equipmentOrderDetailID;
            equipmentOrderDetailForQB.BillingProfileID = billingProfileID;
            equipmentOrderDetailForQB.OrderSet = orderSet;
            return equipmentOrderDetailForQB;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// This ID is Int64, unlike the Int32 IDs beside it, so values above 2,147,483,647 fit
        /// here; code that copies it into an int must check the range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 EquipmentOrderDetailID
        {
            get
            {
                return _EquipmentOrderDetailID;
            }
            set
            {
                OnEquipmentOrderDetailIDChanging(value);
                // The change is reported before the write so tracking can capture the prior value;
                // the Int64 overload of SetValidValue returns the value unchanged.
                ReportPropertyChanging("EquipmentOrderDetailID");
                _EquipmentOrderDetailID = StructuralObject.SetValidValue(value, "EquipmentOrderDetailID");
                ReportPropertyChanged("EquipmentOrderDetailID");
                OnEquipmentOrderDetailIDChanged();
            }
        }
        private global::System.Int64 _EquipmentOrderDetailID;
        partial void OnEquipmentOrderDetailIDChanging(global::System.Int64 value);
        partial void OnEquipmentOrderDetailIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BillingProfileID
        {
            get
            {
                return _BillingProfileID;
            }
            set
            {
                // The hook sees the incoming billing profile ID while _BillingProfileID still
                // holds the old one.
                OnBillingProfileIDChanging(value);
                ReportPropertyChanging("BillingProfileID");
                _BillingProfileID = StructuralObject.SetValidValue(value, "BillingProfileID");
                ReportPropertyChanged("BillingProfileID");
                OnBillingProfileIDChanged();
            }
        }
        private global::System.Int32 _BillingProfileID;
        partial void OnBillingProfileIDChanging(global::System.Int32 value);
        partial void OnBillingProfileIDChanged();
    
        /// <summary>
        /// This field is a nullable string, unlike BillingProfileID; nothing here links the two
        /// values or checks one against the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Null passes because of the true argument.
                _BillingProfileListID = StructuralObject.SetValidValue(value, true, "BillingProfileListID");
                ReportPropertyChanged("BillingProfileListID");
                OnBillingProfileListIDChanged();
            }
        }
        private global::System.String _BillingProfileListID;
        partial void OnBillingProfileListIDChanging(global::System.String value);
        partial void OnBillingProfileListIDChanged();
    
        /// <summary>
        /// ItemPrice is a nullable decimal, so null means no price was given, which is distinct
        /// from 0m; totals built from it must decide how to treat null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ItemPrice
        {
            get
            {
                return _ItemPrice;
            }
            set
            {
                OnItemPriceChanging(value);
                ReportPropertyChanging("ItemPrice");
                // SetValidValue for a nullable decimal accepts null and does no range check, so
                // negative prices pass.
                _ItemPrice = StructuralObject.SetValidValue(value, "ItemPrice");
                ReportPropertyChanged("ItemPrice");
                OnItemPriceChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _ItemPrice;
        partial void OnItemPriceChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnItemPriceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // True lets ItemNote be null; this setter enforces no length limit.
                _ItemNote = StructuralObject.SetValidValue(value, true, "ItemNote");
                ReportPropertyChanged("ItemNote");
                OnItemNoteChanged();
            }
        }
        private global::System.String _ItemNote;
        partial void OnItemNoteChanging(global::System.String value);
        partial void OnItemNoteChanged();
    
        /// <summary>
        /// OrderSet is a required int. It is 0 on a default-constructed object until set, and the
        /// factory always supplies it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _OrderSet = StructuralObject.SetValidValue(value, "OrderSet");
                // If ReportPropertyChanged throws, OnOrderSetChanged is not reached even though
                // _OrderSet already holds the new value.
                ReportPropertyChanged("OrderSet");
                OnOrderSetChanged();
            }
        }
        private global::System.Int32 _OrderSet;
        partial void OnOrderSetChanging(global::System.Int32 value);
        partial void OnOrderSetChanged();
        #endregion
    }
}
