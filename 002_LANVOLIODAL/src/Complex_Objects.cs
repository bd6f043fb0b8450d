/*
 * Defines six Entity Framework complex types that map to types named in the LANVOLIOModel
 * conceptual model, each holding one flat set of columns. Each type has a static factory that
 * fills only its non-nullable members, plus one property per column. Every setter follows the same
 * order: a partial Changing hook, ReportPropertyChanging, a StructuralObject.SetValidValue check,
 * the field write, ReportPropertyChanged, then a partial Changed hook. The Report calls let the
 * ComplexObject base pass change notices to whatever object holds the instance. The types share no
 * state and do not refer to one another; they share only the base class and this setter pattern.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetBillingProfileDetailDisplaySequence")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetBillingProfileDetailDisplaySequence : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetBillingProfileDetailDisplaySequence object.
        /// </summary>
        /// <param name="billingProfileID">Initial value of the BillingProfileID property.</param>
        /// <param name="id">Initial value of the ID property.</param>
        public static GetBillingProfileDetailDisplaySequence CreateGetBillingProfileDetailDisplaySequence(global::System.Int32 billingProfileID, global::System.Int32 id)
        {
            // Starts from a parameterless instance, so every field holds its default (null for
            // strings and nullable values, zero for numbers) before the two required values are
            // assigned. For example, CreateGetBillingProfileDetailDisplaySequence(7, 3) returns an
            // object with BillingProfileID 7, ID 3, and ItemName and DisplaySequence both null.
            GetBillingProfileDetailDisplaySequence getBillingProfileDetailDisplaySequence = new GetBillingProfileDetailDisplaySequence();
            // Assigns through the public setter rather than the field, so the hooks and change
            // notices fire here too, once for each property set.
            getBillingProfileDetailDisplaySequence.BillingProfileID = billingProfileID;
            getBillingProfileDetailDisplaySequence.ID = id;
            // At this point no object holds the new instance, so the notices raised while it was
            // built reached no parent.
            return getBillingProfileDetailDisplaySequence;
        }

        #endregion
        #region Simple Properties

        /// <summary>
        /// Backing field for ItemName; the getter reads it directly and only the setter writes it,
        /// after validation.
        /// </summary>
        private global::System.String _ItemName;
        /// <summary>
        /// There are no comments for ItemName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ItemName
        {
            // Returns the field with no check or conversion; a value that was never set reads as
            // null.
            get
            {
                return _ItemName;
            }
            set
            {
                // Runs before any notice or write, so an implementation sees the incoming value
                // while the old one is still in the field. If no other part of this partial class
                // gives the hook a body, the call does nothing.
                OnItemNameChanging(value);
                // Announces the coming change to the ComplexObject base, which forwards it to the
                // holding object, if there is one; it has to come before the field write so
                // listeners can still read the old value.
                ReportPropertyChanging("ItemName");
                // The true argument marks ItemName as nullable, so SetValidValue accepts null and
                // returns the value unchanged. With false, as on
                // GetComporAccountDetails_Result.AccountName, a null value throws instead.
                _ItemName = StructuralObject.SetValidValue(value, true, "ItemName");
                // Closes the pair opened by ReportPropertyChanging after the new value is in the
                // field, so a listener reading the property at this point sees the new value.
                ReportPropertyChanged("ItemName");
                // Runs last, after both notices, so an implementation reads the settled value of
                // ItemName.
                OnItemNameChanged();
            }
        }
    
        /// <summary>
        /// Nullable here, unlike DisplaySequence on GetBillingProfileDisplaySequence, so a row
        /// without a sequence keeps null rather than zero; the factory leaves it null.
        /// </summary>
        private Nullable<global::System.Int32> _DisplaySequence;
        /// <summary>
        /// There are no comments for DisplaySequence in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DisplaySequence
        {
            get
            {
                return _DisplaySequence;
            }
            set
            {
                OnDisplaySequenceChanging(value);
                ReportPropertyChanging("DisplaySequence");
                // For a nullable int, SetValidValue does no range check and passes the value
                // through, null included.
                _DisplaySequence = StructuralObject.SetValidValue(value, "DisplaySequence");
                ReportPropertyChanged("DisplaySequence");
                OnDisplaySequenceChanged();
            }
        }
    
        /// <summary>
        /// Required column (IsNullable=false). As a plain int it can never hold null, and it reads
        /// as zero until it is set.
        /// </summary>
        private global::System.Int32 _BillingProfileID;
        /// <summary>
        /// There are no comments for BillingProfileID in the schema.
        /// </summary>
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
                OnBillingProfileIDChanging(value);
                ReportPropertyChanging("BillingProfileID");
                // SetValidValue on a plain int returns the value as given, so any check on
                // BillingProfileID would have to live in OnBillingProfileIDChanging.
                _BillingProfileID = StructuralObject.SetValidValue(value, "BillingProfileID");
                ReportPropertyChanged("BillingProfileID");
                OnBillingProfileIDChanged();
            }
        }
    
        /// <summary>
        /// The attribute marks ID with EntityKeyProperty=false, so for this type it is ordinary
        /// data and not a key member.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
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
                // Nothing compares the old value with the new one, so assigning the same ID again
                // still raises both hooks and both notices.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }

        #endregion
        #region Partial Methods

        /// <summary>
        /// Declarations without bodies. Another part of this partial class may supply any of them;
        /// any hook left without a body turns its call in the setter into a no-op, argument
        /// included.
        /// </summary>
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
        /// <summary>
        /// Takes Nullable&lt;int&gt; to match the DisplaySequence property, so an implementation
        /// can test HasValue before the write.
        /// </summary>
        partial void OnDisplaySequenceChanging(Nullable<global::System.Int32> value);
        partial void OnDisplaySequenceChanged();
        partial void OnBillingProfileIDChanging(global::System.Int32 value);
        partial void OnBillingProfileIDChanged();
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetBillingProfileDisplaySequence")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetBillingProfileDisplaySequence : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetBillingProfileDisplaySequence object.
        /// </summary>
        /// <param name="displaySequence">Initial value of the DisplaySequence property.</param>
        /// <param name="id">Initial value of the ID property.</param>
        public static GetBillingProfileDisplaySequence CreateGetBillingProfileDisplaySequence(global::System.Int32 displaySequence, global::System.Int32 id)
        {
            // Both arguments are required because neither property accepts null in this type. For
            // example, CreateGetBillingProfileDisplaySequence(2, 9) yields DisplaySequence 2 and
            // ID 9, with ItemName null.
            GetBillingProfileDisplaySequence getBillingProfileDisplaySequence = new GetBillingProfileDisplaySequence();
            getBillingProfileDisplaySequence.DisplaySequence = displaySequence;
            getBillingProfileDisplaySequence.ID = id;
            return getBillingProfileDisplaySequence;
        }

        #endregion
        #region Simple Properties

        /// <summary>
        /// Same validation as ItemName on GetBillingProfileDetailDisplaySequence, but a separate
        /// field; nothing copies values between the two types.
        /// </summary>
        private global::System.String _ItemName;
        /// <summary>
        /// There are no comments for ItemName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                // Null is accepted because the second argument is true, and an empty string is
                // stored as given.
                _ItemName = StructuralObject.SetValidValue(value, true, "ItemName");
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
    
        /// <summary>
        /// Non-nullable int, so an instance built with new and never assigned reports a
        /// DisplaySequence of zero, which cannot be told apart from an explicit zero.
        /// </summary>
        private global::System.Int32 _DisplaySequence;
        /// <summary>
        /// There are no comments for DisplaySequence in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DisplaySequence
        {
            get
            {
                return _DisplaySequence;
            }
            set
            {
                // The hook gets the value by copy and cannot replace it. If the hook throws, no
                // notice is sent and the field keeps its old value.
                OnDisplaySequenceChanging(value);
                ReportPropertyChanging("DisplaySequence");
                _DisplaySequence = StructuralObject.SetValidValue(value, "DisplaySequence");
                ReportPropertyChanged("DisplaySequence");
                OnDisplaySequenceChanged();
            }
        }
    
        /// <summary>
        /// Int32 here, while the later types use Int64 for their ID columns, so an ID from those
        /// types needs a narrowing cast to fit this one.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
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
                ReportPropertyChanging("ID");
                // SetValidValue returns the int unchanged, so negative or zero IDs are stored as
                // given.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }

        #endregion
        #region Partial Methods

        /// <summary>
        /// Same hook pattern as the first type, minus the BillingProfileID pair, since this type
        /// has no such column.
        /// </summary>
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
        partial void OnDisplaySequenceChanging(global::System.Int32 value);
        partial void OnDisplaySequenceChanged();
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetCompanySearchDetail_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetCompanySearchDetail_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetCompanySearchDetail_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static GetCompanySearchDetail_Result CreateGetCompanySearchDetail_Result(global::System.Int64 id)
        {
            // ID is the only non-nullable column here, so it is the factory's only argument. For
            // example, CreateGetCompanySearchDetail_Result(42) returns an instance with ID 42 and
            // its four other members null.
            GetCompanySearchDetail_Result getCompanySearchDetail_Result = new GetCompanySearchDetail_Result();
            getCompanySearchDetail_Result.ID = id;
            return getCompanySearchDetail_Result;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// Int64 backing field marked non-nullable; it reads as zero until set.
        /// </summary>
        private global::System.Int64 _ID;
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The hook receives the full Int64, so values above the Int32 range reach the
                // field unchanged.
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        
        /// <summary>
        /// Nullable text; the true flag in the setter lets null through.
        /// </summary>
        private global::System.String _AccountName;
        /// <summary>
        /// There are no comments for AccountName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AccountName
        {
            get
            {
                return _AccountName;
            }
            set
            {
                OnAccountNameChanging(value);
                ReportPropertyChanging("AccountName");
                // Null and empty strings both pass; the value is stored without trimming.
                _AccountName = StructuralObject.SetValidValue(value, true, "AccountName");
                ReportPropertyChanged("AccountName");
                OnAccountNameChanged();
            }
        }
        
        /// <summary>
        /// Address is one string, not a structured value, and the setter stores it as given.
        /// </summary>
        private global::System.String _Address;
        /// <summary>
        /// There are no comments for Address in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnAddressChanging(value);
                ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true, "Address");
                ReportPropertyChanged("Address");
                OnAddressChanged();
            }
        }
        
        /// <summary>
        /// Kept as Nullable&lt;decimal&gt; so a missing TaxRate stays null instead of becoming
        /// zero.
        /// </summary>
        private Nullable<global::System.Decimal> _TaxRate;
        /// <summary>
        /// There are no comments for TaxRate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> TaxRate
        {
            get
            {
                return _TaxRate;
            }
            set
            {
                OnTaxRateChanging(value);
                ReportPropertyChanging("TaxRate");
                // No range, scale or rounding check happens here, so a rate keeps whatever
                // precision it arrives with.
                _TaxRate = StructuralObject.SetValidValue(value, "TaxRate");
                ReportPropertyChanged("TaxRate");
                OnTaxRateChanged();
            }
        }
        
        /// <summary>
        /// PONumber is held as text, so leading zeros or letters in it survive unchanged.
        /// </summary>
        private global::System.String _PONumber;
        /// <summary>
        /// There are no comments for PONumber in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PONumber
        {
            get
            {
                return _PONumber;
            }
            set
            {
                OnPONumberChanging(value);
                ReportPropertyChanging("PONumber");
                // Validated like the other text members here; null is allowed.
                _PONumber = StructuralObject.SetValidValue(value, true, "PONumber");
                ReportPropertyChanged("PONumber");
                OnPONumberChanged();
            }
        }

        #endregion
        #region Partial Methods

        /// <summary>
        /// The ID hooks take Int64, matching this type's ID rather than the Int32 ID of the billing
        /// profile types.
        /// </summary>
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        partial void OnAccountNameChanging(global::System.String value);
        partial void OnAccountNameChanged();
        partial void OnAddressChanging(global::System.String value);
        partial void OnAddressChanged();
        /// <summary>
        /// The TaxRate hooks take Nullable&lt;decimal&gt;, so an implementation must handle null as
        /// well as a number.
        /// </summary>
        partial void OnTaxRateChanging(Nullable<global::System.Decimal> value);
        partial void OnTaxRateChanged();
        partial void OnPONumberChanging(global::System.String value);
        partial void OnPONumberChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetComporAccountDetails_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetComporAccountDetails_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetComporAccountDetails_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="comporID">Initial value of the ComporID property.</param>
        /// <param name="companyID">Initial value of the CompanyID property.</param>
        /// <param name="accountName">Initial value of the AccountName property.</param>
        public static GetComporAccountDetails_Result CreateGetComporAccountDetails_Result(global::System.Int64 id, global::System.Int64 comporID, global::System.Int64 companyID, global::System.String accountName)
        {
            // All four arguments are required because every backing property is non-nullable. For
            // example, CreateGetComporAccountDetails_Result(1, 5, 8, "North") sets ID 1, ComporID
            // 5, CompanyID 8 and AccountName "North".
            GetComporAccountDetails_Result getComporAccountDetails_Result = new GetComporAccountDetails_Result();
            getComporAccountDetails_Result.ID = id;
            getComporAccountDetails_Result.ComporID = comporID;
            getComporAccountDetails_Result.CompanyID = companyID;
            // AccountName is set last and is the only assignment here that can throw. A null
            // argument throws after ID, ComporID and CompanyID are already set, and the partly
            // filled object is never returned.
            getComporAccountDetails_Result.AccountName = accountName;
            return getComporAccountDetails_Result;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// Non-nullable Int64, so it defaults to zero on an instance built with new.
        /// </summary>
        private global::System.Int64 _ID;
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        
        /// <summary>
        /// ComporID is required here. GetComporDetail_Result has a property of the same name, but
        /// the two types share no state.
        /// </summary>
        private global::System.Int64 _ComporID;
        /// <summary>
        /// There are no comments for ComporID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ComporID
        {
            get
            {
                return _ComporID;
            }
            set
            {
                OnComporIDChanging(value);
                ReportPropertyChanging("ComporID");
                // The Int64 passes through SetValidValue unchanged.
                _ComporID = StructuralObject.SetValidValue(value, "ComporID");
                ReportPropertyChanged("ComporID");
                OnComporIDChanged();
            }
        }
        
        /// <summary>
        /// CompanyID is required like ID and ComporID; all three default to zero if the factory is
        /// bypassed.
        /// </summary>
        private global::System.Int64 _CompanyID;
        /// <summary>
        /// There are no comments for CompanyID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                OnCompanyIDChanging(value);
                ReportPropertyChanging("CompanyID");
                _CompanyID = StructuralObject.SetValidValue(value, "CompanyID");
                ReportPropertyChanged("CompanyID");
                OnCompanyIDChanged();
            }
        }
        
        /// <summary>
        /// AccountName on this type is declared with IsNullable=false, which matches the false flag
        /// passed to SetValidValue below.
        /// </summary>
        private global::System.String _AccountName;
        /// <summary>
        /// There are no comments for AccountName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AccountName
        {
            get
            {
                return _AccountName;
            }
            set
            {
                // The hook runs before validation, so it can receive a null that the next steps
                // then reject.
                OnAccountNameChanging(value);
                ReportPropertyChanging("AccountName");
                // False forbids null, so a null value throws here after ReportPropertyChanging has
                // been sent but before the field changes. ReportPropertyChanged and
                // OnAccountNameChanged are then never reached, and the old value stays.
                _AccountName = StructuralObject.SetValidValue(value, false, "AccountName");
                ReportPropertyChanged("AccountName");
                OnAccountNameChanged();
            }
        }

        #endregion
        #region Partial Methods

        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        partial void OnComporIDChanging(global::System.Int64 value);
        /// <summary>
        /// Hooks for the three Int64 columns come in the same Changing and Changed pairs as the
        /// string hook below them.
        /// </summary>
        partial void OnComporIDChanged();
        partial void OnCompanyIDChanging(global::System.Int64 value);
        partial void OnCompanyIDChanged();
        partial void OnAccountNameChanging(global::System.String value);
        partial void OnAccountNameChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetComporDetail_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetComporDetail_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetComporDetail_Result object.
        /// </summary>
        /// <param name="comporID">Initial value of the ComporID property.</param>
        public static GetComporDetail_Result CreateGetComporDetail_Result(global::System.Int64 comporID)
        {
            // For example, CreateGetComporDetail_Result(15) sets ComporID 15, while InActive and
            // the four strings stay null.
            GetComporDetail_Result getComporDetail_Result = new GetComporDetail_Result();
            getComporDetail_Result.ComporID = comporID;
            return getComporDetail_Result;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// The only non-nullable column in this type, so it is also the only factory argument.
        /// </summary>
        private global::System.Int64 _ComporID;
        /// <summary>
        /// There are no comments for ComporID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ComporID
        {
            get
            {
                return _ComporID;
            }
            set
            {
                OnComporIDChanging(value);
                ReportPropertyChanging("ComporID");
                _ComporID = StructuralObject.SetValidValue(value, "ComporID");
                ReportPropertyChanged("ComporID");
                OnComporIDChanged();
            }
        }
        
        /// <summary>
        /// The field is written as Nullable&lt;bool&gt; and the property as
        /// Nullable&lt;Boolean&gt;, which are the same type. It holds true, false, or null for no
        /// value.
        /// </summary>
        private global::System.Nullable<bool> _InActive;
        /// <summary>
        /// There are no comments for InActive in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> InActive
        {
            get
            {
                return _InActive;
            }
            set
            {
                OnInActiveChanging(value);
                ReportPropertyChanging("InActive");
                // SetValidValue returns the nullable bool as given, so null is never turned into
                // false.
                _InActive = StructuralObject.SetValidValue(value, "InActive");
                ReportPropertyChanged("InActive");
                OnInActiveChanged();
            }
        }
        
        /// <summary>
        /// Nullable here, unlike AccountName on GetComporAccountDetails_Result, where a null value
        /// throws.
        /// </summary>
        private global::System.String _AccountName;
        /// <summary>
        /// There are no comments for AccountName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AccountName
        {
            get
            {
                return _AccountName;
            }
            set
            {
                OnAccountNameChanging(value);
                ReportPropertyChanging("AccountName");
                _AccountName = StructuralObject.SetValidValue(value, true, "AccountName");
                ReportPropertyChanged("AccountName");
                OnAccountNameChanged();
            }
        }
        
        /// <summary>
        /// Stored as one string with no splitting into parts.
        /// </summary>
        private global::System.String _FullName;
        /// <summary>
        /// There are no comments for FullName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                OnFullNameChanging(value);
                ReportPropertyChanging("FullName");
                _FullName = StructuralObject.SetValidValue(value, true, "FullName");
                ReportPropertyChanged("FullName");
                OnFullNameChanged();
            }
        }
        
        /// <summary>
        /// Nullable text, checked the same way as the other strings in this type.
        /// </summary>
        private global::System.String _AssociatedCompanyName;
        /// <summary>
        /// There are no comments for AssociatedCompanyName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AssociatedCompanyName
        {
            get
            {
                return _AssociatedCompanyName;
            }
            set
            {
                OnAssociatedCompanyNameChanging(value);
                ReportPropertyChanging("AssociatedCompanyName");
                _AssociatedCompanyName = StructuralObject.SetValidValue(value, true, "AssociatedCompanyName");
                ReportPropertyChanged("AssociatedCompanyName");
                OnAssociatedCompanyNameChanged();
            }
        }
        
        /// <summary>
        /// A string rather than a number, so no level comparison or parsing happens here; the
        /// setter stores the text as given.
        /// </summary>
        private global::System.String _UserAccessLevelText;
        /// <summary>
        /// There are no comments for UserAccessLevelText in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UserAccessLevelText
        {
            get
            {
                return _UserAccessLevelText;
            }
            set
            {
                OnUserAccessLevelTextChanging(value);
                ReportPropertyChanging("UserAccessLevelText");
                // Null is allowed because of the true flag.
                _UserAccessLevelText = StructuralObject.SetValidValue(value, true, "UserAccessLevelText");
                ReportPropertyChanged("UserAccessLevelText");
                OnUserAccessLevelTextChanged();
            }
        }

        #endregion
        #region Partial Methods

        partial void OnComporIDChanging(global::System.Int64 value);
        partial void OnComporIDChanged();
        /// <summary>
        /// The InActive hooks take Nullable&lt;bool&gt;, so an implementation sees null as a value
        /// separate from false.
        /// </summary>
        partial void OnInActiveChanging(Nullable<global::System.Boolean> value);
        partial void OnInActiveChanged();
        partial void OnAccountNameChanging(global::System.String value);
        partial void OnAccountNameChanged();
        partial void OnFullNameChanging(global::System.String value);
        partial void OnFullNameChanged();
        partial void OnAssociatedCompanyNameChanging(global::System.String value);
        partial void OnAssociatedCompanyNameChanged();
        partial void OnUserAccessLevelTextChanging(global::System.String value);
        partial void OnUserAccessLevelTextChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetCustomerDetail_Result")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class GetCustomerDetail_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetCustomerDetail_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static GetCustomerDetail_Result CreateGetCustomerDetail_Result(global::System.Int64 id)
        {
            // For example, CreateGetCustomerDetail_Result(100) gives ID 100, with IsBlacklisted
            // and all six strings null.
            GetCustomerDetail_Result getCustomerDetail_Result = new GetCustomerDetail_Result();
            getCustomerDetail_Result.ID = id;
            return getCustomerDetail_Result;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// Int64 and non-nullable, like the ID on GetCompanySearchDetail_Result; it defaults to
        /// zero.
        /// </summary>
        private global::System.Int64 _ID;
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        
        /// <summary>
        /// Nullable&lt;bool&gt; like InActive, so code reading it has to treat null separately from
        /// false.
        /// </summary>
        private global::System.Nullable<bool> _IsBlacklisted;
        /// <summary>
        /// There are no comments for IsBlacklisted in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> IsBlacklisted
        {
            get
            {
                return _IsBlacklisted;
            }
            set
            {
                OnIsBlacklistedChanging(value);
                ReportPropertyChanging("IsBlacklisted");
                // Passed through unchanged, null included.
                _IsBlacklisted = StructuralObject.SetValidValue(value, "IsBlacklisted");
                ReportPropertyChanged("IsBlacklisted");
                OnIsBlacklistedChanged();
            }
        }
        
        /// <summary>
        /// Nullable text; the true flag lets null through.
        /// </summary>
        private global::System.String _PayorName;
        /// <summary>
        /// There are no comments for PayorName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PayorName
        {
            get
            {
                return _PayorName;
            }
            set
            {
                OnPayorNameChanging(value);
                ReportPropertyChanging("PayorName");
                _PayorName = StructuralObject.SetValidValue(value, true, "PayorName");
                ReportPropertyChanged("PayorName");
                OnPayorNameChanged();
            }
        }
        
        /// <summary>
        /// Separate from PayorName; nothing here keeps the two names in step.
        /// </summary>
        private global::System.String _AlternateName;
        /// <summary>
        /// There are no comments for AlternateName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlternateName
        {
            get
            {
                return _AlternateName;
            }
            set
            {
                OnAlternateNameChanging(value);
                ReportPropertyChanging("AlternateName");
                _AlternateName = StructuralObject.SetValidValue(value, true, "AlternateName");
                ReportPropertyChanged("AlternateName");
                OnAlternateNameChanged();
            }
        }
        
        private global::System.String _Address;
        /// <summary>
        /// There are no comments for Address in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnAddressChanging(value);
                ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true, "Address");
                ReportPropertyChanged("Address");
                OnAddressChanged();
            }
        }
        
        /// <summary>
        /// Phone is plain text, and no format check happens in the setter.
        /// </summary>
        private global::System.String _Phone;
        /// <summary>
        /// There are no comments for Phone in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                OnPhoneChanging(value);
                ReportPropertyChanging("Phone");
                _Phone = StructuralObject.SetValidValue(value, true, "Phone");
                ReportPropertyChanged("Phone");
                OnPhoneChanged();
            }
        }
        
        /// <summary>
        /// OperatorList is a single string, not a collection, and the setter stores it with no
        /// splitting or trimming.
        /// </summary>
        private global::System.String _OperatorList;
        /// <summary>
        /// There are no comments for OperatorList in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorList
        {
            get
            {
                return _OperatorList;
            }
            set
            {
                OnOperatorListChanging(value);
                ReportPropertyChanging("OperatorList");
                _OperatorList = StructuralObject.SetValidValue(value, true, "OperatorList");
                ReportPropertyChanged("OperatorList");
                OnOperatorListChanged();
            }
        }
        
        /// <summary>
        /// Held the same way as OperatorList, as one nullable string.
        /// </summary>
        private global::System.String _OccupantList;
        /// <summary>
        /// There are no comments for OccupantList in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OccupantList
        {
            get
            {
                return _OccupantList;
            }
            set
            {
                OnOccupantListChanging(value);
                ReportPropertyChanging("OccupantList");
                // Null is accepted because of the true flag.
                _OccupantList = StructuralObject.SetValidValue(value, true, "OccupantList");
                ReportPropertyChanged("OccupantList");
                OnOccupantListChanged();
            }
        }

        #endregion
        #region Partial Methods

        /// <summary>
        /// Eight pairs of hooks, one pair per property, each in the same Changing-then-Changed
        /// order the setters use.
        /// </summary>
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        partial void OnIsBlacklistedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsBlacklistedChanged();
        partial void OnPayorNameChanging(global::System.String value);
        partial void OnPayorNameChanged();
        partial void OnAlternateNameChanging(global::System.String value);
        partial void OnAlternateNameChanged();
        partial void OnAddressChanging(global::System.String value);
        partial void OnAddressChanged();
        partial void OnPhoneChanging(global::System.String value);
        partial void OnPhoneChanged();
        partial void OnOperatorListChanging(global::System.String value);
        partial void OnOperatorListChanged();
        partial void OnOccupantListChanging(global::System.String value);
        partial void OnOccupantListChanged();

        #endregion

    }
}
