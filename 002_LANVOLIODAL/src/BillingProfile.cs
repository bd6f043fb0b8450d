// ------------------------------------------------------------------------------
// Runtime Version:4.0.30319.42000
//
// Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.
// ------------------------------------------------------------------------------

namespace LANVOLIO.DAL {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="BillingProfile")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class BillingProfile : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new BillingProfile object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        /// <param name="displaySequence">Initial value of the DisplaySequence property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static BillingProfile CreateBillingProfile(int id, global::System.DateTime createdDate, global::System.DateTime updatedDate, bool isDeleted, int displaySequence, bool isActive) {
            // Fills only the six properties whose columns are declared non-nullable, so every
            // other property of the returned object stays null. For example,
            // CreateBillingProfile(5, d1, d2, false, 1, true) yields ID 5, DisplaySequence 1 and
            // IsActive true, while ItemName, the hours, the prices and all nullable flags are
            // null.
            BillingProfile billingProfile = new BillingProfile();
            // Each assignment goes through the public setter rather than the backing field, so the
            // usual change reports run even while the object is being built.
            billingProfile.ID = id;
            billingProfile.CreatedDate = createdDate;
            billingProfile.UpdatedDate = updatedDate;
            billingProfile.IsDeleted = isDeleted;
            billingProfile.DisplaySequence = displaySequence;
            billingProfile.IsActive = isActive;
            // The object comes back unattached; nothing in this method adds it to a context, so
            // that is left to the caller.
            return billingProfile;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            // Reads the backing field directly. An object made with new and never assigned holds 0
            // here, since only the factory or this setter stores a key.
            get {
                return _ID;
            }
            set {
                // Unlike every other setter in the class, this one reports and stores only when
                // the value differs. Setting ID to 5 on an object whose ID is already 5 raises no
                // change report at all.
                if (_ID != value) {
                    // The changing report must come before the field is overwritten, so the change
                    // tracker can still read the old value; putting the assignment first would
                    // lose that original.
                    ReportPropertyChanging("ID");
                    // For an int, the validation call returns the value it was given; the name
                    // argument labels the property in any error it raises.
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    // Reported only after the store, so anything reacting to the change sees the
                    // new value.
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key named in the attribute above. Every property below uses
        /// the same pattern: a field plus a changing report before the store and a changed report
        /// after it.
        /// </summary>
        private int _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemName {
            get {
                return _ItemName;
            }
            // This setter, like every one after it, reports a change even when the new string
            // equals the current one, because there is no equality check as on ID.
            set {
                ReportPropertyChanging("ItemName");
                // The true argument marks the property as nullable, so null is stored as is. With
                // false, the validation would throw for a null string instead of storing it.
                _ItemName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ItemName");
                ReportPropertyChanged("ItemName");
            }
        }
        /// <summary>
        /// Stays null until assigned; the factory never sets it.
        /// </summary>
        private string _ItemName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> FromHour {
            get {
                return _FromHour;
            }
            // Accepts any int or null, with no hour range and no comparison against ToHour.
            // FromHour 22 with ToHour 6 is stored exactly as given.
            set {
                ReportPropertyChanging("FromHour");
                _FromHour = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "FromHour");
                ReportPropertyChanged("FromHour");
            }
        }
        /// <summary>
        /// Null means no value was stored, which is distinct from 0.
        /// </summary>
        private global::System.Nullable<int> _FromHour;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ToHour {
            get {
                return _ToHour;
            }
            // Set independently of FromHour; changing one never touches the other.
            set {
                ReportPropertyChanging("ToHour");
                _ToHour = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ToHour");
                ReportPropertyChanged("ToHour");
            }
        }
        private global::System.Nullable<int> _ToHour;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return _Description;
            }
            set {
                ReportPropertyChanging("Description");
                // As with ItemName, the true flag lets a null description be stored without an
                // error.
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> CreatedBy {
            // The class never fills this in, so it stays null unless code elsewhere assigns it.
            get {
                return _CreatedBy;
            }
            set {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Nullable<long> _CreatedBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedDate {
            // Non-nullable, so an object made with new and never given a date holds
            // DateTime.MinValue here; the factory instead requires a value.
            get {
                return _CreatedDate;
            }
            set {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> UpdatedBy {
            // Like CreatedBy, left null both by the factory and by new.
            get {
                return _UpdatedBy;
            }
            set {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
            }
        }
        private global::System.Nullable<long> _UpdatedBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime UpdatedDate {
            // Not refreshed when other properties change; it moves only through this setter or the
            // factory argument.
            get {
                return _UpdatedDate;
            }
            set {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
            }
        }
        private global::System.DateTime _UpdatedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsForPartialRefund {
            // Holds three states, true, false and null, and null is kept apart from false.
            get {
                return _IsForPartialRefund;
            }
            set {
                ReportPropertyChanging("IsForPartialRefund");
                _IsForPartialRefund = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsForPartialRefund");
                ReportPropertyChanged("IsForPartialRefund");
            }
        }
        private global::System.Nullable<bool> _IsForPartialRefund;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PartialRefundFor {
            // Independent of IsForPartialRefund; setting one neither sets nor clears the other.
            get {
                return _PartialRefundFor;
            }
            set {
                ReportPropertyChanging("PartialRefundFor");
                // Declared nullable like the other strings, so the validation lets null through.
                _PartialRefundFor = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "PartialRefundFor");
                ReportPropertyChanged("PartialRefundFor");
            }
        }
        private string _PartialRefundFor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            // Non-nullable flag. The setter only stores the value; it does not remove the object
            // from any collection or context.
            get {
                return _IsDeleted;
            }
            set {
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
            }
        }
        private bool _IsDeleted;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DisplaySequence {
            // Accepts any int, including negative or repeated values; nothing here keeps the
            // sequence unique across profiles.
            get {
                return _DisplaySequence;
            }
            set {
                ReportPropertyChanging("DisplaySequence");
                _DisplaySequence = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "DisplaySequence");
                ReportPropertyChanged("DisplaySequence");
            }
        }
        private int _DisplaySequence;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            // Separate from IsDeleted and from the nullable IsEnable further down. Each flag is
            // stored on its own, and none is derived from another.
            get {
                return _IsActive;
            }
            set {
                ReportPropertyChanging("IsActive");
                _IsActive = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsActive");
                ReportPropertyChanged("IsActive");
            }
        }
        private bool _IsActive;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> RegularPrice {
            // A missing price is null rather than 0m. Under C# lifted arithmetic, 10m +
            // RegularPrice is null whenever RegularPrice is null, so sums over prices must handle
            // it.
            get {
                return _RegularPrice;
            }
            set {
                ReportPropertyChanging("RegularPrice");
                _RegularPrice = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "RegularPrice");
                ReportPropertyChanged("RegularPrice");
            }
        }
        private global::System.Nullable<decimal> _RegularPrice;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> CompPrice {
            // Stored the same way as RegularPrice; the setter applies no rule tying one price to
            // the other.
            get {
                return _CompPrice;
            }
            set {
                ReportPropertyChanging("CompPrice");
                _CompPrice = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompPrice");
                ReportPropertyChanged("CompPrice");
            }
        }
        private global::System.Nullable<decimal> _CompPrice;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> RewardPoint {
            // Kept as a nullable decimal, so a fractional value such as 2.5 is stored exactly and
            // null stays distinct from zero.
            get {
                return _RewardPoint;
            }
            set {
                ReportPropertyChanging("RewardPoint");
                _RewardPoint = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "RewardPoint");
                ReportPropertyChanged("RewardPoint");
            }
        }
        private global::System.Nullable<decimal> _RewardPoint;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsEnable {
            // A nullable flag distinct from the non-nullable IsActive, so it can also be left
            // unset.
            get {
                return _IsEnable;
            }
            set {
                ReportPropertyChanging("IsEnable");
                _IsEnable = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsEnable");
                ReportPropertyChanged("IsEnable");
            }
        }
        private global::System.Nullable<bool> _IsEnable;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsBonusDayProfile {
            // Nothing in this class ties this flag to EquipmentOrderDetails1; that collection is
            // filled only through its own relationship.
            get {
                return _IsBonusDayProfile;
            }
            set {
                ReportPropertyChanging("IsBonusDayProfile");
                _IsBonusDayProfile = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsBonusDayProfile");
                ReportPropertyChanged("IsBonusDayProfile");
            }
        }
        /// <summary>
        /// Last scalar backing field; the navigation properties below keep no fields of their own
        /// and go through the relationship manager.
        /// </summary>
        private global::System.Nullable<bool> _IsBonusDayProfile;
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_BillingProfileDetail_BillingProfile", "BillingProfileDetails")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<BillingProfileDetails> BillingProfileDetails {
            // The relationship name and role strings must match the model exactly, or the lookup
            // fails. The attributes exclude this collection from XML and SOAP serialization but
            // keep it as a data contract member.
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<BillingProfileDetails>("LANVOLIOModel.FK_BillingProfileDetail_BillingProfile", "BillingProfileDetails");
            }
            // A null assignment is ignored, so setting null cannot clear the collection. A
            // non-null value is handed to the relationship manager to become this relationship's
            // collection, which lets a deserialized object receive its details through this
            // setter.
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<BillingProfileDetails>("LANVOLIOModel.FK_BillingProfileDetail_BillingProfile", "BillingProfileDetails", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_BillingProfile", "EquipmentOrderDetail")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails {
            // Has the same element type as EquipmentOrderDetails1 but uses a different
            // relationship. A detail reached here is linked through
            // FK_EquipmentOrderDetail_BillingProfile, not the bonus one.
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_BillingProfile", "EquipmentOrderDetail");
            }
            set {
                // Same rule as above: null is skipped, and any other value initializes the
                // collection for this relationship only.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_BillingProfile", "EquipmentOrderDetail", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_BonusBillingProfile", "EquipmentOrderDetail")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails1 {
            // Reaches EquipmentOrderDetail rows through
            // FK_EquipmentOrderDetail_BonusBillingProfile. A detail that points at this profile
            // through both relationships appears here and in EquipmentOrderDetails.
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_BonusBillingProfile", "EquipmentOrderDetail");
            }
            set {
                // Null is skipped here too, so the bonus collection and the regular one are each
                // initialized separately.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_BonusBillingProfile", "EquipmentOrderDetail", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    
}
