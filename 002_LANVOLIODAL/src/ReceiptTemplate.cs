/*
 * Maps a LANVOLIOModel ReceiptTemplate row onto an Entity Framework EntityObject: an int key, a
 * name, a content string, an int code and audit columns. CreateReceiptTemplate requires the name,
 * content, code and update time and routes each through its setter. In each setter the Changing
 * hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and the Changed hook run in
 * that order. UpdatedBy and IsDeleted are nullable value types that the factory leaves null.
 * Setting TemplateName or TemplateContent to null throws, because both are declared non-nullable.
 */
#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="ReceiptTemplate")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ReceiptTemplate : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ReceiptTemplate object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="templateName">Initial value of the TemplateName property.</param>
        /// <param name="templateContent">Initial value of the TemplateContent property.</param>
        /// <param name="templateCode">Initial value of the TemplateCode property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        public static ReceiptTemplate CreateReceiptTemplate(global::System.Int32 id, global::System.String templateName, global::System.String templateContent, global::System.Int32 templateCode, global::System.DateTime updatedDate)
        {
            // Fields start at their defaults, so UpdatedBy and IsDeleted are still null when the
            // factory returns. Code reading IsDeleted has to handle null as well as true and
            // false.
            ReceiptTemplate receiptTemplate = new ReceiptTemplate();
            receiptTemplate.ID = id;
            receiptTemplate.TemplateName = templateName;
            // TemplateContent goes through the same non-null check as TemplateName. A null content
            // throws here and CreateReceiptTemplate returns nothing, while an empty string is
            // stored.
            receiptTemplate.TemplateContent = templateContent;
            // TemplateCode is stored as any int; this class enforces no uniqueness or range.
            receiptTemplate.TemplateCode = templateCode;
            receiptTemplate.UpdatedDate = updatedDate;
            return receiptTemplate;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only a new key value gets past this check. For example, setting 3 on an entity
                // already holding 3 raises no events.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // The key is Int32 here, unlike the Int64 keys of QBExchangeHistoryData and
                    // RefundTransaction. SetValidValue returns it unchanged.
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TemplateName
        {
            get
            {
                return _TemplateName;
            }
            set
            {
                OnTemplateNameChanging(value);
                ReportPropertyChanging("TemplateName");
                // The false flag makes null a failure. The Changing hook and
                // ReportPropertyChanging have already run when SetValidValue throws, so
                // _TemplateName keeps its previous value and the Changed notifications never fire.
                _TemplateName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "TemplateName");
                ReportPropertyChanged("TemplateName");
                OnTemplateNameChanged();
            }
        }
        private global::System.String _TemplateName;
        partial void OnTemplateNameChanging(global::System.String value);
        partial void OnTemplateNameChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TemplateContent
        {
            get
            {
                return _TemplateContent;
            }
            set
            {
                OnTemplateContentChanging(value);
                ReportPropertyChanging("TemplateContent");
                _TemplateContent = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "TemplateContent");
                ReportPropertyChanged("TemplateContent");
                OnTemplateContentChanged();
            }
        }
        private global::System.String _TemplateContent;
        partial void OnTemplateContentChanging(global::System.String value);
        partial void OnTemplateContentChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TemplateCode
        {
            get
            {
                return _TemplateCode;
            }
            set
            {
                OnTemplateCodeChanging(value);
                ReportPropertyChanging("TemplateCode");
                // Any int is stored unchanged. Like the other non-key setters, this one notifies
                // even when the code is unchanged.
                _TemplateCode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "TemplateCode");
                ReportPropertyChanged("TemplateCode");
                OnTemplateCodeChanged();
            }
        }
        private global::System.Int32 _TemplateCode;
        partial void OnTemplateCodeChanging(global::System.Int32 value);
        partial void OnTemplateCodeChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                // UpdatedDate is stored exactly as passed. The setter does not fill in the current
                // time, so its value is whatever the caller last assigned.
                _UpdatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private global::System.DateTime _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.DateTime value);
        partial void OnUpdatedDateChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                // A Nullable<long> passes through SetValidValue as is, so assigning null clears
                // the column without error.
                _UpdatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _UpdatedBy;
        partial void OnUpdatedByChanging(global::System.Nullable<global::System.Int64> value);
        partial void OnUpdatedByChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                OnIsDeletedChanging(value);
                ReportPropertyChanging("IsDeleted");
                // This flag has three states: null, false and true are all accepted and kept as
                // distinct values.
                _IsDeleted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
                OnIsDeletedChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _IsDeleted;
        partial void OnIsDeletedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIsDeletedChanged();

        #endregion
    
    }
}

#pragma warning restore 1591
