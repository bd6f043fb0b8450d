/*
 * Holds one row of the LANVOLIOModel complex type GetRestrictedAccessoryByLocationID: an integer
 * ID and a required AccessoryTypeName. The factory sets both through their setters, so a null name
 * fails there. Every setter runs the Changing hook, the changing report, validation and store, the
 * changed report and the Changed hook, in that order.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetRestrictedAccessoryByLocationID")]
    public partial class GetRestrictedAccessoryByLocationID : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetRestrictedAccessoryByLocationID Object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="accessoryTypeName">Initial value of the AccessoryTypeName property.</param>
        public static GetRestrictedAccessoryByLocationID CreateGetRestrictedAccessoryByLocationID(global::System.Int32 id, global::System.String accessoryTypeName)
        {
            // Both properties are required, so this factory covers the whole type. Passing null
            // for accessoryTypeName throws from SetValidValue on the second assignment, after ID
            // is already set.
            GetRestrictedAccessoryByLocationID getRestrictedAccessoryByLocationID = new GetRestrictedAccessoryByLocationID();
            getRestrictedAccessoryByLocationID.ID = id;
            getRestrictedAccessoryByLocationID.AccessoryTypeName = accessoryTypeName;
            return getRestrictedAccessoryByLocationID;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // The Int32 passes through; 0 or a negative ID is not rejected.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AccessoryTypeName
        {
            get
            {
                return _AccessoryTypeName;
            }
            set
            {
                OnAccessoryTypeNameChanging(value);
                ReportPropertyChanging("AccessoryTypeName");
                // The false argument marks the name required: null throws, and an empty string is
                // stored.
                _AccessoryTypeName = StructuralObject.SetValidValue(value, false, "AccessoryTypeName");
                ReportPropertyChanged("AccessoryTypeName");
                OnAccessoryTypeNameChanged();
            }
        }
        /// <summary>
        /// Backing store; null on a new instance until the factory or the setter assigns it.
        /// </summary>
        private global::System.String _AccessoryTypeName;
        partial void OnAccessoryTypeNameChanging(global::System.String value);
        partial void OnAccessoryTypeNameChanged();
        #endregion
    
    
    }
}
