/*
 * Holds a receipt template's integer ID, an integer TemplateCode and a required TemplateName as an
 * Entity Framework complex type. All three properties are non-nullable and the factory takes one
 * argument for each, so an object built by the factory is complete. Every setter raises a Changing
 * hook and a change notice before storing the validated value, then a changed notice and a Changed
 * hook.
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
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetAllActiveReceipttemplateWithLocation")]
    public partial class GetAllActiveReceipttemplateWithLocation : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetAllActiveReceipttemplateWithLocation object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="templateCode">Initial value of the TemplateCode property.</param>
        /// <param name="templateName">Initial value of the TemplateName property.</param>
        public static GetAllActiveReceipttemplateWithLocation CreateGetAllActiveReceipttemplateWithLocation(global::System.Int32 id, global::System.Int32 templateCode, global::System.String templateName)
        {
            // The setters run in the order ID, TemplateCode, TemplateName. A null templateName
            // throws at the last step, after both ints are already set on an object that is then
            // discarded.
            GetAllActiveReceipttemplateWithLocation getAllActiveReceipttemplateWithLocation = new GetAllActiveReceipttemplateWithLocation();
            getAllActiveReceipttemplateWithLocation.ID = id;
            getAllActiveReceipttemplateWithLocation.TemplateCode = templateCode;
            getAllActiveReceipttemplateWithLocation.TemplateName = templateName;
            return getAllActiveReceipttemplateWithLocation;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// ID and TemplateCode are both ints with no uniqueness or range check here, and code must
        /// not assume one equals the other.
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
                // Reporting before the write lets change tracking keep the old ID.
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
                // For an int, SetValidValue only passes the value back, so any int, including 0 or
                // a negative number, is accepted.
                _TemplateCode = StructuralObject.SetValidValue(value, "TemplateCode");
                ReportPropertyChanged("TemplateCode");
                OnTemplateCodeChanged();
            }
        }
        private global::System.Int32 _TemplateCode;
        partial void OnTemplateCodeChanging(global::System.Int32 value);
        partial void OnTemplateCodeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // False enforces the required name: null throws and leaves _TemplateName
                // unchanged, while an empty string is stored.
                _TemplateName = StructuralObject.SetValidValue(value, false, "TemplateName");
                ReportPropertyChanged("TemplateName");
                // This hook runs only when validation and both notices succeed.
                OnTemplateNameChanged();
            }
        }
        private global::System.String _TemplateName;
        partial void OnTemplateNameChanging(global::System.String value);
        partial void OnTemplateNameChanged();
        #endregion
    }
}
