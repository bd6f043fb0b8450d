/*
 * Maps CustomerShortInfo, a two-column customer projection, to an Entity Framework ObjectContext
 * entity whose key is the pair ID and CustomerName together. Both setters skip notifications when
 * the value is unchanged and otherwise report the change around StructuralObject.SetValidValue;
 * the factory sets both key parts.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="CustomerShortInfo")]
    public class CustomerShortInfo : EntityObject
    {
        public static CustomerShortInfo CreateCustomerShortInfo(long id, string customerName)
        {
            CustomerShortInfo customerShortInfo = new CustomerShortInfo();
            customerShortInfo.ID = id;
            customerShortInfo.CustomerName = customerName;
            return customerShortInfo;
        }
        private long _ID;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private string _CustomerName;
        /// <summary>
        /// CustomerName is also marked as a key property, so the entity key is composite and two
        /// rows with the same ID but different names count as different entities.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public string CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                // The string != compares text, so assigning an equal but separate string raises no
                // change events; a null name is still rejected by SetValidValue with false.
                if (_CustomerName != value)
                {
                    ReportPropertyChanging("CustomerName");
                    _CustomerName = StructuralObject.SetValidValue(value, false, "CustomerName");
                    ReportPropertyChanged("CustomerName");
                }
            }
        }
    }
}
