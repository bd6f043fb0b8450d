/*
 * Complex type holding one company account row of a query result: its ID, name, email and phone
 * only. It is not tracked as an entity. Each setter reports through ComplexObject and runs
 * SetValidValue, which accepts null for all three strings.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// One row of the paged company account list (GetAccountDetail).
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="AccountDetail")]
    public partial class AccountDetail : ComplexObject
    {
        /// <summary>
        /// This is a long, like the ID of CompanyRequest and CompanyResponse, so the value can be
        /// passed on without narrowing.
        /// </summary>
        private long _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // There is no key and no equality guard here, so every assignment reports, even of
                // the same value.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
            }
        }
        private string _AccountName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AccountName
        {
            get
            {
                return _AccountName;
            }
            set
            {
                ReportPropertyChanging("AccountName");
                _AccountName = StructuralObject.SetValidValue(value, true, "AccountName");
                ReportPropertyChanged("AccountName");
            }
        }
        /// <summary>
        /// These fields are named Email and Phone, not CompanyEmail and OfficePhoneNumber as in
        /// CompanyResponse. A copy between the two types therefore cannot match them by name.
        /// </summary>
        private string _Email;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true, "Email");
                ReportPropertyChanged("Email");
            }
        }
        private string _Phone;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                ReportPropertyChanging("Phone");
                _Phone = StructuralObject.SetValidValue(value, true, "Phone");
                ReportPropertyChanged("Phone");
            }
        }
    }
}
