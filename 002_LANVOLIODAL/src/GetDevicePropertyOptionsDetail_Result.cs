/*
 * Carries one device property option row as an Entity Framework complex object: a required Int64
 * ID, the property's name and Int64 ID, and the option's text and Int64 ID, all five non-nullable.
 * The factory takes every value, so an instance from it is complete; the two strings go through
 * SetValidValue with nullability off, and a null for either throws. No member is optional. Each
 * setter runs the Changing hook, the tracker notices and the Changed hook around the assignment.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetDevicePropertyOptionsDetail_Result")]
    public partial class GetDevicePropertyOptionsDetail_Result: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetDevicePropertyOptionsDetail_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="devicePropertyName">Initial value of the DevicePropertyName property.</param>
        /// <param name="devicePropertyID">Initial value of the DevicePropertyID property.</param>
        /// <param name="devicePropertyOption">Initial value of the DevicePropertyOption property.</param>
        /// <param name="devicePropertyOptionID">Initial value of the DevicePropertyOptionID property.</param>
        public static GetDevicePropertyOptionsDetail_Result CreateGetDevicePropertyOptionsDetail_Result(global::System.Int64 id, global::System.String devicePropertyName, global::System.Int64 devicePropertyID, global::System.String devicePropertyOption, global::System.Int64 devicePropertyOptionID)
        {
            // A fresh instance has 0 in every Int64 member and null in both strings until the
            // assignments below.
            GetDevicePropertyOptionsDetail_Result getDevicePropertyOptionsDetail_Result = new GetDevicePropertyOptionsDetail_Result();
            // Assignments run in parameter order through the setters, so each one raises its hooks
            // and notices.
            getDevicePropertyOptionsDetail_Result.ID = id;
            getDevicePropertyOptionsDetail_Result.DevicePropertyName = devicePropertyName;
            // Value-type IDs cannot fail, so only the two string assignments can stop the factory.
            getDevicePropertyOptionsDetail_Result.DevicePropertyID = devicePropertyID;
            // With devicePropertyOption null, ID, DevicePropertyName and DevicePropertyID are
            // already set when this line throws, and the instance is discarded.
            getDevicePropertyOptionsDetail_Result.DevicePropertyOption = devicePropertyOption;
            // Last step; once it completes every member holds the caller's value.
            getDevicePropertyOptionsDetail_Result.DevicePropertyOptionID = devicePropertyOptionID;
            return getDevicePropertyOptionsDetail_Result;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Row ID, separate from DevicePropertyID and DevicePropertyOptionID; nothing here keeps
        /// them distinct or related.
        /// </summary>
        private global::System.Int64 _ID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        /// <summary>
        /// Required name; the setter below rejects null.
        /// </summary>
        private global::System.String _DevicePropertyName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DevicePropertyName
        {
            get
            {
                return _DevicePropertyName;
            }
            set
            {
                OnDevicePropertyNameChanging(value);
                ReportPropertyChanging("DevicePropertyName");
                // false means null raises a ConstraintException, so the field never holds null
                // after a successful set.
                _DevicePropertyName = StructuralObject.SetValidValue(value, false, "DevicePropertyName");
                ReportPropertyChanged("DevicePropertyName");
                OnDevicePropertyNameChanged();
            }
        }
        partial void OnDevicePropertyNameChanging(global::System.String value);
        partial void OnDevicePropertyNameChanged();
        /// <summary>
        /// Int64 with no range check; 0 is both the default and an accepted value.
        /// </summary>
        private global::System.Int64 _DevicePropertyID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 DevicePropertyID
        {
            get
            {
                return _DevicePropertyID;
            }
            set
            {
                OnDevicePropertyIDChanging(value);
                ReportPropertyChanging("DevicePropertyID");
                _DevicePropertyID = StructuralObject.SetValidValue(value, "DevicePropertyID");
                ReportPropertyChanged("DevicePropertyID");
                OnDevicePropertyIDChanged();
            }
        }
        partial void OnDevicePropertyIDChanging(global::System.Int64 value);
        partial void OnDevicePropertyIDChanged();
        /// <summary>
        /// Required option text, checked for null the same way as DevicePropertyName.
        /// </summary>
        private global::System.String _DevicePropertyOption;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String DevicePropertyOption
        {
            get
            {
                return _DevicePropertyOption;
            }
            set
            {
                OnDevicePropertyOptionChanging(value);
                ReportPropertyChanging("DevicePropertyOption");
                // Only null is refused; any other string is stored as given.
                _DevicePropertyOption = StructuralObject.SetValidValue(value, false, "DevicePropertyOption");
                ReportPropertyChanged("DevicePropertyOption");
                OnDevicePropertyOptionChanged();
            }
        }
        partial void OnDevicePropertyOptionChanging(global::System.String value);
        partial void OnDevicePropertyOptionChanged();
        /// <summary>
        /// Option ID, stored without validation like the other Int64 members.
        /// </summary>
        private global::System.Int64 _DevicePropertyOptionID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 DevicePropertyOptionID
        {
            get
            {
                return _DevicePropertyOptionID;
            }
            set
            {
                OnDevicePropertyOptionIDChanging(value);
                ReportPropertyChanging("DevicePropertyOptionID");
                _DevicePropertyOptionID = StructuralObject.SetValidValue(value, "DevicePropertyOptionID");
                ReportPropertyChanged("DevicePropertyOptionID");
                OnDevicePropertyOptionIDChanged();
            }
        }
        partial void OnDevicePropertyOptionIDChanging(global::System.Int64 value);
        partial void OnDevicePropertyOptionIDChanged();

        #endregion
    
    }
}
