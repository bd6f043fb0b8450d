/*
 * Declares a small entity mapped to the LANVOLIOModel type OperatorShortInfo, holding a key, a
 * single name string and a customer key. Its setters follow the same report-changing, validate,
 * report-changed sequence as Operator. It has no navigation properties, so it reaches no other
 * entity through the RelationshipManager.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="OperatorShortInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class OperatorShortInfo : EntityObject
    {
        /// <summary>
        /// Create a new OperatorShortInfo object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static OperatorShortInfo CreateOperatorShortInfo(long id)
        {
            // Only the key is filled; OperatorName and CustomerID stay null until set.
            OperatorShortInfo operatorShortInfo = new OperatorShortInfo();
            operatorShortInfo.ID = id;
            return operatorShortInfo;
        }

        private long _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Equal-value guard, as on Operator's key: rewriting the same ID sends no change
                // notification that a tracked entity would reject.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// The name is one nullable string, unlike Operator's separate required first and last
        /// names, so null is accepted here.
        /// </summary>
        private string _OperatorName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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

        /// <summary>
        /// Plain nullable key with no Customer navigation property beside it in this class.
        /// </summary>
        private Nullable<long> _CustomerID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
    }
}
