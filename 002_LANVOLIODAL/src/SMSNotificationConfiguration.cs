/*
 * Defines an Entity Framework entity for the LANVOLIOModel SMSNotificationConfiguration type, with
 * a long key and six scalar settings. Each setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged so an attached ObjectContext can track the change. Each value also passes
 * through StructuralObject.SetValidValue, which applies the nullability declared in that
 * property's EdmScalarProperty attribute. The static factory builds an instance through those same
 * setters, so the required string values are checked at creation time. DataContract with
 * IsReference=true keeps object identity when the entity is serialized by the data contract
 * serializer.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable()]
    [EdmEntityType(NamespaceName="LANVOLIOModel", Name="SMSNotificationConfiguration")]
    [DataContract(IsReference=true)]
    public class SMSNotificationConfiguration : EntityObject
    {
        // Backing fields for scalar properties
        private long _ID;
        private string _InitialNotification;
        /// <summary>
        /// A value type with no null state: an instance that never sets it holds 0, which the model
        /// still accepts as a non-null value.
        /// </summary>
        private int _FinalNotification;
        private string _NotificationToCharge;
        private string _ElectricDeviceId;
        /// <summary>
        /// Nullable, matching IsNullable=true on LateNotification, so null means no value rather
        /// than zero.
        /// </summary>
        private Nullable<int> _LateNotification;
        private string _DashboardHighlight;

        #region Factory Method
		
        /// <summary>
        /// Create a new SMSNotificationConfiguration object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="initialNotification">Initial value of the InitialNotification property.</param>
        /// <param name="finalNotification">Initial value of the FinalNotification property.</param>
        /// <param name="notificationToCharge">Initial value of the NotificationToCharge property.</param>
        public static SMSNotificationConfiguration CreateSMSNotificationConfiguration(long id, string initialNotification, int finalNotification, string notificationToCharge)
        {
            // The object initializer runs the property setters, so a null initialNotification or
            // notificationToCharge throws here and not later at save time; ElectricDeviceId,
            // LateNotification and DashboardHighlight stay null.
            return new SMSNotificationConfiguration
            {
                ID = id,
                InitialNotification = initialNotification,
                FinalNotification = finalNotification,
                NotificationToCharge = notificationToCharge
            };
        }

        #endregion

        #region A Model-Defined Scalar Property

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares first, so assigning the value it already holds
                // raises no notifications; the other setters report even when the value does not
                // change.
                if (_ID != value)
                {
                    // Changing is reported before the field is written so the tracker can record
                    // the original value, and Changed afterwards marks the property modified.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string InitialNotification
        {
            get
            {
                return _InitialNotification;
            }
            set
            {
                ReportPropertyChanging("InitialNotification");
                // Passing false as isNullable makes SetValidValue reject null with a constraint
                // exception, while an empty string is accepted as given.
                _InitialNotification = StructuralObject.SetValidValue(value, false, "InitialNotification");
                ReportPropertyChanged("InitialNotification");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int FinalNotification
        {
            get
            {
                return _FinalNotification;
            }
            set
            {
                ReportPropertyChanging("FinalNotification");
                _FinalNotification = StructuralObject.SetValidValue(value, "FinalNotification");
                ReportPropertyChanged("FinalNotification");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string NotificationToCharge
        {
            get
            {
                return _NotificationToCharge;
            }
            set
            {
                ReportPropertyChanging("NotificationToCharge");
                // Follows the same non-null rule as InitialNotification, so this value is required
                // both in the factory and in later assignments.
                _NotificationToCharge = StructuralObject.SetValidValue(value, false, "NotificationToCharge");
                ReportPropertyChanged("NotificationToCharge");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ElectricDeviceId
        {
            get
            {
                return _ElectricDeviceId;
            }
            set
            {
                ReportPropertyChanging("ElectricDeviceId");
                // Passing true lets null through, so this property can be cleared.
                _ElectricDeviceId = StructuralObject.SetValidValue(value, true, "ElectricDeviceId");
                ReportPropertyChanged("ElectricDeviceId");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LateNotification
        {
            get
            {
                return _LateNotification;
            }
            set
            {
                ReportPropertyChanging("LateNotification");
                // The Nullable<int> overload does no null check, so null is stored as a cleared
                // value.
                _LateNotification = StructuralObject.SetValidValue(value, "LateNotification");
                ReportPropertyChanged("LateNotification");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string DashboardHighlight
        {
            get
            {
                return _DashboardHighlight;
            }
            set
            {
                ReportPropertyChanging("DashboardHighlight");
                _DashboardHighlight = StructuralObject.SetValidValue(value, true, "DashboardHighlight");
                ReportPropertyChanged("DashboardHighlight");
            }
        }

        #endregion
    }
}
