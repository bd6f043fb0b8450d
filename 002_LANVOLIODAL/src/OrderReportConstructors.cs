/*
 * Defines three Entity Framework complex types whose instances each hold one report row: a
 * customer list, a customer list with four extra columns, and an order history detail line. Every
 * setter runs the same three steps. It calls ReportPropertyChanging, then stores the value through
 * StructuralObject.SetValidValue, then calls ReportPropertyChanged, so an owning entity's change
 * tracker and any PropertyChanging or PropertyChanged listeners see each write in order. Each
 * class is marked for both data contract and binary serialization. Only the order history type has
 * non-nullable columns, and its static factory sets all four of them in one call.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    /// <summary>
    /// Maps this row to the CustomerListReport complex type in the LANVOLIOModel conceptual model. The
    /// namespace and name must match the model exactly, or Entity Framework cannot materialize
    /// query results into this class.
    /// </summary>
    [EdmComplexType(NamespaceName = "LANVOLIOModel", Name = "CustomerListReport")]
    [DataContract(IsReference = true)]
    [Serializable()]
    public class CustomerListReport : ComplexObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// EdmScalarProperty binds this property to a column of the same name in the LANVOLIOModel
        /// complex type. IsNullable = true here agrees with the true passed to SetValidValue below,
        /// so a database NULL arrives as a null string rather than failing materialization.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string PayorLastName
        {
            // Reading a value raises no notification and does not touch the change tracker; only
            // the setter below does.
            get
            {
                return _PayorLastName;
            }
            set
            {
                // The change must be announced before the field is overwritten, so listeners and
                // an owning entity's tracker can still see the old value; if this ordering is
                // swapped or the call is dropped, edits to the row go unrecorded.
                this.ReportPropertyChanging("PayorLastName");
                // With the nullability flag set to true, SetValidValue accepts null and hands the
                // string back unchanged; if the flag were false, a null here would throw a
                // ConstraintException instead of being stored.
                _PayorLastName = StructuralObject.SetValidValue(value, true, "PayorLastName");
                // Completes the Changing/Changed pair after the new value is in place; the name
                // passed must match the one given to ReportPropertyChanging, or the tracker sees
                // an unbalanced pair for two different members.
                this.ReportPropertyChanged("PayorLastName");
            }
        }
        /// <summary>
        /// Stays null until a value is assigned. Binary serialization under [Serializable] writes
        /// this field directly, while the data contract serializer goes through the DataMember
        /// property and so runs the setter and its notifications on deserialization.
        /// </summary>
        private string _PayorLastName;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string PayorFirstName
        {
            get
            {
                return _PayorFirstName;
            }
            set
            {
                this.ReportPropertyChanging("PayorFirstName");
                // Uses the same nullable string path as PayorLastName, so a row with a missing
                // first name keeps null rather than an empty string.
                _PayorFirstName = StructuralObject.SetValidValue(value, true, "PayorFirstName");
                this.ReportPropertyChanged("PayorFirstName");
            }
        }
        private string _PayorFirstName;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                this.ReportPropertyChanging("CompanyName");
                // Null is allowed, so rows with no company name still materialize.
                _CompanyName = StructuralObject.SetValidValue(value, true, "CompanyName");
                this.ReportPropertyChanged("CompanyName");
            }
        }
        private string _CompanyName;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string CellNumber
        {
            get
            {
                return _CellNumber;
            }
            set
            {
                this.ReportPropertyChanging("CellNumber");
                // Phone numbers are held as free-form strings; the setter applies no format or
                // length check beyond the null rule.
                _CellNumber = StructuralObject.SetValidValue(value, true, "CellNumber");
                this.ReportPropertyChanged("CellNumber");
            }
        }
        private string _CellNumber;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string HomeNumber
        {
            get
            {
                return _HomeNumber;
            }
            set
            {
                this.ReportPropertyChanging("HomeNumber");
                // Like CellNumber, stored exactly as received, and null when the column is NULL.
                _HomeNumber = StructuralObject.SetValidValue(value, true, "HomeNumber");
                this.ReportPropertyChanged("HomeNumber");
            }
        }
        private string _HomeNumber;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Street1
        {
            get
            {
                return _Street1;
            }
            set
            {
                this.ReportPropertyChanging("Street1");
                // Each address line is a separate nullable string; a blank second line can come
                // through as null, so callers that join lines should skip nulls.
                _Street1 = StructuralObject.SetValidValue(value, true, "Street1");
                this.ReportPropertyChanged("Street1");
            }
        }
        private string _Street1;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Street2
        {
            get
            {
                return _Street2;
            }
            set
            {
                this.ReportPropertyChanging("Street2");
                _Street2 = StructuralObject.SetValidValue(value, true, "Street2");
                this.ReportPropertyChanged("Street2");
            }
        }
        private string _Street2;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                // City, StateName and ZipCode are independent nullable strings; nothing here
                // requires them to be present together.
                _City = StructuralObject.SetValidValue(value, true, "City");
                this.ReportPropertyChanged("City");
            }
        }
        private string _City;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string StateName
        {
            get
            {
                return _StateName;
            }
            set
            {
                this.ReportPropertyChanging("StateName");
                _StateName = StructuralObject.SetValidValue(value, true, "StateName");
                this.ReportPropertyChanged("StateName");
            }
        }
        private string _StateName;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ZipCode
        {
            get
            {
                return _ZipCode;
            }
            set
            {
                this.ReportPropertyChanging("ZipCode");
                // The zip code is a string, not a number, so leading zeros and any non-digit
                // characters in the stored value are kept as they are.
                _ZipCode = StructuralObject.SetValidValue(value, true, "ZipCode");
                this.ReportPropertyChanged("ZipCode");
            }
        }
        private string _ZipCode;
    
        /// <summary>
        /// RewardsEnabled is typed as a nullable decimal, not a bool, so callers must read it as a
        /// number and handle null as a third case.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<decimal> RewardsEnabled
        {
            get
            {
                return _RewardsEnabled;
            }
            set
            {
                this.ReportPropertyChanging("RewardsEnabled");
                // The value-type overloads of SetValidValue take no nullability flag, so for
                // Nullable<decimal> whether null is allowed comes from the CLR type itself,
                // matching IsNullable = true on the attribute.
                _RewardsEnabled = StructuralObject.SetValidValue(value, "RewardsEnabled");
                this.ReportPropertyChanged("RewardsEnabled");
            }
        }
        private Nullable<decimal> _RewardsEnabled;
    
        /// <summary>
        /// Because the type is nullable, a NULL balance materializes as null, not 0; code that sums
        /// balances has to choose how to treat null, for example with GetValueOrDefault().
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<decimal> AccountBalance
        {
            get
            {
                return _AccountBalance;
            }
            set
            {
                this.ReportPropertyChanging("AccountBalance");
                // Same value-type path as RewardsEnabled; the setter stores the decimal with no
                // rounding or range check of its own.
                _AccountBalance = StructuralObject.SetValidValue(value, "AccountBalance");
                this.ReportPropertyChanged("AccountBalance");
            }
        }
        private Nullable<decimal> _AccountBalance;
    
        /// <summary>
        /// PayorID is nullable here and EntityKeyProperty is false, so it identifies nothing to
        /// Entity Framework; two rows with the same PayorID are two separate objects.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<long> PayorID
        {
            get
            {
                return _PayorID;
            }
            set
            {
                this.ReportPropertyChanging("PayorID");
                // Stored as long; a null from the database stays null and is not turned into 0.
                _PayorID = StructuralObject.SetValidValue(value, "PayorID");
                this.ReportPropertyChanged("PayorID");
            }
        }
        private Nullable<long> _PayorID;
    
        /// <summary>
        /// A NULL creation date yields null rather than DateTime.MinValue, so date comparisons must
        /// test HasValue first.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<System.DateTime> CreationDate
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
        private Nullable<System.DateTime> _CreationDate;
    
        /// <summary>
        /// IsEmailCustomer has three states: true, false, and null when the column had no value;
        /// treating null as false is a caller's choice, not something this setter does.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsEmailCustomer
        {
            get
            {
                return _IsEmailCustomer;
            }
            set
            {
                this.ReportPropertyChanging("IsEmailCustomer");
                _IsEmailCustomer = StructuralObject.SetValidValue(value, "IsEmailCustomer");
                this.ReportPropertyChanged("IsEmailCustomer");
            }
        }
        private Nullable<bool> _IsEmailCustomer;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                this.ReportPropertyChanging("EmailAddress");
                // EmailAddress is stored unvalidated; the setter checks only the null rule, not
                // the address format.
                _EmailAddress = StructuralObject.SetValidValue(value, true, "EmailAddress");
                this.ReportPropertyChanged("EmailAddress");
            }
        }
        private string _EmailAddress;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipStreet1
        {
            get
            {
                return _ShipStreet1;
            }
            set
            {
                this.ReportPropertyChanging("ShipStreet1");
                // The shipping address carries only two street lines; this type has no separate
                // shipping city, state or zip properties.
                _ShipStreet1 = StructuralObject.SetValidValue(value, true, "ShipStreet1");
                this.ReportPropertyChanged("ShipStreet1");
            }
        }
        private string _ShipStreet1;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipStreet2
        {
            get
            {
                return _ShipStreet2;
            }
            set
            {
                this.ReportPropertyChanging("ShipStreet2");
                // Follows the same nullable string path as ShipStreet1, so an absent second line
                // is null.
                _ShipStreet2 = StructuralObject.SetValidValue(value, true, "ShipStreet2");
                this.ReportPropertyChanged("ShipStreet2");
            }
        }
        private string _ShipStreet2;
    
        #endregion
    }

    /// <summary>
    /// Binds to a different complex type name, CustomerListReportByUser, so it cannot be used in
    /// place of CustomerListReport even though it repeats all eighteen of that class's properties.
    /// It then adds AssociatedCompany, CountryName, ShipCountryName and PayorMiddleName. Any new
    /// property must also exist under the same name in the model's complex type.
    /// </summary>
    [EdmComplexType(NamespaceName = "LANVOLIOModel", Name = "CustomerListReportByUser")]
    [DataContract(IsReference = true)]
    [Serializable()]
    public class CustomerListReportByUser : ComplexObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Same mapping and null rules as the matching property on CustomerListReport; a change to
        /// one class is not carried over to the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string PayorLastName
        {
            get
            {
                return _PayorLastName;
            }
            set
            {
                // The Changing call precedes the assignment for the same reason as in
                // CustomerListReport: observers and the owning tracker need the old value
                // available.
                this.ReportPropertyChanging("PayorLastName");
                _PayorLastName = StructuralObject.SetValidValue(value, true, "PayorLastName");
                this.ReportPropertyChanged("PayorLastName");
            }
        }
        private string _PayorLastName;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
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
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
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
        private string _CompanyName;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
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
        private string _CellNumber;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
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
        private string _HomeNumber;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Street1
        {
            get
            {
                return _Street1;
            }
            set
            {
                this.ReportPropertyChanging("Street1");
                _Street1 = StructuralObject.SetValidValue(value, true, "Street1");
                this.ReportPropertyChanged("Street1");
            }
        }
        private string _Street1;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Street2
        {
            get
            {
                return _Street2;
            }
            set
            {
                this.ReportPropertyChanging("Street2");
                _Street2 = StructuralObject.SetValidValue(value, true, "Street2");
                this.ReportPropertyChanged("Street2");
            }
        }
        private string _Street2;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true, "City");
                this.ReportPropertyChanged("City");
            }
        }
        private string _City;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string StateName
        {
            get
            {
                return _StateName;
            }
            set
            {
                this.ReportPropertyChanging("StateName");
                _StateName = StructuralObject.SetValidValue(value, true, "StateName");
                this.ReportPropertyChanged("StateName");
            }
        }
        private string _StateName;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ZipCode
        {
            get
            {
                return _ZipCode;
            }
            set
            {
                this.ReportPropertyChanging("ZipCode");
                _ZipCode = StructuralObject.SetValidValue(value, true, "ZipCode");
                this.ReportPropertyChanged("ZipCode");
            }
        }
        private string _ZipCode;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<decimal> RewardsEnabled
        {
            get
            {
                return _RewardsEnabled;
            }
            set
            {
                this.ReportPropertyChanging("RewardsEnabled");
                // Same nullable decimal handling as in CustomerListReport; a NULL column gives
                // null, not zero.
                _RewardsEnabled = StructuralObject.SetValidValue(value, "RewardsEnabled");
                this.ReportPropertyChanged("RewardsEnabled");
            }
        }
        private Nullable<decimal> _RewardsEnabled;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<decimal> AccountBalance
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
        private Nullable<decimal> _AccountBalance;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<long> PayorID
        {
            get
            {
                return _PayorID;
            }
            set
            {
                this.ReportPropertyChanging("PayorID");
                // A null PayorID is kept as null; it is not a key for this object.
                _PayorID = StructuralObject.SetValidValue(value, "PayorID");
                this.ReportPropertyChanged("PayorID");
            }
        }
        private Nullable<long> _PayorID;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<System.DateTime> CreationDate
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
        private Nullable<System.DateTime> _CreationDate;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsEmailCustomer
        {
            get
            {
                return _IsEmailCustomer;
            }
            set
            {
                this.ReportPropertyChanging("IsEmailCustomer");
                // Keeps the three-state nullable bool from the base list report, so null still
                // differs from false.
                _IsEmailCustomer = StructuralObject.SetValidValue(value, "IsEmailCustomer");
                this.ReportPropertyChanged("IsEmailCustomer");
            }
        }
        private Nullable<bool> _IsEmailCustomer;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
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
        private string _EmailAddress;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipStreet1
        {
            get
            {
                return _ShipStreet1;
            }
            set
            {
                this.ReportPropertyChanging("ShipStreet1");
                _ShipStreet1 = StructuralObject.SetValidValue(value, true, "ShipStreet1");
                this.ReportPropertyChanged("ShipStreet1");
            }
        }
        private string _ShipStreet1;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipStreet2
        {
            get
            {
                return _ShipStreet2;
            }
            set
            {
                this.ReportPropertyChanging("ShipStreet2");
                _ShipStreet2 = StructuralObject.SetValidValue(value, true, "ShipStreet2");
                this.ReportPropertyChanged("ShipStreet2");
            }
        }
        private string _ShipStreet2;
    
        /// <summary>
        /// First of the four properties found only on this type; it is a nullable string like the
        /// others.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string AssociatedCompany
        {
            get
            {
                return _AssociatedCompany;
            }
            set
            {
                this.ReportPropertyChanging("AssociatedCompany");
                // A null company association is allowed and stored as null.
                _AssociatedCompany = StructuralObject.SetValidValue(value, true, "AssociatedCompany");
                this.ReportPropertyChanged("AssociatedCompany");
            }
        }
        private string _AssociatedCompany;
    
        /// <summary>
        /// CountryName exists only on this type; rows from CustomerListReport carry no country.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string CountryName
        {
            get
            {
                return _CountryName;
            }
            set
            {
                this.ReportPropertyChanging("CountryName");
                _CountryName = StructuralObject.SetValidValue(value, true, "CountryName");
                this.ReportPropertyChanged("CountryName");
            }
        }
        private string _CountryName;
    
        /// <summary>
        /// ShipCountryName pairs with ShipStreet1 and ShipStreet2, but, as on the base report,
        /// there is no separate shipping city or state property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipCountryName
        {
            get
            {
                return _ShipCountryName;
            }
            set
            {
                this.ReportPropertyChanging("ShipCountryName");
                _ShipCountryName = StructuralObject.SetValidValue(value, true, "ShipCountryName");
                this.ReportPropertyChanged("ShipCountryName");
            }
        }
        private string _ShipCountryName;
    
        /// <summary>
        /// The middle name sits at the end of the class rather than beside the first and last
        /// names; it follows the same nullable string rules.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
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

        #endregion

    }

    /// <summary>
    /// Mixes four non-nullable columns (OrderID, IsCompanyOrder, CreatedDate, IsOnlineOrdered) with
    /// nullable ones, and offers a factory that sets exactly those four. Unlike the two customer
    /// list types, an instance built with new and never assigned holds 0, false and
    /// DateTime.MinValue in those fields rather than null.
    /// </summary>
    [EdmComplexType(NamespaceName = "LANVOLIOModel", Name = "CustomerOrderHistoryReportDetail")]
    [DataContract(IsReference = true)]
    [Serializable()]
    public class CustomerOrderHistoryReportDetail : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CustomerOrderHistoryReportDetail object.
        /// </summary>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="isCompanyOrder">Initial value of the IsCompanyOrder property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="isOnlineOrdered">Initial value of the IsOnlineOrdered property.</param>
        public static CustomerOrderHistoryReportDetail CreateCustomerOrderHistoryReportDetail(global::System.Int32 orderID, global::System.Boolean isCompanyOrder, global::System.DateTime createdDate, global::System.Boolean isOnlineOrdered)
        {
            // Each assignment below goes through the property setter, so every one raises its own
            // Changing and Changed pair. For example, CreateCustomerOrderHistoryReportDetail(42,
            // false, someDate, true) gives OrderID 42, IsCompanyOrder false, CreatedDate someDate
            // and IsOnlineOrdered true, and leaves every string and nullable date null.
            CustomerOrderHistoryReportDetail customerOrderHistoryReportDetail = new CustomerOrderHistoryReportDetail();
            customerOrderHistoryReportDetail.OrderID = orderID;
            customerOrderHistoryReportDetail.IsCompanyOrder = isCompanyOrder;
            customerOrderHistoryReportDetail.CreatedDate = createdDate;
            customerOrderHistoryReportDetail.IsOnlineOrdered = isOnlineOrdered;
            // The factory sets only the non-nullable columns; callers fill CustomerName,
            // OperatorName, the dates and the other nullable properties afterward, or leave them
            // null.
            return customerOrderHistoryReportDetail;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// IsNullable = false matches the plain int, so a database NULL in this column cannot be
        /// represented and materialization would fail rather than yield 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public int OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                this.ReportPropertyChanging("OrderID");
                // For a plain int this overload returns the value as given; a value of 0 is
                // accepted like any other.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                this.ReportPropertyChanged("OrderID");
            }
        }
        /// <summary>
        /// Defaults to 0 when the object is built with new rather than through the factory or
        /// materialization.
        /// </summary>
        private int _OrderID;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                this.ReportPropertyChanging("CustomerName");
                // CustomerName is one nullable string, not split into first and last names as on
                // the customer list types.
                _CustomerName = StructuralObject.SetValidValue(value, true, "CustomerName");
                this.ReportPropertyChanged("CustomerName");
            }
        }
        private string _CustomerName;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                this.ReportPropertyChanging("OperatorName");
                // OperatorName may be null, so display code should not assume an operator is
                // present.
                _OperatorName = StructuralObject.SetValidValue(value, true, "OperatorName");
                this.ReportPropertyChanged("OperatorName");
            }
        }
        private string _OperatorName;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string AccessoryTypeName
        {
            get
            {
                return _AccessoryTypeName;
            }
            set
            {
                this.ReportPropertyChanging("AccessoryTypeName");
                _AccessoryTypeName = StructuralObject.SetValidValue(value, true, "AccessoryTypeName");
                this.ReportPropertyChanged("AccessoryTypeName");
            }
        }
        private string _AccessoryTypeName;
    
        /// <summary>
        /// ArrivalDate and DepartureDate are each nullable, and the setters never compare them, so
        /// a row may have either, both or neither, in any order.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<System.DateTime> ArrivalDate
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
        private Nullable<System.DateTime> _ArrivalDate;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<System.DateTime> DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                this.ReportPropertyChanging("DepartureDate");
                // Stored without reference to ArrivalDate; any check that departure follows
                // arrival has to happen in the caller.
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                this.ReportPropertyChanged("DepartureDate");
            }
        }
        private Nullable<System.DateTime> _DepartureDate;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                this.ReportPropertyChanging("LocationName");
                // LocationName is a free nullable string with no link here to any location entity.
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                this.ReportPropertyChanged("LocationName");
            }
        }
        private string _LocationName;
    
        /// <summary>
        /// A non-nullable bool; a row built with new and never assigned reads false here, and that
        /// cannot be told apart from a stored false.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public bool IsCompanyOrder
        {
            get
            {
                return _IsCompanyOrder;
            }
            set
            {
                this.ReportPropertyChanging("IsCompanyOrder");
                _IsCompanyOrder = StructuralObject.SetValidValue(value, "IsCompanyOrder");
                this.ReportPropertyChanged("IsCompanyOrder");
            }
        }
        private bool _IsCompanyOrder;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string OrderStatus
        {
            get
            {
                return _OrderStatus;
            }
            set
            {
                this.ReportPropertyChanging("OrderStatus");
                // OrderStatus is kept as text, not as an enum, so comparisons must match the exact
                // stored strings.
                _OrderStatus = StructuralObject.SetValidValue(value, true, "OrderStatus");
                this.ReportPropertyChanged("OrderStatus");
            }
        }
        private string _OrderStatus;
    
        /// <summary>
        /// Non-nullable, unlike ArrivalDate and DepartureDate; if the object is built without the
        /// factory it keeps DateTime.MinValue until assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                this.ReportPropertyChanging("CreatedDate");
                // The DateTime overload applies no range check of its own, so whatever value is
                // given, including DateTime.MinValue, is stored.
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue; code that checks for an unset creation date should
        /// compare against that value, because this field can never be null.
        /// </summary>
        private System.DateTime _CreatedDate;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string DeviceTypeName
        {
            get
            {
                return _DeviceTypeName;
            }
            set
            {
                this.ReportPropertyChanging("DeviceTypeName");
                // DeviceTypeName is a nullable string; rows with no device give null.
                _DeviceTypeName = StructuralObject.SetValidValue(value, true, "DeviceTypeName");
                this.ReportPropertyChanged("DeviceTypeName");
            }
        }
        private string _DeviceTypeName;
    
        /// <summary>
        /// Non-nullable like IsCompanyOrder, and one of the four values the factory requires.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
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
        /// <summary>
        /// Defaults to false when not assigned; through the factory it always holds the value
        /// passed in.
        /// </summary>
        private bool _IsOnlineOrdered;

        #endregion


    }
}
