namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    [System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="UsedCreditCardDetail")]
    public class UsedCreditCardDetail : System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Member
        
        /// <summary>
        /// Create a new UsedCreditCardDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="cardTypeName">Initial value of the CardTypeName property.</param>
        /// <param name="cardExpDate">Initial value of the CardExpDate property.</param>
        public static UsedCreditCardDetail CreateUsedCreditCardDetail(long id, global::System.String cardTypeName, global::System.DateTime cardExpDate)
        {
            UsedCreditCardDetail usedCreditCardDetail = new UsedCreditCardDetail();
            usedCreditCardDetail.ID = id;
            usedCreditCardDetail.CardTypeName = cardTypeName;
            usedCreditCardDetail.CardExpDate = cardExpDate;
            return usedCreditCardDetail;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
            }
        }
        private long _ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CardTypeName
        {
            get
            {
                return _CardTypeName;
            }
            set
            {
                ReportPropertyChanging("CardTypeName");
                _CardTypeName = StructuralObject.SetValidValue(value, false, "CardTypeName");
                ReportPropertyChanged("CardTypeName");
            }
        }
        private global::System.String _CardTypeName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CardLastFourDigit
        {
            get
            {
                return _CardLastFourDigit;
            }
            set
            {
                ReportPropertyChanging("CardLastFourDigit");
                _CardLastFourDigit = StructuralObject.SetValidValue(value, true, "CardLastFourDigit");
                ReportPropertyChanged("CardLastFourDigit");
            }
        }
        private global::System.String _CardLastFourDigit;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CardExpDate
        {
            get
            {
                return _CardExpDate;
            }
            set
            {
                ReportPropertyChanging("CardExpDate");
                _CardExpDate = StructuralObject.SetValidValue(value, "CardExpDate");
                ReportPropertyChanged("CardExpDate");
            }
        }
        private global::System.DateTime _CardExpDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastAccessDate
        {
            get
            {
                return _LastAccessDate;
            }
            set
            {
                ReportPropertyChanging("LastAccessDate");
                _LastAccessDate = StructuralObject.SetValidValue(value, "LastAccessDate");
                ReportPropertyChanged("LastAccessDate");
            }
        }
        private Nullable<global::System.DateTime> _LastAccessDate;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> OrderIndex
        {
            get
            {
                return _OrderIndex;
            }
            set
            {
                ReportPropertyChanging("OrderIndex");
                _OrderIndex = StructuralObject.SetValidValue(value, "OrderIndex");
                ReportPropertyChanged("OrderIndex");
            }
        }
        private Nullable<int> _OrderIndex;
        #endregion
    
    }
}
