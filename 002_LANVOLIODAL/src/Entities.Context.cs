/*
 * Holds one row of order-item data for a dashboard as an Entity Framework complex object. The type
 * is bound to the conceptual model type DashboardOrderItem_Result in namespace LANVOLIOModel, so
 * rows can be materialized into it by name. Each property setter runs the same three steps: report
 * the change as starting, pass the value through StructuralObject.SetValidValue, then report the
 * change as done. Those notifications reach any listener and, once the object sits inside an
 * entity, that parent's change tracking. The static factory fills exactly the members the model
 * marks as non-nullable; every other member keeps its default (null) until set.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    /// <summary>
    /// Serializable allows binary serialization of the backing fields. DataContract with
    /// IsReference = true makes the data-contract serializer write one shared instance once and
    /// link later uses to it, rather than copying it. Deriving from ComplexObject provides the
    /// ReportPropertyChanging and ReportPropertyChanged calls used by every setter below.
    /// </summary>
    [Serializable]
    [EdmComplexType(NamespaceName = "LANVOLIOModel", Name = "DashboardOrderItem_Result")]
    [DataContract(IsReference = true)]
    public class DashboardOrderItem_Result : ComplexObject
    {
        /// <summary>
        /// Takes one argument for each member the model marks IsNullable = false, and for no other
        /// member. These are OrderID, FormatedOrderID, OrderItemID, DeviceTypeID, Issued, Returned,
        /// the three dates, IsOnlineOrdered, CurrentBillStatus and IsCompanyOrder. The object
        /// initializer assigns through the public setters, so each assignment raises change
        /// notifications and is checked the same way as a later set. Passing null for
        /// formatedOrderID therefore throws before the method returns.
        /// </summary>
        public static DashboardOrderItem_Result CreateDashboardOrderItem_Result(long orderID, string formatedOrderID, long orderItemID, int deviceTypeID, bool issued, bool returned, global::System.DateTime createdDate, global::System.DateTime arrivalDate, global::System.DateTime departureDate, bool isOnlineOrdered, bool currentBillStatus, bool isCompanyOrder)
        {
            // Members left out of the initializer keep their defaults. For example, PrimaryOrderID
            // and EmvID read back as null, and no notification is raised for them.
            return new DashboardOrderItem_Result() { OrderID = orderID, FormatedOrderID = formatedOrderID, OrderItemID = orderItemID, DeviceTypeID = deviceTypeID, Issued = issued, Returned = returned, CreatedDate = createdDate, ArrivalDate = arrivalDate, DepartureDate = departureDate, IsOnlineOrdered = isOnlineOrdered, CurrentBillStatus = currentBillStatus, IsCompanyOrder = isCompanyOrder };
        }

        #region Properties

        /// <summary>
        /// None of the members is marked as an entity key (EntityKeyProperty = false on each). A
        /// complex type has no identity of its own; it lives either as a value inside an entity or
        /// as a detached result row. IsNullable = false here means a stored OrderID must be
        /// present. A newly constructed object still reads 0 until something assigns it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public long OrderID
        {
            // Getters only return the backing field. All checking and notification happens in the
            // setter, so a value never assigned is returned as its type's default without any
            // check.
            get
            {
                return _OrderID;
            }
            set
            {
                // Reported before the field changes, so a listener such as a parent entity's
                // change tracker can still read the old value. The literal must match the property
                // name exactly, because listeners and the model find the member by that string;
                // renaming one without the other breaks tracking for that member.
                ReportPropertyChanging("OrderID");
                // For a non-nullable long there is nothing SetValidValue can reject, so the value
                // is stored unchanged.
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                // Paired with the ReportPropertyChanging call above and sent only after the field
                // holds the new value. Skipping either half, or swapping their order, would leave
                // listeners with an unmatched or misleading change.
                ReportPropertyChanged("OrderID");
            }
        }
        /// <summary>
        /// Written only through the OrderID setter. DataMember sits on the property, not the field,
        /// so data-contract deserialization also assigns through the setter and raises the same
        /// notifications.
        /// </summary>
        private long _OrderID;

        /// <summary>
        /// This is the only string member the model marks as not nullable. Its setter is the only
        /// string setter that can refuse a value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public string FormatedOrderID
        {
            get
            {
                return _FormatedOrderID;
            }
            set
            {
                ReportPropertyChanging("FormatedOrderID");
                // The false argument tells SetValidValue that null is not allowed, so assigning
                // null throws instead of storing it. Because deserialization and the factory both
                // go through this setter, a null here fails those paths as well. An empty string
                // is not null and is accepted.
                _FormatedOrderID = StructuralObject.SetValidValue(value, false, "FormatedOrderID");
                ReportPropertyChanged("FormatedOrderID");
            }
        }
        /// <summary>
        /// May still be null on an object created with the parameterless constructor and never
        /// assigned. The non-null rule is enforced only on assignment.
        /// </summary>
        private string _FormatedOrderID;

        /// <summary>
        /// Nullable long: null and any long are both valid. SetValidValue passes the value through
        /// unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<long> PrimaryOrderID
        {
            get
            {
                return _PrimaryOrderID;
            }
            set
            {
                ReportPropertyChanging("PrimaryOrderID");
                _PrimaryOrderID = StructuralObject.SetValidValue(value, "PrimaryOrderID");
                ReportPropertyChanged("PrimaryOrderID");
            }
        }
        private Nullable<long> _PrimaryOrderID;

        /// <summary>
        /// Nullable like PrimaryOrderID; reading code must handle null before using .Value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<long> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
            }
        }
        private Nullable<long> _CustomerID;

        /// <summary>
        /// Nullable long that can hold a value or null independently of CustomerID; nothing in this
        /// type links the two.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<long> CompCustomerID
        {
            get
            {
                return _CompCustomerID;
            }
            set
            {
                ReportPropertyChanging("CompCustomerID");
                _CompCustomerID = StructuralObject.SetValidValue(value, "CompCustomerID");
                ReportPropertyChanged("CompCustomerID");
            }
        }
        private Nullable<long> _CompCustomerID;

        /// <summary>
        /// Nullable bool flag with three states: true, false and null. Code that tests it should
        /// pick how null is treated, for example with GetValueOrDefault() or == true, since a plain
        /// cast throws on null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsCreditBilled
        {
            get
            {
                return _IsCreditBilled;
            }
            set
            {
                ReportPropertyChanging("IsCreditBilled");
                _IsCreditBilled = StructuralObject.SetValidValue(value, "IsCreditBilled");
                ReportPropertyChanged("IsCreditBilled");
            }
        }
        private Nullable<bool> _IsCreditBilled;

        /// <summary>
        /// Another three-state flag with the same null handling as IsCreditBilled; the type does
        /// not keep it consistent with the other billing flags.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsCashBilled
        {
            get
            {
                return _IsCashBilled;
            }
            set
            {
                ReportPropertyChanging("IsCashBilled");
                _IsCashBilled = StructuralObject.SetValidValue(value, "IsCashBilled");
                ReportPropertyChanged("IsCashBilled");
            }
        }
        private Nullable<bool> _IsCashBilled;

        /// <summary>
        /// Three-state flag; setting it does not affect IsCreditBilled or IsCashBilled.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsPOCharged
        {
            get
            {
                return _IsPOCharged;
            }
            set
            {
                ReportPropertyChanging("IsPOCharged");
                _IsPOCharged = StructuralObject.SetValidValue(value, "IsPOCharged");
                ReportPropertyChanged("IsPOCharged");
            }
        }
        private Nullable<bool> _IsPOCharged;

        /// <summary>
        /// Nullable long read and written like the other optional ids; the setter reports the name
        /// "EAID" exactly as written.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<long> EAID
        {
            get
            {
                return _EAID;
            }
            set
            {
                ReportPropertyChanging("EAID");
                _EAID = StructuralObject.SetValidValue(value, "EAID");
                ReportPropertyChanged("EAID");
            }
        }
        private Nullable<long> _EAID;

        /// <summary>
        /// Three-state flag; null is a distinct stored value, not a synonym for false.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> OperatorStatus
        {
            get
            {
                return _OperatorStatus;
            }
            set
            {
                ReportPropertyChanging("OperatorStatus");
                _OperatorStatus = StructuralObject.SetValidValue(value, "OperatorStatus");
                ReportPropertyChanged("OperatorStatus");
            }
        }
        private Nullable<bool> _OperatorStatus;

        /// <summary>
        /// Three-state flag with the same notification sequence as OperatorStatus; each is set and
        /// reported separately.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> PayorStatus
        {
            get
            {
                return _PayorStatus;
            }
            set
            {
                ReportPropertyChanging("PayorStatus");
                _PayorStatus = StructuralObject.SetValidValue(value, "PayorStatus");
                ReportPropertyChanged("PayorStatus");
            }
        }
        private Nullable<bool> _PayorStatus;

        /// <summary>
        /// Stored as given. The type does not derive it from OperatorStatus and PayorStatus, so
        /// setting those leaves this one unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsPayorOperatorSame
        {
            get
            {
                return _IsPayorOperatorSame;
            }
            set
            {
                ReportPropertyChanging("IsPayorOperatorSame");
                _IsPayorOperatorSame = StructuralObject.SetValidValue(value, "IsPayorOperatorSame");
                ReportPropertyChanged("IsPayorOperatorSame");
            }
        }
        private Nullable<bool> _IsPayorOperatorSame;

        /// <summary>
        /// Three-state flag; setting it notifies only under the name "BillAtLaterDate".
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> BillAtLaterDate
        {
            get
            {
                return _BillAtLaterDate;
            }
            set
            {
                ReportPropertyChanging("BillAtLaterDate");
                _BillAtLaterDate = StructuralObject.SetValidValue(value, "BillAtLaterDate");
                ReportPropertyChanged("BillAtLaterDate");
            }
        }
        private Nullable<bool> _BillAtLaterDate;

        /// <summary>
        /// Three-state flag; null, false and true stay distinguishable after serialization because
        /// DataMember carries the nullable as is.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsDeclined
        {
            get
            {
                return _IsDeclined;
            }
            set
            {
                ReportPropertyChanging("IsDeclined");
                _IsDeclined = StructuralObject.SetValidValue(value, "IsDeclined");
                ReportPropertyChanged("IsDeclined");
            }
        }
        private Nullable<bool> _IsDeclined;

        /// <summary>
        /// Three-state flag, separate from the non-nullable Returned member further down; each has
        /// its own backing field.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> ReturnedImage
        {
            get
            {
                return _ReturnedImage;
            }
            set
            {
                ReportPropertyChanging("ReturnedImage");
                _ReturnedImage = StructuralObject.SetValidValue(value, "ReturnedImage");
                ReportPropertyChanged("ReturnedImage");
            }
        }
        private Nullable<bool> _ReturnedImage;

        /// <summary>
        /// Three-state flag with the standard changing, validate, changed setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> ExtendOrderRequest
        {
            get
            {
                return _ExtendOrderRequest;
            }
            set
            {
                ReportPropertyChanging("ExtendOrderRequest");
                _ExtendOrderRequest = StructuralObject.SetValidValue(value, "ExtendOrderRequest");
                ReportPropertyChanged("ExtendOrderRequest");
            }
        }
        private Nullable<bool> _ExtendOrderRequest;

        /// <summary>
        /// Non-nullable long like OrderID. A new instance reads 0 until assigned. The factory
        /// always sets it, so objects built there carry the caller's value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public long OrderItemID
        {
            get
            {
                return _OrderItemID;
            }
            set
            {
                ReportPropertyChanging("OrderItemID");
                _OrderItemID = StructuralObject.SetValidValue(value, "OrderItemID");
                ReportPropertyChanged("OrderItemID");
            }
        }
        private long _OrderItemID;

        /// <summary>
        /// Optional string. The true argument in the setter lets SetValidValue accept null, so
        /// null, empty and any other text are all stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string EquipmentType
        {
            get
            {
                return _EquipmentType;
            }
            set
            {
                ReportPropertyChanging("EquipmentType");
                // true means null is allowed, unlike the FormatedOrderID setter that passes false.
                _EquipmentType = StructuralObject.SetValidValue(value, true, "EquipmentType");
                ReportPropertyChanged("EquipmentType");
            }
        }
        private string _EquipmentType;

        /// <summary>
        /// Optional string, stored unchanged when null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string SignOnFile
        {
            get
            {
                return _SignOnFile;
            }
            set
            {
                ReportPropertyChanging("SignOnFile");
                _SignOnFile = StructuralObject.SetValidValue(value, true, "SignOnFile");
                ReportPropertyChanged("SignOnFile");
            }
        }
        private string _SignOnFile;

        /// <summary>
        /// Optional string with the same null-accepting validation as the other optional text
        /// members.
        /// </summary>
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
                ReportPropertyChanging("OperatorName");
                _OperatorName = StructuralObject.SetValidValue(value, true, "OperatorName");
                ReportPropertyChanged("OperatorName");
            }
        }
        private string _OperatorName;

        /// <summary>
        /// Optional string, stored and reported on its own; the type does not keep it in step with
        /// OperatorName.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string OperatorOccupantName
        {
            get
            {
                return _OperatorOccupantName;
            }
            set
            {
                ReportPropertyChanging("OperatorOccupantName");
                _OperatorOccupantName = StructuralObject.SetValidValue(value, true, "OperatorOccupantName");
                ReportPropertyChanged("OperatorOccupantName");
            }
        }
        private string _OperatorOccupantName;

        /// <summary>
        /// Non-nullable int, so the default before assignment is 0. The factory requires it as
        /// deviceTypeID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public int DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                ReportPropertyChanging("DeviceTypeID");
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
            }
        }
        private int _DeviceTypeID;

        /// <summary>
        /// Nullable int: null means no value was supplied, which differs from 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> DeviceInventoryID
        {
            get
            {
                return _DeviceInventoryID;
            }
            set
            {
                ReportPropertyChanging("DeviceInventoryID");
                _DeviceInventoryID = StructuralObject.SetValidValue(value, "DeviceInventoryID");
                ReportPropertyChanged("DeviceInventoryID");
            }
        }
        private Nullable<int> _DeviceInventoryID;

        /// <summary>
        /// Optional string; SetValidValue is called with true, so null passes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string EmvID
        {
            get
            {
                return _EmvID;
            }
            set
            {
                ReportPropertyChanging("EmvID");
                _EmvID = StructuralObject.SetValidValue(value, true, "EmvID");
                ReportPropertyChanged("EmvID");
            }
        }
        private string _EmvID;

        /// <summary>
        /// Three-state flag, stored and reported like the other nullable bools.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsGPSEnable
        {
            get
            {
                return _IsGPSEnable;
            }
            set
            {
                ReportPropertyChanging("IsGPSEnable");
                _IsGPSEnable = StructuralObject.SetValidValue(value, "IsGPSEnable");
                ReportPropertyChanged("IsGPSEnable");
            }
        }
        private Nullable<bool> _IsGPSEnable;

        /// <summary>
        /// Optional string with null accepted by the setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShadowPinDeviceUniqueID
        {
            get
            {
                return _ShadowPinDeviceUniqueID;
            }
            set
            {
                ReportPropertyChanging("ShadowPinDeviceUniqueID");
                _ShadowPinDeviceUniqueID = StructuralObject.SetValidValue(value, true, "ShadowPinDeviceUniqueID");
                ReportPropertyChanged("ShadowPinDeviceUniqueID");
            }
        }
        private string _ShadowPinDeviceUniqueID;

        /// <summary>
        /// Non-nullable bool, so it can only be true or false and defaults to false. The factory
        /// takes it as a required argument.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public bool Issued
        {
            get
            {
                return _Issued;
            }
            set
            {
                ReportPropertyChanging("Issued");
                _Issued = StructuralObject.SetValidValue(value, "Issued");
                ReportPropertyChanged("Issued");
            }
        }
        private bool _Issued;

        /// <summary>
        /// Non-nullable bool like Issued; the two are set independently and the type does not check
        /// them against each other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public bool Returned
        {
            get
            {
                return _Returned;
            }
            set
            {
                ReportPropertyChanging("Returned");
                _Returned = StructuralObject.SetValidValue(value, "Returned");
                ReportPropertyChanged("Returned");
            }
        }
        private bool _Returned;

        /// <summary>
        /// Nullable int; null and 0 are different stored values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> StyleID
        {
            get
            {
                return _StyleID;
            }
            set
            {
                ReportPropertyChanging("StyleID");
                _StyleID = StructuralObject.SetValidValue(value, "StyleID");
                ReportPropertyChanged("StyleID");
            }
        }
        private Nullable<int> _StyleID;

        /// <summary>
        /// Optional string. No check ties it to StyleID, so one can be null while the other holds a
        /// value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string StyleName
        {
            get
            {
                return _StyleName;
            }
            set
            {
                ReportPropertyChanging("StyleName");
                _StyleName = StructuralObject.SetValidValue(value, true, "StyleName");
                ReportPropertyChanged("StyleName");
            }
        }
        private string _StyleName;

        /// <summary>
        /// Optional string, independent of AccessoryTypeID below.
        /// </summary>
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
                ReportPropertyChanging("AccessoryTypeName");
                _AccessoryTypeName = StructuralObject.SetValidValue(value, true, "AccessoryTypeName");
                ReportPropertyChanged("AccessoryTypeName");
            }
        }
        private string _AccessoryTypeName;

        /// <summary>
        /// Nullable int, set and reported on its own.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> AccessoryTypeID
        {
            get
            {
                return _AccessoryTypeID;
            }
            set
            {
                ReportPropertyChanging("AccessoryTypeID");
                _AccessoryTypeID = StructuralObject.SetValidValue(value, "AccessoryTypeID");
                ReportPropertyChanged("AccessoryTypeID");
            }
        }
        private Nullable<int> _AccessoryTypeID;

        /// <summary>
        /// Nullable int; a value here does not require AccessoryTypeID to be set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> AccessoryInventoryID
        {
            get
            {
                return _AccessoryInventoryID;
            }
            set
            {
                ReportPropertyChanging("AccessoryInventoryID");
                _AccessoryInventoryID = StructuralObject.SetValidValue(value, "AccessoryInventoryID");
                ReportPropertyChanged("AccessoryInventoryID");
            }
        }
        private Nullable<int> _AccessoryInventoryID;

        /// <summary>
        /// Optional string with the standard null-accepting setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string AccessoryInventoryName
        {
            get
            {
                return _AccessoryInventoryName;
            }
            set
            {
                ReportPropertyChanging("AccessoryInventoryName");
                _AccessoryInventoryName = StructuralObject.SetValidValue(value, true, "AccessoryInventoryName");
                ReportPropertyChanged("AccessoryInventoryName");
            }
        }
        private string _AccessoryInventoryName;

        /// <summary>
        /// Non-nullable DateTime. A new instance holds DateTime.MinValue until assigned, and the
        /// factory requires it as createdDate. SetValidValue stores the value as given, with its
        /// Kind unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;

        /// <summary>
        /// Non-nullable DateTime, required by the factory. No order against DepartureDate is
        /// enforced: for example, an arrival later than the departure is stored without complaint.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime ArrivalDate
        {
            get
            {
                return _ArrivalDate;
            }
            set
            {
                ReportPropertyChanging("ArrivalDate");
                _ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
                ReportPropertyChanged("ArrivalDate");
            }
        }
        private global::System.DateTime _ArrivalDate;

        /// <summary>
        /// Non-nullable DateTime, required by the factory. Its value is independent of
        /// OriginalDepartureDate, which can stay null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime DepartureDate
        {
            get
            {
                return _DepartureDate;
            }
            set
            {
                ReportPropertyChanging("DepartureDate");
                _DepartureDate = StructuralObject.SetValidValue(value, "DepartureDate");
                ReportPropertyChanged("DepartureDate");
            }
        }
        private global::System.DateTime _DepartureDate;

        /// <summary>
        /// Nullable DateTime, so null means no value. The factory does not set it. It is the only
        /// date member that may be absent.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> OriginalDepartureDate
        {
            get
            {
                return _OriginalDepartureDate;
            }
            set
            {
                ReportPropertyChanging("OriginalDepartureDate");
                _OriginalDepartureDate = StructuralObject.SetValidValue(value, "OriginalDepartureDate");
                ReportPropertyChanged("OriginalDepartureDate");
            }
        }
        private Nullable<global::System.DateTime> _OriginalDepartureDate;

        /// <summary>
        /// Non-nullable bool, required by the factory as isOnlineOrdered.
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
                ReportPropertyChanging("IsOnlineOrdered");
                _IsOnlineOrdered = StructuralObject.SetValidValue(value, "IsOnlineOrdered");
                ReportPropertyChanged("IsOnlineOrdered");
            }
        }
        private bool _IsOnlineOrdered;

        /// <summary>
        /// Optional string stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string PaymentMethodName
        {
            get
            {
                return _PaymentMethodName;
            }
            set
            {
                ReportPropertyChanging("PaymentMethodName");
                _PaymentMethodName = StructuralObject.SetValidValue(value, true, "PaymentMethodName");
                ReportPropertyChanged("PaymentMethodName");
            }
        }
        private string _PaymentMethodName;

        /// <summary>
        /// Optional string, separate from PaymentMethodName; setting one does not change the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string CancelOrderPaymentMethod
        {
            get
            {
                return _CancelOrderPaymentMethod;
            }
            set
            {
                ReportPropertyChanging("CancelOrderPaymentMethod");
                _CancelOrderPaymentMethod = StructuralObject.SetValidValue(value, true, "CancelOrderPaymentMethod");
                ReportPropertyChanged("CancelOrderPaymentMethod");
            }
        }
        private string _CancelOrderPaymentMethod;

        /// <summary>
        /// Nullable int, independent of LocationName.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value, "LocationID");
                ReportPropertyChanged("LocationID");
            }
        }
        private Nullable<int> _LocationID;

        /// <summary>
        /// Optional string; null is accepted by the setter.
        /// </summary>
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
                ReportPropertyChanging("LocationName");
                _LocationName = StructuralObject.SetValidValue(value, true, "LocationName");
                ReportPropertyChanged("LocationName");
            }
        }
        private string _LocationName;

        /// <summary>
        /// Nullable int, separate from LocationID; both may hold different values or be null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> CustomerPickupLocationID
        {
            get
            {
                return _CustomerPickupLocationID;
            }
            set
            {
                ReportPropertyChanging("CustomerPickupLocationID");
                _CustomerPickupLocationID = StructuralObject.SetValidValue(value, "CustomerPickupLocationID");
                ReportPropertyChanged("CustomerPickupLocationID");
            }
        }
        private Nullable<int> _CustomerPickupLocationID;

        /// <summary>
        /// Optional string with null allowed.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string CustomerPickupLocationName
        {
            get
            {
                return _CustomerPickupLocationName;
            }
            set
            {
                ReportPropertyChanging("CustomerPickupLocationName");
                _CustomerPickupLocationName = StructuralObject.SetValidValue(value, true, "CustomerPickupLocationName");
                ReportPropertyChanged("CustomerPickupLocationName");
            }
        }
        private string _CustomerPickupLocationName;

        /// <summary>
        /// Optional free text. No length limit is applied in this type, since SetValidValue is only
        /// told whether null is allowed.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
            }
        }
        private string _Note;

        /// <summary>
        /// Non-nullable bool, defaulting to false and required by the factory as currentBillStatus.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public bool CurrentBillStatus
        {
            get
            {
                return _CurrentBillStatus;
            }
            set
            {
                ReportPropertyChanging("CurrentBillStatus");
                _CurrentBillStatus = StructuralObject.SetValidValue(value, "CurrentBillStatus");
                ReportPropertyChanged("CurrentBillStatus");
            }
        }
        private bool _CurrentBillStatus;

        /// <summary>
        /// Non-nullable bool, the last of the factory's required arguments.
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
                ReportPropertyChanging("IsCompanyOrder");
                _IsCompanyOrder = StructuralObject.SetValidValue(value, "IsCompanyOrder");
                ReportPropertyChanged("IsCompanyOrder");
            }
        }
        private bool _IsCompanyOrder;

        /// <summary>
        /// Optional string. The Ship* text members below all use the same null-accepting setter,
        /// and none is required by the factory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipAddress1
        {
            get
            {
                return _ShipAddress1;
            }
            set
            {
                ReportPropertyChanging("ShipAddress1");
                _ShipAddress1 = StructuralObject.SetValidValue(value, true, "ShipAddress1");
                ReportPropertyChanged("ShipAddress1");
            }
        }
        private string _ShipAddress1;

        /// <summary>
        /// Optional string; may be null even when ShipAddress1 is set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipAddress2
        {
            get
            {
                return _ShipAddress2;
            }
            set
            {
                ReportPropertyChanging("ShipAddress2");
                _ShipAddress2 = StructuralObject.SetValidValue(value, true, "ShipAddress2");
                ReportPropertyChanged("ShipAddress2");
            }
        }
        private string _ShipAddress2;

        /// <summary>
        /// Optional string stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipCity
        {
            get
            {
                return _ShipCity;
            }
            set
            {
                ReportPropertyChanging("ShipCity");
                _ShipCity = StructuralObject.SetValidValue(value, true, "ShipCity");
                ReportPropertyChanged("ShipCity");
            }
        }
        private string _ShipCity;

        /// <summary>
        /// Optional string. It is held as text, so leading zeros or letters are kept.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipZip
        {
            get
            {
                return _ShipZip;
            }
            set
            {
                ReportPropertyChanging("ShipZip");
                _ShipZip = StructuralObject.SetValidValue(value, true, "ShipZip");
                ReportPropertyChanged("ShipZip");
            }
        }
        private string _ShipZip;

        /// <summary>
        /// Optional string with null allowed by the setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipDeliveryNotes
        {
            get
            {
                return _ShipDeliveryNotes;
            }
            set
            {
                ReportPropertyChanging("ShipDeliveryNotes");
                _ShipDeliveryNotes = StructuralObject.SetValidValue(value, true, "ShipDeliveryNotes");
                ReportPropertyChanged("ShipDeliveryNotes");
            }
        }
        private string _ShipDeliveryNotes;

        /// <summary>
        /// Three-state flag. The type does not tie it to the Ship* text members, so those may hold
        /// values whatever this flag says.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsShippingAddress
        {
            get
            {
                return _IsShippingAddress;
            }
            set
            {
                ReportPropertyChanging("IsShippingAddress");
                _IsShippingAddress = StructuralObject.SetValidValue(value, "IsShippingAddress");
                ReportPropertyChanged("IsShippingAddress");
            }
        }
        private Nullable<bool> _IsShippingAddress;

        /// <summary>
        /// Optional string and the last member of the type. Like the others, it raises changing
        /// before the write and changed after it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string ShipStateName
        {
            get
            {
                return _ShipStateName;
            }
            set
            {
                ReportPropertyChanging("ShipStateName");
                _ShipStateName = StructuralObject.SetValidValue(value, true, "ShipStateName");
                ReportPropertyChanged("ShipStateName");
            }
        }
        private string _ShipStateName;

        #endregion

    }
}
