/*
 * Holds a single nullable EmailAddress string as an Entity Framework complex object. With no
 * required member there is no factory method; a new instance starts with EmailAddress null, and
 * the setter wraps the assignment in the partial hooks and the tracker's changing and changed
 * notices.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetEmailByCustomerName")]
    public partial class GetEmailByCustomerName: ComplexObject
    {

        #region Primitive Properties
    
        /// <summary>
        /// Only member of the class; nullable in the model.
        /// </summary>
        private global::System.String _EmailAddress;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
                // true lets null be stored, so an absent address stays null; no format check is
                // made.
                _EmailAddress = StructuralObject.SetValidValue(value, true, "EmailAddress");
                ReportPropertyChanged("EmailAddress");
                OnEmailAddressChanged();
            }
        }
        partial void OnEmailAddressChanging(global::System.String value);
        partial void OnEmailAddressChanged();

        #endregion
    
    }
}
