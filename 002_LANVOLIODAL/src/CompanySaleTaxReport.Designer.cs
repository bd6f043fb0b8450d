using System;
using System.Data.Entity.Core.Objects.DataClasses;

namespace LANVOLIO.DAL
{
    #region Complex Objects
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CompanySaleTaxReport")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class CompanySaleTaxReport : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="isOnlineOrdered">Initial value of the IsOnlineOrdered property.</param>
        public static CompanySaleTaxReport CreateCompanySaleTaxReport(global::System.Boolean isOnlineOrdered)
        {
            CompanySaleTaxReport CompanySaleTaxReport = new CompanySaleTaxReport();
            CompanySaleTaxReport.IsOnlineOrdered = isOnlineOrdered;
            return CompanySaleTaxReport;
        }
        #region Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> CompanyID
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
        private Nullable<global::System.Int64> _CompanyID;
        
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
        public Nullable<global::System.Int32> RentalLocationID
        {
            get
            {
                return _RentalLocationID;
            }
            set
            {
                OnRentalLocationIDChanging(value);
                ReportPropertyChanging("RentalLocationID");
                _RentalLocationID = StructuralObject.SetValidValue(value, "RentalLocationID");
                ReportPropertyChanged("RentalLocationID");
                OnRentalLocationIDChanged();
            }
        }
        private Nullable<global::System.Int32> _RentalLocationID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                OnLocationNameChanging(value);
                ReportPropertyChanging("LocationName");
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> EquipmentOrderID
        {
            get
            {
                return _EquipmentOrderID;
            }
            set
            {
                OnEquipmentOrderIDChanging(value);
                ReportPropertyChanging("EquipmentOrderID");
                _EquipmentOrderID = StructuralObject.SetValidValue(value, "EquipmentOrderID");
                ReportPropertyChanged("EquipmentOrderID");
                OnEquipmentOrderIDChanged();
            }
        }
        private Nullable<global::System.Int64> _EquipmentOrderID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> OrderDate
        {
            get
            {
                return _OrderDate;
            }
            set
            {
                OnOrderDateChanging(value);
                ReportPropertyChanging("OrderDate");
                _OrderDate = StructuralObject.SetValidValue(value, "OrderDate");
                ReportPropertyChanged("OrderDate");
                OnOrderDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _OrderDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> RowIndex
        {
            get
            {
                return _RowIndex;
            }
            set
            {
                OnRowIndexChanging(value);
                ReportPropertyChanging("RowIndex");
                _RowIndex = StructuralObject.SetValidValue(value, "RowIndex");
                ReportPropertyChanged("RowIndex");
                OnRowIndexChanged();
            }
        }
        private Nullable<global::System.Int32> _RowIndex;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _PONumber = StructuralObject.SetValidValue(value, true, "PONumber");
                ReportPropertyChanged("PONumber");
                OnPONumberChanged();
            }
        }
        private global::System.String _PONumber;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> CompOrderAmount
        {
            get
            {
                return _CompOrderAmount;
            }
            set
            {
                OnCompOrderAmountChanging(value);
                ReportPropertyChanging("CompOrderAmount");
                _CompOrderAmount = StructuralObject.SetValidValue(value, "CompOrderAmount");
                ReportPropertyChanged("CompOrderAmount");
                OnCompOrderAmountChanged();
            }
        }
        private Nullable<global::System.Decimal> _CompOrderAmount;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> CompOrderRefunds
        {
            get
            {
                return _CompOrderRefunds;
            }
            set
            {
                OnCompOrderRefundsChanging(value);
                ReportPropertyChanging("CompOrderRefunds");
                _CompOrderRefunds = StructuralObject.SetValidValue(value, "CompOrderRefunds");
                ReportPropertyChanged("CompOrderRefunds");
                OnCompOrderRefundsChanged();
            }
        }
        private Nullable<global::System.Decimal> _CompOrderRefunds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> CompOrderTax
        {
            get
            {
                return _CompOrderTax;
            }
            set
            {
                OnCompOrderTaxChanging(value);
                ReportPropertyChanging("CompOrderTax");
                _CompOrderTax = StructuralObject.SetValidValue(value, "CompOrderTax");
                ReportPropertyChanged("CompOrderTax");
                OnCompOrderTaxChanged();
            }
        }
        private Nullable<global::System.Decimal> _CompOrderTax;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> CashOrderAmount
        {
            get
            {
                return _CashOrderAmount;
            }
            set
            {
                OnCashOrderAmountChanging(value);
                ReportPropertyChanging("CashOrderAmount");
                _CashOrderAmount = StructuralObject.SetValidValue(value, "CashOrderAmount");
                ReportPropertyChanged("CashOrderAmount");
                OnCashOrderAmountChanged();
            }
        }
        private Nullable<global::System.Decimal> _CashOrderAmount;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> CashOrderRefunds
        {
            get
            {
                return _CashOrderRefunds;
            }
            set
            {
                OnCashOrderRefundsChanging(value);
                ReportPropertyChanging("CashOrderRefunds");
                _CashOrderRefunds = StructuralObject.SetValidValue(value, "CashOrderRefunds");
                ReportPropertyChanged("CashOrderRefunds");
                OnCashOrderRefundsChanged();
            }
        }
        private Nullable<global::System.Decimal> _CashOrderRefunds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> CashOrderTax
        {
            get
            {
                return _CashOrderTax;
            }
            set
            {
                OnCashOrderTaxChanging(value);
                ReportPropertyChanging("CashOrderTax");
                _CashOrderTax = StructuralObject.SetValidValue(value, "CashOrderTax");
                ReportPropertyChanged("CashOrderTax");
                OnCashOrderTaxChanged();
            }
        }
        private Nullable<global::System.Decimal> _CashOrderTax;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsCompanyOrder
        {
            get
            {
                return _IsCompanyOrder;
            }
            set
            {
                OnIsCompanyOrderChanging(value);
                ReportPropertyChanging("IsCompanyOrder");
                _IsCompanyOrder = StructuralObject.SetValidValue(value, "IsCompanyOrder");
                ReportPropertyChanged("IsCompanyOrder");
                OnIsCompanyOrderChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsCompanyOrder;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsAccount
        {
            get
            {
                return _IsAccount;
            }
            set
            {
                OnIsAccountChanging(value);
                ReportPropertyChanging("IsAccount");
                _IsAccount = StructuralObject.SetValidValue(value, "IsAccount");
                ReportPropertyChanged("IsAccount");
                OnIsAccountChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsAccount;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsOnlineOrdered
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
        private global::System.Boolean _IsOnlineOrdered;

        #endregion

        #region Partial Methods
        partial void OnCompanyIDChanging(Nullable<global::System.Int64> value);
        partial void OnCompanyIDChanged();
        partial void OnCompanyNameChanging(global::System.String value);
        partial void OnCompanyNameChanged();
        partial void OnRentalLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnRentalLocationIDChanged();
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
        partial void OnEquipmentOrderIDChanging(Nullable<global::System.Int64> value);
        partial void OnEquipmentOrderIDChanged();
        partial void OnOrderDateChanging(Nullable<global::System.DateTime> value);
        partial void OnOrderDateChanged();
        partial void OnRowIndexChanging(Nullable<global::System.Int32> value);
        partial void OnRowIndexChanged();
        partial void OnPONumberChanging(global::System.String value);
        partial void OnPONumberChanged();
        partial void OnCompOrderAmountChanging(Nullable<global::System.Decimal> value);
        partial void OnCompOrderAmountChanged();
        partial void OnCompOrderRefundsChanging(Nullable<global::System.Decimal> value);
        partial void OnCompOrderRefundsChanged();
        partial void OnCompOrderTaxChanging(Nullable<global::System.Decimal> value);
        partial void OnCompOrderTaxChanged();
        partial void OnCashOrderAmountChanging(Nullable<global::System.Decimal> value);
        partial void OnCashOrderAmountChanged();
        partial void OnCashOrderRefundsChanging(Nullable<global::System.Decimal> value);
        partial void OnCashOrderRefundsChanged();
        partial void OnCashOrderTaxChanging(Nullable<global::System.Decimal> value);
        partial void OnCashOrderTaxChanged();
        partial void OnIsCompanyOrderChanging(Nullable<global::System.Boolean> value);
        partial void OnIsCompanyOrderChanged();
        partial void OnIsAccountChanging(Nullable<global::System.Boolean> value);
        partial void OnIsAccountChanged();
        partial void OnIsOnlineOrderedChanging(global::System.Boolean value);
        partial void OnIsOnlineOrderedChanged();

        #endregion
    }

    #endregion

    
}
