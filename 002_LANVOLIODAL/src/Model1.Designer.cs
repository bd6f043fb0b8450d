namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="rptSaleTaxReport_Result")]
    public class rptSaleTaxReport_Result : ComplexObject
    {
        private global::System.Nullable<int> _ParentLocationID;
        private string _ParentLocationName;
        private global::System.Nullable<int> _LocationID;
        private string _LocationName;
        private string _BillTo;
        private global::System.Nullable<long> _OrderId;
        private global::System.Nullable<decimal> _OrderAmount;
        private global::System.Nullable<decimal> _OrderRefunds;
        private global::System.Nullable<decimal> _OrderTax;
        private global::System.Nullable<global::System.DateTime> _OrderDate;
        private string _FormatedOrderId;
    
        public rptSaleTaxReport_Result()
        {
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> ParentLocationID
        {
            get
            {
                return _ParentLocationID;
            }
            set
            {
                this.ReportPropertyChanging("ParentLocationID");
                _ParentLocationID = StructuralObject.SetValidValue(value, "ParentLocationID");
                this.ReportPropertyChanged("ParentLocationID");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ParentLocationName
        {
            get
            {
                return _ParentLocationName;
            }
            set
            {
                this.ReportPropertyChanging("ParentLocationName");
                _ParentLocationName = StructuralObject.SetValidValue(value, true, "ParentLocationName");
                this.ReportPropertyChanged("ParentLocationName");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                this.ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                this.ReportPropertyChanged("LocationID");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                this.ReportPropertyChanging("LocationName");
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                this.ReportPropertyChanged("LocationName");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string BillTo
        {
            get
            {
                return _BillTo;
            }
            set
            {
                this.ReportPropertyChanging("BillTo");
                _BillTo = StructuralObject.SetValidValue(value, true, "BillTo");
                this.ReportPropertyChanged("BillTo");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> OrderId
        {
            get
            {
                return _OrderId;
            }
            set
            {
                this.ReportPropertyChanging("OrderId");
                _OrderId = StructuralObject.SetValidValue(value, "OrderId");
                this.ReportPropertyChanged("OrderId");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> OrderAmount
        {
            get
            {
                return _OrderAmount;
            }
            set
            {
                this.ReportPropertyChanging("OrderAmount");
                _OrderAmount = StructuralObject.SetValidValue(value, "OrderAmount");
                this.ReportPropertyChanged("OrderAmount");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> OrderRefunds
        {
            get
            {
                return _OrderRefunds;
            }
            set
            {
                this.ReportPropertyChanging("OrderRefunds");
                _OrderRefunds = StructuralObject.SetValidValue(value, "OrderRefunds");
                this.ReportPropertyChanged("OrderRefunds");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> OrderTax
        {
            get
            {
                return _OrderTax;
            }
            set
            {
                this.ReportPropertyChanging("OrderTax");
                _OrderTax = StructuralObject.SetValidValue(value, "OrderTax");
                this.ReportPropertyChanged("OrderTax");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> OrderDate
        {
            get
            {
                return _OrderDate;
            }
            set
            {
                this.ReportPropertyChanging("OrderDate");
                _OrderDate = StructuralObject.SetValidValue(value, "OrderDate");
                this.ReportPropertyChanged("OrderDate");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FormatedOrderId
        {
            get
            {
                return _FormatedOrderId;
            }
            set
            {
                this.ReportPropertyChanging("FormatedOrderId");
                _FormatedOrderId = StructuralObject.SetValidValue(value, true, "FormatedOrderId");
                this.ReportPropertyChanged("FormatedOrderId");
            }
        }
    }
    
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="rptUpdatedCustomerListReportByUser_Result")]
    public class rptUpdatedCustomerListReportByUser_Result : ComplexObject
    {
        private global::System.Nullable<long> _PayorID;
        private global::System.Nullable<global::System.DateTime> _CreationDate;
        private string _PayorName;
        private string _CompanyName;
        private string _CellNumber;
        private string _HomeNumber;
        private string _OperatorList;
        private string _OccupantList;
        private global::System.Nullable<global::System.DateTime> _PayorDOB;
        private string _EmailAddress;
        private string _PayorLicenceNo;
        private global::System.Nullable<global::System.DateTime> _PayorLicenceExpiryDate;
        private string _PayorBillingAddress;
        private string _PayorShippingAddress;
        private string _AlternativeName;
        private global::System.Nullable<decimal> _RewardsEnabled;
        private global::System.Nullable<decimal> _AccountBalance;
    
        public rptUpdatedCustomerListReportByUser_Result()
        {
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> PayorID
        {
            get
            {
                return _PayorID;
            }
            set
            {
                this.ReportPropertyChanging("PayorID");
                _PayorID = StructuralObject.SetValidValue(value, "PayorID");
                this.ReportPropertyChanged("PayorID");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                this.ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value, "CreationDate");
                this.ReportPropertyChanged("CreationDate");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PayorName
        {
            get
            {
                return _PayorName;
            }
            set
            {
                this.ReportPropertyChanging("PayorName");
                _PayorName = StructuralObject.SetValidValue(value, true, "PayorName");
                this.ReportPropertyChanged("PayorName");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                this.ReportPropertyChanging("CompanyName");
                _CompanyName = StructuralObject.SetValidValue(value, true, "CompanyName");
                this.ReportPropertyChanged("CompanyName");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CellNumber
        {
            get
            {
                return _CellNumber;
            }
            set
            {
                this.ReportPropertyChanging("CellNumber");
                _CellNumber = StructuralObject.SetValidValue(value, true, "CellNumber");
                this.ReportPropertyChanged("CellNumber");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string HomeNumber
        {
            get
            {
                return _HomeNumber;
            }
            set
            {
                this.ReportPropertyChanging("HomeNumber");
                _HomeNumber = StructuralObject.SetValidValue(value, true, "HomeNumber");
                this.ReportPropertyChanged("HomeNumber");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OperatorList
        {
            get
            {
                return _OperatorList;
            }
            set
            {
                this.ReportPropertyChanging("OperatorList");
                _OperatorList = StructuralObject.SetValidValue(value, true, "OperatorList");
                this.ReportPropertyChanged("OperatorList");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OccupantList
        {
            get
            {
                return _OccupantList;
            }
            set
            {
                this.ReportPropertyChanging("OccupantList");
                _OccupantList = StructuralObject.SetValidValue(value, true, "OccupantList");
                this.ReportPropertyChanged("OccupantList");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> PayorDOB
        {
            get
            {
                return _PayorDOB;
            }
            set
            {
                this.ReportPropertyChanging("PayorDOB");
                _PayorDOB = StructuralObject.SetValidValue(value, "PayorDOB");
                this.ReportPropertyChanged("PayorDOB");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                this.ReportPropertyChanging("EmailAddress");
                _EmailAddress = StructuralObject.SetValidValue(value, true, "EmailAddress");
                this.ReportPropertyChanged("EmailAddress");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PayorLicenceNo
        {
            get
            {
                return _PayorLicenceNo;
            }
            set
            {
                this.ReportPropertyChanging("PayorLicenceNo");
                _PayorLicenceNo = StructuralObject.SetValidValue(value, true, "PayorLicenceNo");
                this.ReportPropertyChanged("PayorLicenceNo");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> PayorLicenceExpiryDate
        {
            get
            {
                return _PayorLicenceExpiryDate;
            }
            set
            {
                this.ReportPropertyChanging("PayorLicenceExpiryDate");
                _PayorLicenceExpiryDate = StructuralObject.SetValidValue(value, "PayorLicenceExpiryDate");
                this.ReportPropertyChanged("PayorLicenceExpiryDate");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PayorBillingAddress
        {
            get
            {
                return _PayorBillingAddress;
            }
            set
            {
                this.ReportPropertyChanging("PayorBillingAddress");
                _PayorBillingAddress = StructuralObject.SetValidValue(value, true, "PayorBillingAddress");
                this.ReportPropertyChanged("PayorBillingAddress");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PayorShippingAddress
        {
            get
            {
                return _PayorShippingAddress;
            }
            set
            {
                this.ReportPropertyChanging("PayorShippingAddress");
                _PayorShippingAddress = StructuralObject.SetValidValue(value, true, "PayorShippingAddress");
                this.ReportPropertyChanged("PayorShippingAddress");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AlternativeName
        {
            get
            {
                return _AlternativeName;
            }
            set
            {
                this.ReportPropertyChanging("AlternativeName");
                _AlternativeName = StructuralObject.SetValidValue(value, true, "AlternativeName");
                this.ReportPropertyChanged("AlternativeName");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> RewardsEnabled
        {
            get
            {
                return _RewardsEnabled;
            }
            set
            {
                this.ReportPropertyChanging("RewardsEnabled");
                _RewardsEnabled = StructuralObject.SetValidValue(value, "RewardsEnabled");
                this.ReportPropertyChanged("RewardsEnabled");
            }
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> AccountBalance
        {
            get
            {
                return _AccountBalance;
            }
            set
            {
                this.ReportPropertyChanging("AccountBalance");
                _AccountBalance = StructuralObject.SetValidValue(value, "AccountBalance");
                this.ReportPropertyChanged("AccountBalance");
            }
        }
    }
    
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="SaleHistoryReport")]
    public class SaleHistoryReport : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new SaleHistoryReport object.
        /// </summary>
        /// <param name="isOnlineOrdered">Initial value of the IsOnlineOrdered property.</param>
        public static SaleHistoryReport CreateSaleHistoryReport(bool isOnlineOrdered)
        {
            SaleHistoryReport saleHistoryReport = new SaleHistoryReport();
            saleHistoryReport.IsOnlineOrdered = isOnlineOrdered;
            return saleHistoryReport;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SlipNumber
        {
            get
            {
                return _SlipNumber;
            }
            set
            {
                this.ReportPropertyChanging("SlipNumber");
                _SlipNumber = StructuralObject.SetValidValue(value, true, "SlipNumber");
                this.ReportPropertyChanged("SlipNumber");
            }
        }
        private string _SlipNumber;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RateSelected
        {
            get
            {
                return _RateSelected;
            }
            set
            {
                this.ReportPropertyChanging("RateSelected");
                _RateSelected = StructuralObject.SetValidValue(value, true, "RateSelected");
                this.ReportPropertyChanged("RateSelected");
            }
        }
        private string _RateSelected;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PayorLastName
        {
            get
            {
                return _PayorLastName;
            }
            set
            {
                this.ReportPropertyChanging("PayorLastName");
                _PayorLastName = StructuralObject.SetValidValue(value, true, "PayorLastName");
                this.ReportPropertyChanged("PayorLastName");
            }
        }
        private string _PayorLastName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PayorFirstName
        {
            get
            {
                return _PayorFirstName;
            }
            set
            {
                this.ReportPropertyChanging("PayorFirstName");
                _PayorFirstName = StructuralObject.SetValidValue(value, true, "PayorFirstName");
                this.ReportPropertyChanged("PayorFirstName");
            }
        }
        private string _PayorFirstName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PayorMiddleName
        {
            get
            {
                return _PayorMiddleName;
            }
            set
            {
                this.ReportPropertyChanging("PayorMiddleName");
                _PayorMiddleName = StructuralObject.SetValidValue(value, true, "PayorMiddleName");
                this.ReportPropertyChanged("PayorMiddleName");
            }
        }
        private string _PayorMiddleName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OperatorFirstName
        {
            get
            {
                return _OperatorFirstName;
            }
            set
            {
                this.ReportPropertyChanging("OperatorFirstName");
                _OperatorFirstName = StructuralObject.SetValidValue(value, true, "OperatorFirstName");
                this.ReportPropertyChanged("OperatorFirstName");
            }
        }
        private string _OperatorFirstName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OperatorMiddleName
        {
            get
            {
                return _OperatorMiddleName;
            }
            set
            {
                this.ReportPropertyChanging("OperatorMiddleName");
                _OperatorMiddleName = StructuralObject.SetValidValue(value, true, "OperatorMiddleName");
                this.ReportPropertyChanged("OperatorMiddleName");
            }
        }
        private string _OperatorMiddleName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string OperatorLastName
        {
            get
            {
                return _OperatorLastName;
            }
            set
            {
                this.ReportPropertyChanging("OperatorLastName");
                _OperatorLastName = StructuralObject.SetValidValue(value, true, "OperatorLastName");
                this.ReportPropertyChanged("OperatorLastName");
            }
        }
        private string _OperatorLastName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                this.ReportPropertyChanging("LocationName");
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                this.ReportPropertyChanged("LocationName");
            }
        }
        private string _LocationName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Compor
        {
            get
            {
                return _Compor;
            }
            set
            {
                this.ReportPropertyChanging("Compor");
                _Compor = StructuralObject.SetValidValue(value, true, "Compor");
                this.ReportPropertyChanged("Compor");
            }
        }
        private string _Compor;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                this.ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                this.ReportPropertyChanged("ArrivalDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ArrivalDate;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                this.ReportPropertyChanging("DepartureDate");
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                this.ReportPropertyChanged("DepartureDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DepartureDate;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> ItemPrice
        {
            get
            {
                return _ItemPrice;
            }
            set
            {
                this.ReportPropertyChanging("ItemPrice");
                _ItemPrice = StructuralObject.SetValidValue(value, "ItemPrice");
                this.ReportPropertyChanged("ItemPrice");
            }
        }
        private global::System.Nullable<decimal> _ItemPrice;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PONumber
        {
            get
            {
                return _PONumber;
            }
            set
            {
                this.ReportPropertyChanging("PONumber");
                _PONumber = StructuralObject.SetValidValue(value, true, "PONumber");
                this.ReportPropertyChanged("PONumber");
            }
        }
        private string _PONumber;
        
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
                this.ReportPropertyChanging("AccountName");
                _AccountName = StructuralObject.SetValidValue(value, true, "AccountName");
                this.ReportPropertyChanged("AccountName");
            }
        }
        private string _AccountName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                this.ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, true, "CreatedBy");
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private string _CreatedBy;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Associate
        {
            get
            {
                return _Associate;
            }
            set
            {
                this.ReportPropertyChanging("Associate");
                _Associate = StructuralObject.SetValidValue(value, true, "Associate");
                this.ReportPropertyChanged("Associate");
            }
        }
        private string _Associate;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CurrentStatus
        {
            get
            {
                return _CurrentStatus;
            }
            set
            {
                this.ReportPropertyChanging("CurrentStatus");
                _CurrentStatus = StructuralObject.SetValidValue(value, true, "CurrentStatus");
                this.ReportPropertyChanged("CurrentStatus");
            }
        }
        private string _CurrentStatus;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _CreatedDate;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                this.ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                this.ReportPropertyChanged("OrderID");
            }
        }
        private global::System.Nullable<long> _OrderID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> OrderItemID
        {
            get
            {
                return _OrderItemID;
            }
            set
            {
                this.ReportPropertyChanging("OrderItemID");
                _OrderItemID = StructuralObject.SetValidValue(value, "OrderItemID");
                this.ReportPropertyChanged("OrderItemID");
            }
        }
        private global::System.Nullable<long> _OrderItemID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> OrderSet
        {
            get
            {
                return _OrderSet;
            }
            set
            {
                this.ReportPropertyChanging("OrderSet");
                _OrderSet = StructuralObject.SetValidValue(value, "OrderSet");
                this.ReportPropertyChanged("OrderSet");
            }
        }
        private global::System.Nullable<int> _OrderSet;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsOnlineOrdered
        {
            get
            {
                return _IsOnlineOrdered;
            }
            set
            {
                this.ReportPropertyChanging("IsOnlineOrdered");
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                this.ReportPropertyChanged("IsOnlineOrdered");
            }
        }
        private bool _IsOnlineOrdered;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> DeliveryFee
        {
            get
            {
                return _DeliveryFee;
            }
            set
            {
                this.ReportPropertyChanging("DeliveryFee");
                _DeliveryFee = StructuralObject.SetValidValue(value, "DeliveryFee");
                this.ReportPropertyChanged("DeliveryFee");
            }
        }
        private global::System.Nullable<decimal> _DeliveryFee;

        #endregion
    
    }
}
