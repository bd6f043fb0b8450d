using System;
using System.Data.Entity.Core.Objects.DataClasses;

namespace LANVOLIO.DAL
{
    #region Complex Objects
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="CheckBillingProfileAvailability")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class CheckBillingProfileAvailability : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Result
        {
            get
            {
                return _Result;
            }
            set
            {
                OnResultChanging(value);
                ReportPropertyChanging("Result");
                _Result = StructuralObject.SetValidValue(value, true, "Result");
                ReportPropertyChanged("Result");
                OnResultChanged();
            }
        }
        private global::System.String _Result;

        #endregion

        #region Partial Methods
        partial void OnResultChanging(global::System.String value);
        partial void OnResultChanged();

        #endregion
    }

    #endregion

    
}
