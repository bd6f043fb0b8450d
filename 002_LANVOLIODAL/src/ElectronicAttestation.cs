/*
 * Defines an Entity Framework entity, keyed by EAID, that records a payor and an optional operator
 * for one order. Each party has a status, a token string and a sign date, and the entity also
 * holds optional RequestPortal, ComporId and SubOrderID values and a
 * TermsAndConditionCheckedCheckBox string. It has scalar properties only, so OrderID, PayorId and
 * the other id fields are plain values with no related object exposed here. The factory fills the
 * non-nullable columns; every operator field, both sign dates and both tokens start as null and
 * are set later through the tracked setters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="LANVOLIOModel", Name="ElectronicAttestation")]
    public class ElectronicAttestation : EntityObject
    {
        /// <summary>
        /// Requires the payor id and status, the order id and the IsPayorOperatorSame flag. The
        /// operator fields are not asked for even when that flag is false, so callers must fill
        /// them separately.
        /// </summary>
        public static ElectronicAttestation CreateElectronicAttestation(long eAID, long payorId, bool payorStatus, long orderID, bool isPayorOperatorSame)
        {
            return new ElectronicAttestation()
            {
                EAID = eAID,
                PayorId = payorId,
                PayorStatus = payorStatus,
                OrderID = orderID,
                IsPayorOperatorSame = isPayorOperatorSame,
            };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public long EAID
        {
            get
            {
                return _EAID;
            }
            set
            {
                // Sends no notifications for an unchanged key, because a key change reported on a
                // tracked entity is rejected.
                if (_EAID != value)
                {
                    ReportPropertyChanging("EAID");
                    _EAID = StructuralObject.SetValidValue(value, "EAID");
                    ReportPropertyChanged("EAID");
                }
            }
        }
        private long _EAID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long PayorId
        {
            get
            {
                return _PayorId;
            }
            // Non-key setters report a change on every assignment, so writing an equal value still
            // goes through both notifications.
            set
            {
                ReportPropertyChanging("PayorId");
                _PayorId = StructuralObject.SetValidValue(value, "PayorId");
                ReportPropertyChanged("PayorId");
            }
        }
        private long _PayorId;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool PayorStatus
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
        private bool _PayorStatus;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> OperatorID
        {
            get
            {
                return _OperatorID;
            }
            // The nullable operator columns accept null without error. IsPayorOperatorSame is
            // never consulted, so nothing here keeps OperatorID empty or filled to match it.
            set
            {
                ReportPropertyChanging("OperatorID");
                _OperatorID = StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
            }
        }
        private Nullable<long> _OperatorID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string OperatorToken
        {
            get
            {
                return _OperatorToken;
            }
            set
            {
                // The true argument lets SetValidValue accept null for this optional string
                // column, unlike the false used for required strings.
                ReportPropertyChanging("OperatorToken");
                _OperatorToken = StructuralObject.SetValidValue(value, true, "OperatorToken");
                ReportPropertyChanged("OperatorToken");
            }
        }
        private string _OperatorToken;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> PayorSignDate
        {
            get
            {
                return _PayorSignDate;
            }
            // The sign dates are independent nullable values; no order between PayorSignDate and
            // OperatorSignDate is enforced.
            set
            {
                ReportPropertyChanging("PayorSignDate");
                _PayorSignDate = StructuralObject.SetValidValue(value, "PayorSignDate");
                ReportPropertyChanged("PayorSignDate");
            }
        }
        private Nullable<global::System.DateTime> _PayorSignDate;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> OperatorSignDate
        {
            get
            {
                return _OperatorSignDate;
            }
            set
            {
                ReportPropertyChanging("OperatorSignDate");
                _OperatorSignDate = StructuralObject.SetValidValue(value, "OperatorSignDate");
                ReportPropertyChanged("OperatorSignDate");
            }
        }
        private Nullable<global::System.DateTime> _OperatorSignDate;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
            }
        }
        private long _OrderID;

        /// <summary>
        /// Stored as a flag only; the class does not copy payor values into the operator fields
        /// when it is true.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool IsPayorOperatorSame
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
        private bool _IsPayorOperatorSame;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> RequestPortal
        {
            // A nullable int stored as given; this class gives it no fixed set of values.
            get
            {
                return _RequestPortal;
            }
            set
            {
                ReportPropertyChanging("RequestPortal");
                _RequestPortal = StructuralObject.SetValidValue(value, "RequestPortal");
                ReportPropertyChanged("RequestPortal");
            }
        }
        private Nullable<int> _RequestPortal;

        /// <summary>
        /// Like OperatorToken, it is nullable and stored unchanged; the class neither creates nor
        /// compares tokens.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string PayorToken
        {
            get
            {
                return _PayorToken;
            }
            set
            {
                ReportPropertyChanging("PayorToken");
                _PayorToken = StructuralObject.SetValidValue(value, true, "PayorToken");
                ReportPropertyChanged("PayorToken");
            }
        }
        private string _PayorToken;

        /// <summary>
        /// Optional long with no related object exposed here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> ComporId
        {
            get
            {
                return _ComporId;
            }
            set
            {
                ReportPropertyChanging("ComporId");
                _ComporId = StructuralObject.SetValidValue(value, "ComporId");
                ReportPropertyChanged("ComporId");
            }
        }
        private Nullable<long> _ComporId;

        /// <summary>
        /// Optional, alongside the required OrderID; the class does not check that the two relate.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> SubOrderID
        {
            get
            {
                return _SubOrderID;
            }
            set
            {
                ReportPropertyChanging("SubOrderID");
                _SubOrderID = StructuralObject.SetValidValue(value, "SubOrderID");
                ReportPropertyChanged("SubOrderID");
            }
        }
        private Nullable<long> _SubOrderID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string TermsAndConditionCheckedCheckBox
        {
            get
            {
                return _TermsAndConditionCheckedCheckBox;
            }
            // Holds a string rather than a bool, and accepts null through the true argument to
            // SetValidValue.
            set
            {
                ReportPropertyChanging("TermsAndConditionCheckedCheckBox");
                _TermsAndConditionCheckedCheckBox = StructuralObject.SetValidValue(value, true, "TermsAndConditionCheckedCheckBox");
                ReportPropertyChanged("TermsAndConditionCheckedCheckBox");
            }
        }
        private string _TermsAndConditionCheckedCheckBox;
    }
}
