/*
 * Defines an Entity Framework complex type that holds one row of order detail columns: customer
 * name, contact and address fields, order state and totals, and operator, location and payor
 * fields. The static factory builds an instance by assigning each non-nullable column through its
 * public setter and leaves the nullable columns at their defaults. Every setter runs the same five
 * steps: a partial changing hook, a ComplexObject change-start report, validation and storage
 * through StructuralObject.SetValidValue, a change-end report, and a partial changed hook. Each
 * property has its own private backing field, and no setter reads or depends on any other
 * property, so properties can be assigned in any order.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
namespace LANVOLIO.DAL
{
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetOrderDetailsByOrderId_Result")]
    public partial class GetOrderDetailsByOrderId_Result : ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetOrderDetailsByOrderId_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="firstName">Initial value of the FirstName property.</param>
        /// <param name="lastName">Initial value of the LastName property.</param>
        /// <param name="isSendEmail">Initial value of the IsSendEmail property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        /// <param name="isCompleted">Initial value of the IsCompleted property.</param>
        /// <param name="rewardTurn">Initial value of the RewardTurn property.</param>
        /// <param name="rewardsPoint">Initial value of the RewardsPoint property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        /// <param name="paymentMethodID">Initial value of the PaymentMethodID property.</param>
        /// <param name="creditTotal">Initial value of the CreditTotal property.</param>
        /// <param name="orderId">Initial value of the OrderId property.</param>
        /// <param name="deviceName">Initial value of the DeviceName property.</param>
        /// <param name="cashTotal">Initial value of the CashTotal property.</param>
        /// <param name="equipmentOrderID">Initial value of the EquipmentOrderID property.</param>
        /// <param name="operatorID">Initial value of the OperatorID property.</param>
        /// <param name="isCreditBilled">Initial value of the IsCreditBilled property.</param>
        /// <param name="operatorName">Initial value of the OperatorName property.</param>
        /// <param name="locationName">Initial value of the LocationName property.</param>
        /// <param name="payorName">Initial value of the PayorName property.</param>
        /// <param name="rewardsPoint1">Initial value of the RewardsPoint1 property.</param>
        /// <param name="customerId1">Initial value of the CustomerId1 property.</param>
        public static GetOrderDetailsByOrderId_Result CreateGetOrderDetailsByOrderId_Result(global::System.Int64 id, global::System.String firstName, global::System.String lastName, global::System.Boolean isSendEmail, global::System.DateTime createdDate, global::System.DateTime updatedDate, global::System.Boolean isCompleted, global::System.Boolean rewardTurn, global::System.Decimal rewardsPoint, global::System.Boolean isDeleted, global::System.Int32 paymentMethodID, global::System.Decimal creditTotal, global::System.Int64 orderId, global::System.String deviceName, global::System.Decimal cashTotal, global::System.Int64 equipmentOrderID, global::System.Int64 operatorID, global::System.Boolean isCreditBilled, global::System.String operatorName, global::System.String locationName, global::System.String payorName, global::System.Decimal rewardsPoint1, global::System.Int64 customerId1)
        {
            // Creates the object with the implicit parameterless constructor and then assigns
            // through the public setters rather than the backing fields, so each assignment raises
            // the same change reports and partial hooks as a later edit would. The parameters are
            // exactly the 23 properties marked IsNullable=false. Nullable columns such as
            // MiddleName, DOB, CustomerID or PickupLocationID are not parameters and stay null
            // until a caller sets them.
            GetOrderDetailsByOrderId_Result getOrderDetailsByOrderId_Result = new GetOrderDetailsByOrderId_Result();
            // ID is a value type, so its setter has nothing to reject. Each of these assignments
            // still passes through OnIDChanging, ReportPropertyChanging and the matching changed
            // calls, in parameter order.
            getOrderDetailsByOrderId_Result.ID = id;
            getOrderDetailsByOrderId_Result.FirstName = firstName;
            getOrderDetailsByOrderId_Result.LastName = lastName;
            getOrderDetailsByOrderId_Result.IsSendEmail = isSendEmail;
            getOrderDetailsByOrderId_Result.CreatedDate = createdDate;
            getOrderDetailsByOrderId_Result.UpdatedDate = updatedDate;
            getOrderDetailsByOrderId_Result.IsCompleted = isCompleted;
            getOrderDetailsByOrderId_Result.RewardTurn = rewardTurn;
            getOrderDetailsByOrderId_Result.RewardsPoint = rewardsPoint;
            getOrderDetailsByOrderId_Result.IsDeleted = isDeleted;
            getOrderDetailsByOrderId_Result.PaymentMethodID = paymentMethodID;
            getOrderDetailsByOrderId_Result.CreditTotal = creditTotal;
            getOrderDetailsByOrderId_Result.OrderId = orderId;
            // DeviceName is the fourth non-nullable string assigned here, after FirstName and
            // LastName; OperatorName, LocationName and PayorName follow. A null for any of them
            // stops the factory at that point with the same exception described for FirstName.
            getOrderDetailsByOrderId_Result.DeviceName = deviceName;
            getOrderDetailsByOrderId_Result.CashTotal = cashTotal;
            getOrderDetailsByOrderId_Result.EquipmentOrderID = equipmentOrderID;
            getOrderDetailsByOrderId_Result.OperatorID = operatorID;
            getOrderDetailsByOrderId_Result.IsCreditBilled = isCreditBilled;
            getOrderDetailsByOrderId_Result.OperatorName = operatorName;
            getOrderDetailsByOrderId_Result.LocationName = locationName;
            getOrderDetailsByOrderId_Result.PayorName = payorName;
            // RewardsPoint1 and CustomerId1 are separate columns from RewardsPoint and CustomerID,
            // with their own fields and hooks. Setting one never changes the other. Note that
            // CustomerId1 is a non-nullable Int64, while CustomerID is a nullable Int64 that the
            // factory leaves null.
            getOrderDetailsByOrderId_Result.RewardsPoint1 = rewardsPoint1;
            getOrderDetailsByOrderId_Result.CustomerId1 = customerId1;
            // This method does not attach the returned instance to any context or parent entity.
            // The caller owns it and decides whether to attach it to a context or parent entity.
            return getOrderDetailsByOrderId_Result;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=false marks this as an ordinary scalar rather than part of a key,
        /// which matches a complex type, since complex types carry no identity of their own.
        /// IsNullable=false must agree with the non-nullable Int64 declared below; changing one
        /// without the other would make the model and the CLR type disagree.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ID
        {
            // Getters return the backing field directly and raise no notifications. Reading a
            // property never triggers the partial hooks or change tracking.
            get
            {
                return _ID;
            }
            set
            {
                // The changing hook runs first and receives the incoming value while _ID still
                // holds the old one. A hook implemented in another part of this partial class can
                // inspect or throw to stop the change before any report is raised. With no
                // implementation, a partial void method call does nothing.
                OnIDChanging(value);
                // The change-start report comes before the field is written so listeners see the
                // old value. The string must equal the property name exactly, because it is the
                // member name that listeners and the tracker receive; renaming the property
                // without this literal would report a change to a name that does not exist.
                ReportPropertyChanging("ID");
                // For a non-nullable value type such as Int64, SetValidValue has nothing to check
                // and passes the value through. If a later change made this column nullable, the
                // Nullable overload would be picked instead.
                _ID = StructuralObject.SetValidValue(value, "ID");
                // The change-end report runs only after the field holds the new value. If
                // SetValidValue on the line above throws, this line is skipped, so listeners see a
                // change start with no matching change end.
                ReportPropertyChanged("ID");
                // The changed hook runs last, after listeners have been told the value changed.
                // Code placed in it sees the stored value, not the incoming argument.
                OnIDChanged();
            }
        }
        /// <summary>
        /// The backing field is the only storage for ID. It starts at 0 when an object is built
        /// with the implicit constructor rather than the factory. No other member reads it except
        /// the getter and setter above.
        /// </summary>
        private global::System.Int64 _ID;
        /// <summary>
        /// These two declarations have no body here. Another file of this partial class may
        /// implement either one to hook into the setter; if none does, the calls in the setter do
        /// nothing. Each property below repeats this pair with its own name.
        /// </summary>
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// This is the first string column and is non-nullable. Unlike ID, a string can be null at
        /// runtime, so the nullability rule for this property is enforced inside the setter rather
        /// than by the type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                OnFirstNameChanging(value);
                ReportPropertyChanging("FirstName");
                // The false argument tells SetValidValue this column is not nullable, so a null
                // value throws instead of being stored. Empty strings are still accepted. The same
                // rule holds for LastName, DeviceName, OperatorName, LocationName and PayorName,
                // the other strings passed false.
                _FirstName = StructuralObject.SetValidValue(value, false, "FirstName");
                ReportPropertyChanged("FirstName");
                OnFirstNameChanged();
            }
        }
        private global::System.String _FirstName;
        partial void OnFirstNameChanging(global::System.String value);
        partial void OnFirstNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                OnLastNameChanging(value);
                ReportPropertyChanging("LastName");
                // LastName follows the same non-nullable rule as FirstName. On a null value the
                // changing hook and change-start report have already run before the exception, so
                // a hook that logs attempted changes will also see rejected ones.
                _LastName = StructuralObject.SetValidValue(value, false, "LastName");
                ReportPropertyChanged("LastName");
                OnLastNameChanged();
            }
        }
        private global::System.String _LastName;
        partial void OnLastNameChanging(global::System.String value);
        partial void OnLastNameChanged();
    
        /// <summary>
        /// MiddleName is the first nullable string column. Its attribute says IsNullable=true, and
        /// the setter passes true to match. It is not a factory parameter, so it stays null unless
        /// assigned separately.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                OnMiddleNameChanging(value);
                ReportPropertyChanging("MiddleName");
                // Passing true lets SetValidValue accept null and store it unchanged. Every string
                // column marked IsNullable=true in this class passes true here, and every one
                // marked false passes false. Keep the two in step when editing a column.
                _MiddleName = StructuralObject.SetValidValue(value, true, "MiddleName");
                ReportPropertyChanged("MiddleName");
                OnMiddleNameChanged();
            }
        }
        private global::System.String _MiddleName;
        partial void OnMiddleNameChanging(global::System.String value);
        partial void OnMiddleNameChanged();
    
        /// <summary>
        /// DOB is a Nullable DateTime, so a missing value is represented as null rather than a
        /// sentinel date. Because it is nullable, the factory does not take it as a parameter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DOB
        {
            get
            {
                return _DOB;
            }
            set
            {
                OnDOBChanging(value);
                ReportPropertyChanging("DOB");
                // The Nullable overload of SetValidValue takes only the value and the name; null
                // is accepted and stored as-is. The same call shape is used for ExpiryDate,
                // BillStateID, ShipStateID, CreatedBy, UpdatedBy, IsGivenBounceBack,
                // PickupLocationID, CustomerID, CapturePaymentTransactionDate and IsCompanyOrder.
                _DOB = StructuralObject.SetValidValue(value, "DOB");
                ReportPropertyChanged("DOB");
                OnDOBChanged();
            }
        }
        /// <summary>
        /// The field starts as null, which is also what the getter returns for an instance made by
        /// the factory, since DOB is not one of its parameters.
        /// </summary>
        private Nullable<global::System.DateTime> _DOB;
        partial void OnDOBChanging(Nullable<global::System.DateTime> value);
        partial void OnDOBChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LicenceNo
        {
            get
            {
                return _LicenceNo;
            }
            set
            {
                OnLicenceNoChanging(value);
                ReportPropertyChanging("LicenceNo");
                _LicenceNo = StructuralObject.SetValidValue(value, true, "LicenceNo");
                ReportPropertyChanged("LicenceNo");
                OnLicenceNoChanged();
            }
        }
        private global::System.String _LicenceNo;
        partial void OnLicenceNoChanging(global::System.String value);
        partial void OnLicenceNoChanged();
    
        /// <summary>
        /// ExpiryDate repeats the nullable DateTime pattern of DOB. Neither property refers to the
        /// other, and this type does not check that one date falls before or after another.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ExpiryDate
        {
            get
            {
                return _ExpiryDate;
            }
            set
            {
                OnExpiryDateChanging(value);
                ReportPropertyChanging("ExpiryDate");
                _ExpiryDate = StructuralObject.SetValidValue(value, "ExpiryDate");
                ReportPropertyChanged("ExpiryDate");
                OnExpiryDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ExpiryDate;
        partial void OnExpiryDateChanging(Nullable<global::System.DateTime> value);
        partial void OnExpiryDateChanged();
    
        /// <summary>
        /// CellNumber is stored as a nullable string, so any formatting or digit checks have to
        /// live elsewhere, for example in an OnCellNumberChanging implementation. This setter
        /// itself accepts any string, including null or empty.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CellNumber
        {
            get
            {
                return _CellNumber;
            }
            set
            {
                OnCellNumberChanging(value);
                ReportPropertyChanging("CellNumber");
                _CellNumber = StructuralObject.SetValidValue(value, true, "CellNumber");
                ReportPropertyChanged("CellNumber");
                OnCellNumberChanged();
            }
        }
        private global::System.String _CellNumber;
        partial void OnCellNumberChanging(global::System.String value);
        partial void OnCellNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HomeNumber
        {
            get
            {
                return _HomeNumber;
            }
            set
            {
                OnHomeNumberChanging(value);
                ReportPropertyChanging("HomeNumber");
                _HomeNumber = StructuralObject.SetValidValue(value, true, "HomeNumber");
                ReportPropertyChanged("HomeNumber");
                OnHomeNumberChanged();
            }
        }
        private global::System.String _HomeNumber;
        partial void OnHomeNumberChanging(global::System.String value);
        partial void OnHomeNumberChanged();
    
        /// <summary>
        /// EmailAddress is nullable while IsSendEmail below is a required Boolean. Nothing here
        /// ties them together: IsSendEmail can be true while EmailAddress is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
            set
            {
                OnEmailAddressChanging(value);
                ReportPropertyChanging("EmailAddress");
                _EmailAddress = StructuralObject.SetValidValue(value, true, "EmailAddress");
                ReportPropertyChanged("EmailAddress");
                OnEmailAddressChanged();
            }
        }
        private global::System.String _EmailAddress;
        partial void OnEmailAddressChanging(global::System.String value);
        partial void OnEmailAddressChanged();
    
        /// <summary>
        /// A non-nullable Boolean defaults to false in the backing field. It is one of the values
        /// the factory requires, so an instance built there always holds the caller's explicit
        /// choice.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsSendEmail
        {
            get
            {
                return _IsSendEmail;
            }
            set
            {
                OnIsSendEmailChanging(value);
                ReportPropertyChanging("IsSendEmail");
                _IsSendEmail = StructuralObject.SetValidValue(value, "IsSendEmail");
                ReportPropertyChanged("IsSendEmail");
                OnIsSendEmailChanged();
            }
        }
        private global::System.Boolean _IsSendEmail;
        partial void OnIsSendEmailChanging(global::System.Boolean value);
        partial void OnIsSendEmailChanged();
    
        /// <summary>
        /// The billing address is spread over BillAddress1, BillAddress2, BillCity, BillStateID,
        /// OtherBillCountry, OtherBillState and BillZip. Each is nullable and set independently, so
        /// a partially filled address is a valid state for this object.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillAddress1
        {
            get
            {
                return _BillAddress1;
            }
            set
            {
                OnBillAddress1Changing(value);
                ReportPropertyChanging("BillAddress1");
                _BillAddress1 = StructuralObject.SetValidValue(value, true, "BillAddress1");
                ReportPropertyChanged("BillAddress1");
                OnBillAddress1Changed();
            }
        }
        private global::System.String _BillAddress1;
        partial void OnBillAddress1Changing(global::System.String value);
        partial void OnBillAddress1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillAddress2
        {
            get
            {
                return _BillAddress2;
            }
            set
            {
                OnBillAddress2Changing(value);
                ReportPropertyChanging("BillAddress2");
                _BillAddress2 = StructuralObject.SetValidValue(value, true, "BillAddress2");
                ReportPropertyChanged("BillAddress2");
                OnBillAddress2Changed();
            }
        }
        private global::System.String _BillAddress2;
        partial void OnBillAddress2Changing(global::System.String value);
        partial void OnBillAddress2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillCity
        {
            get
            {
                return _BillCity;
            }
            set
            {
                OnBillCityChanging(value);
                ReportPropertyChanging("BillCity");
                _BillCity = StructuralObject.SetValidValue(value, true, "BillCity");
                ReportPropertyChanged("BillCity");
                OnBillCityChanged();
            }
        }
        private global::System.String _BillCity;
        partial void OnBillCityChanging(global::System.String value);
        partial void OnBillCityChanged();
    
        /// <summary>
        /// BillStateID is a nullable Int32, while OtherBillState right below is a nullable string.
        /// The setters do not check that only one of them is filled, so both may hold values at
        /// once.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BillStateID
        {
            get
            {
                return _BillStateID;
            }
            set
            {
                OnBillStateIDChanging(value);
                ReportPropertyChanging("BillStateID");
                _BillStateID = StructuralObject.SetValidValue(value, "BillStateID");
                ReportPropertyChanged("BillStateID");
                OnBillStateIDChanged();
            }
        }
        private Nullable<global::System.Int32> _BillStateID;
        partial void OnBillStateIDChanging(Nullable<global::System.Int32> value);
        partial void OnBillStateIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherBillCountry
        {
            get
            {
                return _OtherBillCountry;
            }
            set
            {
                OnOtherBillCountryChanging(value);
                ReportPropertyChanging("OtherBillCountry");
                _OtherBillCountry = StructuralObject.SetValidValue(value, true, "OtherBillCountry");
                ReportPropertyChanged("OtherBillCountry");
                OnOtherBillCountryChanged();
            }
        }
        private global::System.String _OtherBillCountry;
        partial void OnOtherBillCountryChanging(global::System.String value);
        partial void OnOtherBillCountryChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherBillState
        {
            get
            {
                return _OtherBillState;
            }
            set
            {
                OnOtherBillStateChanging(value);
                ReportPropertyChanging("OtherBillState");
                _OtherBillState = StructuralObject.SetValidValue(value, true, "OtherBillState");
                ReportPropertyChanged("OtherBillState");
                OnOtherBillStateChanged();
            }
        }
        private global::System.String _OtherBillState;
        partial void OnOtherBillStateChanging(global::System.String value);
        partial void OnOtherBillStateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BillZip
        {
            get
            {
                return _BillZip;
            }
            set
            {
                OnBillZipChanging(value);
                ReportPropertyChanging("BillZip");
                _BillZip = StructuralObject.SetValidValue(value, true, "BillZip");
                ReportPropertyChanged("BillZip");
                OnBillZipChanged();
            }
        }
        private global::System.String _BillZip;
        partial void OnBillZipChanging(global::System.String value);
        partial void OnBillZipChanged();
    
        /// <summary>
        /// The shipping block mirrors the billing block field for field, from ShipAddress1 through
        /// ShipZip. The shipping setters do not copy or read any billing value; the two sets of
        /// fields are kept fully apart.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        partial void OnShipAddress1Changing(global::System.String value);
        partial void OnShipAddress1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        partial void OnShipAddress2Changing(global::System.String value);
        partial void OnShipAddress2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShipCity
        {
            get
            {
                return _ShipCity;
            }
            set
            {
                OnShipCityChanging(value);
                ReportPropertyChanging("ShipCity");
                _ShipCity = StructuralObject.SetValidValue(value, true, "ShipCity");
                ReportPropertyChanged("ShipCity");
                OnShipCityChanged();
            }
        }
        private global::System.String _ShipCity;
        partial void OnShipCityChanging(global::System.String value);
        partial void OnShipCityChanged();
    
        /// <summary>
        /// ShipStateID uses the same nullable Int32 pattern as BillStateID; null means no value was
        /// loaded or set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ShipStateID
        {
            get
            {
                return _ShipStateID;
            }
            set
            {
                OnShipStateIDChanging(value);
                ReportPropertyChanging("ShipStateID");
                _ShipStateID = StructuralObject.SetValidValue(value, "ShipStateID");
                ReportPropertyChanged("ShipStateID");
                OnShipStateIDChanged();
            }
        }
        private Nullable<global::System.Int32> _ShipStateID;
        partial void OnShipStateIDChanging(Nullable<global::System.Int32> value);
        partial void OnShipStateIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherShipCountry
        {
            get
            {
                return _OtherShipCountry;
            }
            set
            {
                OnOtherShipCountryChanging(value);
                ReportPropertyChanging("OtherShipCountry");
                _OtherShipCountry = StructuralObject.SetValidValue(value, true, "OtherShipCountry");
                ReportPropertyChanged("OtherShipCountry");
                OnOtherShipCountryChanged();
            }
        }
        private global::System.String _OtherShipCountry;
        partial void OnOtherShipCountryChanging(global::System.String value);
        partial void OnOtherShipCountryChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OtherShipState
        {
            get
            {
                return _OtherShipState;
            }
            set
            {
                OnOtherShipStateChanging(value);
                ReportPropertyChanging("OtherShipState");
                _OtherShipState = StructuralObject.SetValidValue(value, true, "OtherShipState");
                ReportPropertyChanged("OtherShipState");
                OnOtherShipStateChanged();
            }
        }
        private global::System.String _OtherShipState;
        partial void OnOtherShipStateChanging(global::System.String value);
        partial void OnOtherShipStateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShipZip
        {
            get
            {
                return _ShipZip;
            }
            set
            {
                OnShipZipChanging(value);
                ReportPropertyChanging("ShipZip");
                _ShipZip = StructuralObject.SetValidValue(value, true, "ShipZip");
                ReportPropertyChanged("ShipZip");
                OnShipZipChanged();
            }
        }
        private global::System.String _ShipZip;
        partial void OnShipZipChanging(global::System.String value);
        partial void OnShipZipChanged();
    
        /// <summary>
        /// Note is a free-text nullable string with no length check in this setter. Any length
        /// limit is left to whatever storage or validation code uses this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        private global::System.String _Note;
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();
    
        /// <summary>
        /// The four Alter properties (first name, last name, cell number and home number) are
        /// nullable strings. They do not fall back to FirstName, LastName, CellNumber or HomeNumber
        /// when null; the getter simply returns null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlterFirstName
        {
            get
            {
                return _AlterFirstName;
            }
            set
            {
                OnAlterFirstNameChanging(value);
                ReportPropertyChanging("AlterFirstName");
                _AlterFirstName = StructuralObject.SetValidValue(value, true, "AlterFirstName");
                ReportPropertyChanged("AlterFirstName");
                OnAlterFirstNameChanged();
            }
        }
        private global::System.String _AlterFirstName;
        partial void OnAlterFirstNameChanging(global::System.String value);
        partial void OnAlterFirstNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlterLastName
        {
            get
            {
                return _AlterLastName;
            }
            set
            {
                OnAlterLastNameChanging(value);
                ReportPropertyChanging("AlterLastName");
                _AlterLastName = StructuralObject.SetValidValue(value, true, "AlterLastName");
                ReportPropertyChanged("AlterLastName");
                OnAlterLastNameChanged();
            }
        }
        private global::System.String _AlterLastName;
        partial void OnAlterLastNameChanging(global::System.String value);
        partial void OnAlterLastNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlterCellNumber
        {
            get
            {
                return _AlterCellNumber;
            }
            set
            {
                OnAlterCellNumberChanging(value);
                ReportPropertyChanging("AlterCellNumber");
                _AlterCellNumber = StructuralObject.SetValidValue(value, true, "AlterCellNumber");
                ReportPropertyChanged("AlterCellNumber");
                OnAlterCellNumberChanged();
            }
        }
        private global::System.String _AlterCellNumber;
        partial void OnAlterCellNumberChanging(global::System.String value);
        partial void OnAlterCellNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AlterHomeNumber
        {
            get
            {
                return _AlterHomeNumber;
            }
            set
            {
                OnAlterHomeNumberChanging(value);
                ReportPropertyChanging("AlterHomeNumber");
                _AlterHomeNumber = StructuralObject.SetValidValue(value, true, "AlterHomeNumber");
                ReportPropertyChanged("AlterHomeNumber");
                OnAlterHomeNumberChanged();
            }
        }
        private global::System.String _AlterHomeNumber;
        partial void OnAlterHomeNumberChanging(global::System.String value);
        partial void OnAlterHomeNumberChanged();
    
        /// <summary>
        /// CreatedBy is a nullable Int64 while CreatedDate below is required. An instance can
        /// therefore carry a creation date with no creator value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private Nullable<global::System.Int64> _CreatedBy;
        partial void OnCreatedByChanging(Nullable<global::System.Int64> value);
        partial void OnCreatedByChanged();
    
        /// <summary>
        /// CreatedDate is a non-nullable DateTime and a factory parameter. An instance built with
        /// the implicit constructor instead holds DateTime.MinValue until it is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
    
        /// <summary>
        /// UpdatedBy mirrors CreatedBy: nullable, not a factory parameter, and independent of
        /// UpdatedDate.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private Nullable<global::System.Int64> _UpdatedBy;
        partial void OnUpdatedByChanging(Nullable<global::System.Int64> value);
        partial void OnUpdatedByChanged();
    
        /// <summary>
        /// UpdatedDate is required like CreatedDate. Nothing here checks that it is on or after
        /// CreatedDate; the two setters store whatever they are given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private global::System.DateTime _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.DateTime value);
        partial void OnUpdatedDateChanged();
    
        /// <summary>
        /// IsCompleted is a required Boolean passed to the factory. Setting it does not touch any
        /// date or total; each property here changes only its own field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsCompleted
        {
            get
            {
                return _IsCompleted;
            }
            set
            {
                OnIsCompletedChanging(value);
                ReportPropertyChanging("IsCompleted");
                _IsCompleted = StructuralObject.SetValidValue(value, "IsCompleted");
                ReportPropertyChanged("IsCompleted");
                OnIsCompletedChanged();
            }
        }
        private global::System.Boolean _IsCompleted;
        partial void OnIsCompletedChanging(global::System.Boolean value);
        partial void OnIsCompletedChanged();
    
        /// <summary>
        /// AuthorizedProfileID is held as a nullable string, not a number, so any value, including
        /// an empty string, is stored unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String AuthorizedProfileID
        {
            get
            {
                return _AuthorizedProfileID;
            }
            set
            {
                OnAuthorizedProfileIDChanging(value);
                ReportPropertyChanging("AuthorizedProfileID");
                _AuthorizedProfileID = StructuralObject.SetValidValue(value, true, "AuthorizedProfileID");
                ReportPropertyChanged("AuthorizedProfileID");
                OnAuthorizedProfileIDChanged();
            }
        }
        private global::System.String _AuthorizedProfileID;
        partial void OnAuthorizedProfileIDChanging(global::System.String value);
        partial void OnAuthorizedProfileIDChanged();
    
        /// <summary>
        /// RewardTurn is a required Boolean, separate from the RewardsPoint Decimal below; setting
        /// one does not change the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean RewardTurn
        {
            get
            {
                return _RewardTurn;
            }
            set
            {
                OnRewardTurnChanging(value);
                ReportPropertyChanging("RewardTurn");
                _RewardTurn = StructuralObject.SetValidValue(value, "RewardTurn");
                ReportPropertyChanged("RewardTurn");
                OnRewardTurnChanged();
            }
        }
        private global::System.Boolean _RewardTurn;
        partial void OnRewardTurnChanging(global::System.Boolean value);
        partial void OnRewardTurnChanged();
    
        /// <summary>
        /// RewardsPoint is a non-nullable Decimal and a factory parameter. The value-type
        /// SetValidValue overload places no range limit on it, so negative values are stored as
        /// given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal RewardsPoint
        {
            get
            {
                return _RewardsPoint;
            }
            set
            {
                OnRewardsPointChanging(value);
                ReportPropertyChanging("RewardsPoint");
                _RewardsPoint = StructuralObject.SetValidValue(value, "RewardsPoint");
                ReportPropertyChanged("RewardsPoint");
                OnRewardsPointChanged();
            }
        }
        private global::System.Decimal _RewardsPoint;
        partial void OnRewardsPointChanging(global::System.Decimal value);
        partial void OnRewardsPointChanged();
    
        /// <summary>
        /// IsDeleted is a plain stored flag here. Setting it to true does not remove the object or
        /// clear any other property; the row keeps all its values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                OnIsDeletedChanging(value);
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
                OnIsDeletedChanged();
            }
        }
        private global::System.Boolean _IsDeleted;
        partial void OnIsDeletedChanging(global::System.Boolean value);
        partial void OnIsDeletedChanged();
    
        /// <summary>
        /// IsGivenBounceBack is a nullable Boolean, so it has three states: true, false and null.
        /// Code that reads it needs to handle null separately from false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsGivenBounceBack
        {
            get
            {
                return _IsGivenBounceBack;
            }
            set
            {
                OnIsGivenBounceBackChanging(value);
                ReportPropertyChanging("IsGivenBounceBack");
                _IsGivenBounceBack = StructuralObject.SetValidValue(value, "IsGivenBounceBack");
                ReportPropertyChanged("IsGivenBounceBack");
                OnIsGivenBounceBackChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsGivenBounceBack;
        partial void OnIsGivenBounceBackChanging(Nullable<global::System.Boolean> value);
        partial void OnIsGivenBounceBackChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FromWhich
        {
            get
            {
                return _FromWhich;
            }
            set
            {
                OnFromWhichChanging(value);
                ReportPropertyChanging("FromWhich");
                _FromWhich = StructuralObject.SetValidValue(value, true, "FromWhich");
                ReportPropertyChanged("FromWhich");
                OnFromWhichChanged();
            }
        }
        private global::System.String _FromWhich;
        partial void OnFromWhichChanging(global::System.String value);
        partial void OnFromWhichChanged();
    
        /// <summary>
        /// Password follows the same nullable string pattern as the other optional text columns;
        /// the setter stores the given string as-is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                OnPasswordChanging(value);
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, true, "Password");
                ReportPropertyChanged("Password");
                OnPasswordChanged();
            }
        }
        private global::System.String _Password;
        partial void OnPasswordChanging(global::System.String value);
        partial void OnPasswordChanged();
    
        /// <summary>
        /// PaymentMethodID is a required Int32 and a factory parameter. No range check is applied,
        /// so any Int32 value, including zero or a negative one, is stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PaymentMethodID
        {
            get
            {
                return _PaymentMethodID;
            }
            set
            {
                OnPaymentMethodIDChanging(value);
                ReportPropertyChanging("PaymentMethodID");
                _PaymentMethodID = StructuralObject.SetValidValue(value, "PaymentMethodID");
                ReportPropertyChanged("PaymentMethodID");
                OnPaymentMethodIDChanged();
            }
        }
        private global::System.Int32 _PaymentMethodID;
        partial void OnPaymentMethodIDChanging(global::System.Int32 value);
        partial void OnPaymentMethodIDChanged();
    
        /// <summary>
        /// CreditTotal is a required Decimal. Together with CashTotal further down, it is stored
        /// independently; this type never adds them or compares them to anything.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CreditTotal
        {
            get
            {
                return _CreditTotal;
            }
            set
            {
                OnCreditTotalChanging(value);
                ReportPropertyChanging("CreditTotal");
                _CreditTotal = StructuralObject.SetValidValue(value, "CreditTotal");
                ReportPropertyChanged("CreditTotal");
                OnCreditTotalChanged();
            }
        }
        private global::System.Decimal _CreditTotal;
        partial void OnCreditTotalChanging(global::System.Decimal value);
        partial void OnCreditTotalChanged();
    
        /// <summary>
        /// PickupLocationID is nullable and not set by the factory; null is its starting value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PickupLocationID
        {
            get
            {
                return _PickupLocationID;
            }
            set
            {
                OnPickupLocationIDChanging(value);
                ReportPropertyChanging("PickupLocationID");
                _PickupLocationID = StructuralObject.SetValidValue(value, "PickupLocationID");
                ReportPropertyChanged("PickupLocationID");
                OnPickupLocationIDChanged();
            }
        }
        private Nullable<global::System.Int32> _PickupLocationID;
        partial void OnPickupLocationIDChanging(Nullable<global::System.Int32> value);
        partial void OnPickupLocationIDChanged();
    
        /// <summary>
        /// OrderId is a required Int64 distinct from ID and EquipmentOrderID. Each has its own
        /// field, and none is derived from another here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 OrderId
        {
            get
            {
                return _OrderId;
            }
            set
            {
                OnOrderIdChanging(value);
                ReportPropertyChanging("OrderId");
                _OrderId = StructuralObject.SetValidValue(value, "OrderId");
                ReportPropertyChanged("OrderId");
                OnOrderIdChanged();
            }
        }
        private global::System.Int64 _OrderId;
        partial void OnOrderIdChanging(global::System.Int64 value);
        partial void OnOrderIdChanged();
    
        /// <summary>
        /// DeviceName is a required string; like FirstName, a null value is rejected by
        /// SetValidValue with false and leaves the previous value in place.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DeviceName
        {
            get
            {
                return _DeviceName;
            }
            set
            {
                OnDeviceNameChanging(value);
                ReportPropertyChanging("DeviceName");
                // Because the throw happens inside SetValidValue, _DeviceName is never assigned on
                // a null value. The old value survives, but the changing hook and change-start
                // report have already run.
                _DeviceName = StructuralObject.SetValidValue(value, false, "DeviceName");
                ReportPropertyChanged("DeviceName");
                OnDeviceNameChanged();
            }
        }
        private global::System.String _DeviceName;
        partial void OnDeviceNameChanging(global::System.String value);
        partial void OnDeviceNameChanged();
    
        /// <summary>
        /// CashTotal follows the same required Decimal pattern as CreditTotal and RewardsPoint,
        /// with no range check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CashTotal
        {
            get
            {
                return _CashTotal;
            }
            set
            {
                OnCashTotalChanging(value);
                ReportPropertyChanging("CashTotal");
                _CashTotal = StructuralObject.SetValidValue(value, "CashTotal");
                ReportPropertyChanged("CashTotal");
                OnCashTotalChanged();
            }
        }
        private global::System.Decimal _CashTotal;
        partial void OnCashTotalChanging(global::System.Decimal value);
        partial void OnCashTotalChanged();
    
        /// <summary>
        /// EquipmentOrderID is a required Int64 and a factory parameter, assigned between CashTotal
        /// and OperatorID there.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 EquipmentOrderID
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
        private global::System.Int64 _EquipmentOrderID;
        partial void OnEquipmentOrderIDChanging(global::System.Int64 value);
        partial void OnEquipmentOrderIDChanged();
    
        /// <summary>
        /// CustomerID is a nullable Int64 and is not a factory parameter, unlike CustomerId1
        /// further down. The two fields are stored separately, so one can be null while the other
        /// holds a number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                OnCustomerIDChanging(value);
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
                OnCustomerIDChanged();
            }
        }
        private Nullable<global::System.Int64> _CustomerID;
        partial void OnCustomerIDChanging(Nullable<global::System.Int64> value);
        partial void OnCustomerIDChanged();
    
        /// <summary>
        /// OperatorID is required, while OperatorEmail and OperatorNumber below are optional
        /// strings. Only OperatorID and OperatorName must be supplied to the factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 OperatorID
        {
            get
            {
                return _OperatorID;
            }
            set
            {
                OnOperatorIDChanging(value);
                ReportPropertyChanging("OperatorID");
                _OperatorID = StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
                OnOperatorIDChanged();
            }
        }
        private global::System.Int64 _OperatorID;
        partial void OnOperatorIDChanging(global::System.Int64 value);
        partial void OnOperatorIDChanged();
    
        /// <summary>
        /// IsCreditBilled is a required Boolean, while CapturePaymentTransactionID and
        /// CapturePaymentTransactionDate below are nullable. No setter ties these three together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsCreditBilled
        {
            get
            {
                return _IsCreditBilled;
            }
            set
            {
                OnIsCreditBilledChanging(value);
                ReportPropertyChanging("IsCreditBilled");
                _IsCreditBilled = StructuralObject.SetValidValue(value, "IsCreditBilled");
                ReportPropertyChanged("IsCreditBilled");
                OnIsCreditBilledChanged();
            }
        }
        private global::System.Boolean _IsCreditBilled;
        partial void OnIsCreditBilledChanging(global::System.Boolean value);
        partial void OnIsCreditBilledChanged();
    
        /// <summary>
        /// CapturePaymentTransactionID is a nullable string, so an identifier is stored exactly as
        /// given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CapturePaymentTransactionID
        {
            get
            {
                return _CapturePaymentTransactionID;
            }
            set
            {
                OnCapturePaymentTransactionIDChanging(value);
                ReportPropertyChanging("CapturePaymentTransactionID");
                _CapturePaymentTransactionID = StructuralObject.SetValidValue(value, true, "CapturePaymentTransactionID");
                ReportPropertyChanged("CapturePaymentTransactionID");
                OnCapturePaymentTransactionIDChanged();
            }
        }
        private global::System.String _CapturePaymentTransactionID;
        partial void OnCapturePaymentTransactionIDChanging(global::System.String value);
        partial void OnCapturePaymentTransactionIDChanged();
    
        /// <summary>
        /// CapturePaymentTransactionDate uses the nullable DateTime pattern; null is its starting
        /// value and is accepted on assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CapturePaymentTransactionDate
        {
            get
            {
                return _CapturePaymentTransactionDate;
            }
            set
            {
                OnCapturePaymentTransactionDateChanging(value);
                ReportPropertyChanging("CapturePaymentTransactionDate");
                _CapturePaymentTransactionDate = StructuralObject.SetValidValue(value, "CapturePaymentTransactionDate");
                ReportPropertyChanged("CapturePaymentTransactionDate");
                OnCapturePaymentTransactionDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _CapturePaymentTransactionDate;
        partial void OnCapturePaymentTransactionDateChanging(Nullable<global::System.DateTime> value);
        partial void OnCapturePaymentTransactionDateChanged();
    
        /// <summary>
        /// IsCompanyOrder is a nullable Boolean, like IsGivenBounceBack, so readers must allow for
        /// null as well as true and false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
        partial void OnIsCompanyOrderChanging(Nullable<global::System.Boolean> value);
        partial void OnIsCompanyOrderChanged();
    
        /// <summary>
        /// OperatorName is one of the six required strings. It is passed to the factory and
        /// rejected on null by its setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                OnOperatorNameChanging(value);
                ReportPropertyChanging("OperatorName");
                // The false here matches IsNullable=false on the attribute above; this is the
                // check that makes the factory throw if operatorName is null.
                _OperatorName = StructuralObject.SetValidValue(value, false, "OperatorName");
                ReportPropertyChanged("OperatorName");
                OnOperatorNameChanged();
            }
        }
        private global::System.String _OperatorName;
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorEmail
        {
            get
            {
                return _OperatorEmail;
            }
            set
            {
                OnOperatorEmailChanging(value);
                ReportPropertyChanging("OperatorEmail");
                _OperatorEmail = StructuralObject.SetValidValue(value, true, "OperatorEmail");
                ReportPropertyChanged("OperatorEmail");
                OnOperatorEmailChanged();
            }
        }
        private global::System.String _OperatorEmail;
        partial void OnOperatorEmailChanging(global::System.String value);
        partial void OnOperatorEmailChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OperatorNumber
        {
            get
            {
                return _OperatorNumber;
            }
            set
            {
                OnOperatorNumberChanging(value);
                ReportPropertyChanging("OperatorNumber");
                _OperatorNumber = StructuralObject.SetValidValue(value, true, "OperatorNumber");
                ReportPropertyChanged("OperatorNumber");
                OnOperatorNumberChanged();
            }
        }
        private global::System.String _OperatorNumber;
        partial void OnOperatorNumberChanging(global::System.String value);
        partial void OnOperatorNumberChanged();
    
        /// <summary>
        /// LocationName is required and non-nullable, enforced the same way as OperatorName.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                _LocationName = StructuralObject.SetValidValue(value, false, "LocationName");
                ReportPropertyChanged("LocationName");
                OnLocationNameChanged();
            }
        }
        private global::System.String _LocationName;
        partial void OnLocationNameChanging(global::System.String value);
        partial void OnLocationNameChanged();
    
        /// <summary>
        /// PayorName is required; PayorEmail and PayorNumber below are optional. This matches the
        /// operator group above, where only the name must be set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _PayorName = StructuralObject.SetValidValue(value, false, "PayorName");
                ReportPropertyChanged("PayorName");
                OnPayorNameChanged();
            }
        }
        private global::System.String _PayorName;
        partial void OnPayorNameChanging(global::System.String value);
        partial void OnPayorNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PayorEmail
        {
            get
            {
                return _PayorEmail;
            }
            set
            {
                OnPayorEmailChanging(value);
                ReportPropertyChanging("PayorEmail");
                _PayorEmail = StructuralObject.SetValidValue(value, true, "PayorEmail");
                ReportPropertyChanged("PayorEmail");
                OnPayorEmailChanged();
            }
        }
        private global::System.String _PayorEmail;
        partial void OnPayorEmailChanging(global::System.String value);
        partial void OnPayorEmailChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PayorNumber
        {
            get
            {
                return _PayorNumber;
            }
            set
            {
                OnPayorNumberChanging(value);
                ReportPropertyChanging("PayorNumber");
                _PayorNumber = StructuralObject.SetValidValue(value, true, "PayorNumber");
                ReportPropertyChanged("PayorNumber");
                OnPayorNumberChanged();
            }
        }
        private global::System.String _PayorNumber;
        partial void OnPayorNumberChanging(global::System.String value);
        partial void OnPayorNumberChanged();
    
        /// <summary>
        /// RewardsPoint1 is a required Decimal and the second-to-last factory parameter. It has its
        /// own field and hooks, separate from RewardsPoint.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal RewardsPoint1
        {
            get
            {
                return _RewardsPoint1;
            }
            set
            {
                OnRewardsPoint1Changing(value);
                ReportPropertyChanging("RewardsPoint1");
                _RewardsPoint1 = StructuralObject.SetValidValue(value, "RewardsPoint1");
                ReportPropertyChanged("RewardsPoint1");
                OnRewardsPoint1Changed();
            }
        }
        private global::System.Decimal _RewardsPoint1;
        partial void OnRewardsPoint1Changing(global::System.Decimal value);
        partial void OnRewardsPoint1Changed();
    
        /// <summary>
        /// CustomerId1 is the last factory parameter and a non-nullable Int64. An instance built
        /// with the implicit constructor holds 0 here until it is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 CustomerId1
        {
            get
            {
                return _CustomerId1;
            }
            set
            {
                OnCustomerId1Changing(value);
                ReportPropertyChanging("CustomerId1");
                // Like every value-type setter in this class, this call performs no range or null
                // check. Its effect is to store the value between the change-start and change-end
                // reports.
                _CustomerId1 = StructuralObject.SetValidValue(value, "CustomerId1");
                ReportPropertyChanged("CustomerId1");
                OnCustomerId1Changed();
            }
        }
        /// <summary>
        /// This backing field is written only by the CustomerId1 setter and read only by its
        /// getter, like every other private field in the class.
        /// </summary>
        private global::System.Int64 _CustomerId1;
        partial void OnCustomerId1Changing(global::System.Int64 value);
        /// <summary>
        /// The last hook pair closes the property list. A new column added to this type needs the
        /// same parts as the others: a property with both attributes, a backing field, and a
        /// changing and changed hook pair. If the new column is non-nullable, it also needs a new
        /// factory parameter.
        /// </summary>
        partial void OnCustomerId1Changed();
    
        #endregion
    
    }
}
