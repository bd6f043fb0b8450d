using System;
using System.Data.Entity.Core.Objects.DataClasses;

namespace LANVOLIO.DAL
{
    #region Complex Objects
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CashOrderReciept")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class CashOrderReciept : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                OnOrderIDChanging(value);
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
                OnOrderIDChanged();
            }
        }
        private Nullable<global::System.Int64> _OrderID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomerFullName
        {
            get
            {
                return _CustomerFullName;
            }
            set
            {
                OnCustomerFullNameChanging(value);
                ReportPropertyChanging("CustomerFullName");
                _CustomerFullName = StructuralObject.SetValidValue(value, true, "CustomerFullName");
                ReportPropertyChanged("CustomerFullName");
                OnCustomerFullNameChanged();
            }
        }
        private global::System.String _CustomerFullName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                OnAddress1Changing(value);
                ReportPropertyChanging("Address1");
                _Address1 = StructuralObject.SetValidValue(value, true, "Address1");
                ReportPropertyChanged("Address1");
                OnAddress1Changed();
            }
        }
        private global::System.String _Address1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                OnAddress2Changing(value);
                ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true, "Address2");
                ReportPropertyChanged("Address2");
                OnAddress2Changed();
            }
        }
        private global::System.String _Address2;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CityStateZip
        {
            get
            {
                return _CityStateZip;
            }
            set
            {
                OnCityStateZipChanging(value);
                ReportPropertyChanging("CityStateZip");
                _CityStateZip = StructuralObject.SetValidValue(value, true, "CityStateZip");
                ReportPropertyChanged("CityStateZip");
                OnCityStateZipChanged();
            }
        }
        private global::System.String _CityStateZip;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PhoneNumber
        {
            get
            {
                return _PhoneNumber;
            }
            set
            {
                OnPhoneNumberChanging(value);
                ReportPropertyChanging("PhoneNumber");
                _PhoneNumber = StructuralObject.SetValidValue(value, true, "PhoneNumber");
                ReportPropertyChanged("PhoneNumber");
                OnPhoneNumberChanged();
            }
        }
        private global::System.String _PhoneNumber;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> TaxPercent
        {
            get
            {
                return _TaxPercent;
            }
            set
            {
                OnTaxPercentChanging(value);
                ReportPropertyChanging("TaxPercent");
                _TaxPercent = StructuralObject.SetValidValue(value, "TaxPercent");
                ReportPropertyChanged("TaxPercent");
                OnTaxPercentChanged();
            }
        }
        private Nullable<global::System.Decimal> _TaxPercent;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                OnCompanyNameChanging(value);
                ReportPropertyChanging("CompanyName");
                _CompanyName = StructuralObject.SetValidValue(value, true, "CompanyName");
                ReportPropertyChanged("CompanyName");
                OnCompanyNameChanged();
            }
        }
        private global::System.String _CompanyName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Provided
        {
            get
            {
                return _Provided;
            }
            set
            {
                OnProvidedChanging(value);
                ReportPropertyChanging("Provided");
                _Provided = StructuralObject.SetValidValue(value, true, "Provided");
                ReportPropertyChanged("Provided");
                OnProvidedChanged();
            }
        }
        private global::System.String _Provided;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Complaints
        {
            get
            {
                return _Complaints;
            }
            set
            {
                OnComplaintsChanging(value);
                ReportPropertyChanging("Complaints");
                _Complaints = StructuralObject.SetValidValue(value, true, "Complaints");
                ReportPropertyChanged("Complaints");
                OnComplaintsChanged();
            }
        }
        private global::System.String _Complaints;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> PercentageOff
        {
            get
            {
                return _PercentageOff;
            }
            set
            {
                OnPercentageOffChanging(value);
                ReportPropertyChanging("PercentageOff");
                _PercentageOff = StructuralObject.SetValidValue(value, "PercentageOff");
                ReportPropertyChanged("PercentageOff");
                OnPercentageOffChanged();
            }
        }
        private Nullable<global::System.Int32> _PercentageOff;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EquipmentThrough
        {
            get
            {
                return _EquipmentThrough;
            }
            set
            {
                OnEquipmentThroughChanging(value);
                ReportPropertyChanging("EquipmentThrough");
                _EquipmentThrough = StructuralObject.SetValidValue(value, true, "EquipmentThrough");
                ReportPropertyChanged("EquipmentThrough");
                OnEquipmentThroughChanged();
            }
        }
        private global::System.String _EquipmentThrough;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> CreditCardAmount
        {
            get
            {
                return _CreditCardAmount;
            }
            set
            {
                OnCreditCardAmountChanging(value);
                ReportPropertyChanging("CreditCardAmount");
                _CreditCardAmount = StructuralObject.SetValidValue(value, "CreditCardAmount");
                ReportPropertyChanged("CreditCardAmount");
                OnCreditCardAmountChanged();
            }
        }
        private Nullable<global::System.Decimal> _CreditCardAmount;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreditCardNo
        {
            get
            {
                return _CreditCardNo;
            }
            set
            {
                OnCreditCardNoChanging(value);
                ReportPropertyChanging("CreditCardNo");
                _CreditCardNo = StructuralObject.SetValidValue(value, true, "CreditCardNo");
                ReportPropertyChanged("CreditCardNo");
                OnCreditCardNoChanged();
            }
        }
        private global::System.String _CreditCardNo;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreditCardName
        {
            get
            {
                return _CreditCardName;
            }
            set
            {
                OnCreditCardNameChanging(value);
                ReportPropertyChanging("CreditCardName");
                _CreditCardName = StructuralObject.SetValidValue(value, true, "CreditCardName");
                ReportPropertyChanged("CreditCardName");
                OnCreditCardNameChanged();
            }
        }
        private global::System.String _CreditCardName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CaptureTransID
        {
            get
            {
                return _CaptureTransID;
            }
            set
            {
                OnCaptureTransIDChanging(value);
                ReportPropertyChanging("CaptureTransID");
                _CaptureTransID = StructuralObject.SetValidValue(value, true, "CaptureTransID");
                ReportPropertyChanged("CaptureTransID");
                OnCaptureTransIDChanged();
            }
        }
        private global::System.String _CaptureTransID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CaptureAuthCode
        {
            get
            {
                return _CaptureAuthCode;
            }
            set
            {
                OnCaptureAuthCodeChanging(value);
                ReportPropertyChanging("CaptureAuthCode");
                _CaptureAuthCode = StructuralObject.SetValidValue(value, true, "CaptureAuthCode");
                ReportPropertyChanged("CaptureAuthCode");
                OnCaptureAuthCodeChanged();
            }
        }
        private global::System.String _CaptureAuthCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AndItsAffiliates
        {
            get
            {
                return _AndItsAffiliates;
            }
            set
            {
                OnAndItsAffiliatesChanging(value);
                ReportPropertyChanging("AndItsAffiliates");
                _AndItsAffiliates = StructuralObject.SetValidValue(value, true, "AndItsAffiliates");
                ReportPropertyChanged("AndItsAffiliates");
                OnAndItsAffiliatesChanged();
            }
        }
        private global::System.String _AndItsAffiliates;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RefundedText
        {
            get
            {
                return _RefundedText;
            }
            set
            {
                OnRefundedTextChanging(value);
                ReportPropertyChanging("RefundedText");
                _RefundedText = StructuralObject.SetValidValue(value, true, "RefundedText");
                ReportPropertyChanged("RefundedText");
                OnRefundedTextChanged();
            }
        }
        private global::System.String _RefundedText;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DeviceTypeName
        {
            get
            {
                return _DeviceTypeName;
            }
            set
            {
                OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
                _DeviceTypeName = StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                ReportPropertyChanged("DeviceTypeName");
                OnDeviceTypeNameChanged();
            }
        }
        private global::System.String _DeviceTypeName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> BounceBackOff
        {
            get
            {
                return _BounceBackOff;
            }
            set
            {
                OnBounceBackOffChanging(value);
                ReportPropertyChanging("BounceBackOff");
                _BounceBackOff = StructuralObject.SetValidValue(value, "BounceBackOff");
                ReportPropertyChanged("BounceBackOff");
                OnBounceBackOffChanged();
            }
        }
        private Nullable<global::System.Int32> _BounceBackOff;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShipAddress1
        {
            get
            {
                return _ShipAddress1;
            }
            set
            {
                OnShipAddress1Changing(value);
                ReportPropertyChanging("ShipAddress1");
                _ShipAddress1 = StructuralObject.SetValidValue(value, true, "ShipAddress1");
                ReportPropertyChanged("ShipAddress1");
                OnShipAddress1Changed();
            }
        }
        private global::System.String _ShipAddress1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShipAddress2
        {
            get
            {
                return _ShipAddress2;
            }
            set
            {
                OnShipAddress2Changing(value);
                ReportPropertyChanging("ShipAddress2");
                _ShipAddress2 = StructuralObject.SetValidValue(value, true, "ShipAddress2");
                ReportPropertyChanged("ShipAddress2");
                OnShipAddress2Changed();
            }
        }
        private global::System.String _ShipAddress2;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ShipCityStateZip
        {
            get
            {
                return _ShipCityStateZip;
            }
            set
            {
                OnShipCityStateZipChanging(value);
                ReportPropertyChanging("ShipCityStateZip");
                _ShipCityStateZip = StructuralObject.SetValidValue(value, true, "ShipCityStateZip");
                ReportPropertyChanged("ShipCityStateZip");
                OnShipCityStateZipChanged();
            }
        }
        private global::System.String _ShipCityStateZip;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsOnlineOrdered
        {
            get
            {
                return _IsOnlineOrdered;
            }
            set
            {
                OnIsOnlineOrderedChanging(value);
                ReportPropertyChanging("IsOnlineOrdered");
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
                OnIsOnlineOrderedChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsOnlineOrdered;

        #endregion

        #region Partial Methods
        partial void OnOrderIDChanging(Nullable<global::System.Int64> value);
        partial void OnOrderIDChanged();
        partial void OnCustomerFullNameChanging(global::System.String value);
        partial void OnCustomerFullNameChanged();
        partial void OnAddress1Changing(global::System.String value);
        partial void OnAddress1Changed();
        partial void OnAddress2Changing(global::System.String value);
        partial void OnAddress2Changed();
        partial void OnCityStateZipChanging(global::System.String value);
        partial void OnCityStateZipChanged();
        partial void OnPhoneNumberChanging(global::System.String value);
        partial void OnPhoneNumberChanged();
        partial void OnTaxPercentChanging(Nullable<global::System.Decimal> value);
        partial void OnTaxPercentChanged();
        partial void OnCompanyNameChanging(global::System.String value);
        partial void OnCompanyNameChanged();
        partial void OnProvidedChanging(global::System.String value);
        partial void OnProvidedChanged();
        partial void OnComplaintsChanging(global::System.String value);
        partial void OnComplaintsChanged();
        partial void OnPercentageOffChanging(Nullable<global::System.Int32> value);
        partial void OnPercentageOffChanged();
        partial void OnEquipmentThroughChanging(global::System.String value);
        partial void OnEquipmentThroughChanged();
        partial void OnCreditCardAmountChanging(Nullable<global::System.Decimal> value);
        partial void OnCreditCardAmountChanged();
        partial void OnCreditCardNoChanging(global::System.String value);
        partial void OnCreditCardNoChanged();
        partial void OnCreditCardNameChanging(global::System.String value);
        partial void OnCreditCardNameChanged();
        partial void OnCaptureTransIDChanging(global::System.String value);
        partial void OnCaptureTransIDChanged();
        partial void OnCaptureAuthCodeChanging(global::System.String value);
        partial void OnCaptureAuthCodeChanged();
        partial void OnAndItsAffiliatesChanging(global::System.String value);
        partial void OnAndItsAffiliatesChanged();
        partial void OnRefundedTextChanging(global::System.String value);
        partial void OnRefundedTextChanged();
        partial void OnDeviceTypeNameChanging(global::System.String value);
        partial void OnDeviceTypeNameChanged();
        partial void OnBounceBackOffChanging(Nullable<global::System.Int32> value);
        partial void OnBounceBackOffChanged();
        partial void OnShipAddress1Changing(global::System.String value);
        partial void OnShipAddress1Changed();
        partial void OnShipAddress2Changing(global::System.String value);
        partial void OnShipAddress2Changed();
        partial void OnShipCityStateZipChanging(global::System.String value);
        partial void OnShipCityStateZipChanged();
        partial void OnIsOnlineOrderedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsOnlineOrderedChanged();

        #endregion
    }

    #endregion

    
}
