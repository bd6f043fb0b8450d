namespace LANVOLIO.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="BillingProfileDetails")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BillingProfileDetails : EntityObject
    {
        private int _ID;
        private int _BillingProfileID;
        private Nullable<int> _DeviceTypeID;
        private decimal _RegularPrice;
        private decimal _CompPrice;
        private decimal _RewardPoint;
        private bool _IsEnable;
        private Nullable<bool> _IsForPartialRefund;
        private string _PartialRefundFor;
        private bool _IsDispalyOnReservationPortal;
        private bool _isDeleted;
        private int _LocationID;
        private Nullable<long> _CreatedBy;
        private Nullable<System.DateTime> _CreatedDate;
        private Nullable<long> _UpdatedBy;
        private Nullable<System.DateTime> _UpdatedDate;
        private Nullable<int> _DisplaySequence;
        private Nullable<int> _BillingProfileType;
        private string _Description;
    
        public static BillingProfileDetails CreateBillingProfileDetails(int id, int billingProfileID, decimal regularPrice, decimal compPrice, decimal rewardPoint, bool isEnable, bool isDispalyOnReservationPortal, bool isDeleted, int locationID)
        {
            BillingProfileDetails billingProfileDetails = new BillingProfileDetails();
            billingProfileDetails.ID = id;
            billingProfileDetails.BillingProfileID = billingProfileID;
            billingProfileDetails.RegularPrice = regularPrice;
            billingProfileDetails.CompPrice = compPrice;
            billingProfileDetails.RewardPoint = rewardPoint;
            billingProfileDetails.IsEnable = isEnable;
            billingProfileDetails.IsDispalyOnReservationPortal = isDispalyOnReservationPortal;
            billingProfileDetails.isDeleted = isDeleted;
            billingProfileDetails.LocationID = locationID;
            return billingProfileDetails;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int BillingProfileID
        {
            get
            {
                return _BillingProfileID;
            }
            set
            {
                ReportPropertyChanging("BillingProfileID");
                _BillingProfileID = StructuralObject.SetValidValue(value, "BillingProfileID");
                ReportPropertyChanged("BillingProfileID");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DeviceTypeID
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal RegularPrice
        {
            get
            {
                return _RegularPrice;
            }
            set
            {
                ReportPropertyChanging("RegularPrice");
                _RegularPrice = StructuralObject.SetValidValue(value, "RegularPrice");
                ReportPropertyChanged("RegularPrice");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal CompPrice
        {
            get
            {
                return _CompPrice;
            }
            set
            {
                ReportPropertyChanging("CompPrice");
                _CompPrice = StructuralObject.SetValidValue(value, "CompPrice");
                ReportPropertyChanged("CompPrice");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal RewardPoint
        {
            get
            {
                return _RewardPoint;
            }
            set
            {
                ReportPropertyChanging("RewardPoint");
                _RewardPoint = StructuralObject.SetValidValue(value, "RewardPoint");
                ReportPropertyChanged("RewardPoint");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsEnable
        {
            get
            {
                return _IsEnable;
            }
            set
            {
                ReportPropertyChanging("IsEnable");
                _IsEnable = StructuralObject.SetValidValue(value, "IsEnable");
                ReportPropertyChanged("IsEnable");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsForPartialRefund
        {
            get
            {
                return _IsForPartialRefund;
            }
            set
            {
                ReportPropertyChanging("IsForPartialRefund");
                _IsForPartialRefund = StructuralObject.SetValidValue(value, "IsForPartialRefund");
                ReportPropertyChanged("IsForPartialRefund");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string PartialRefundFor
        {
            get
            {
                return _PartialRefundFor;
            }
            set
            {
                ReportPropertyChanging("PartialRefundFor");
                _PartialRefundFor = StructuralObject.SetValidValue(value, true, "PartialRefundFor");
                ReportPropertyChanged("PartialRefundFor");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsDispalyOnReservationPortal
        {
            get
            {
                return _IsDispalyOnReservationPortal;
            }
            set
            {
                ReportPropertyChanging("IsDispalyOnReservationPortal");
                _IsDispalyOnReservationPortal = StructuralObject.SetValidValue(value, "IsDispalyOnReservationPortal");
                ReportPropertyChanged("IsDispalyOnReservationPortal");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool isDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                ReportPropertyChanging("isDeleted");
                _isDeleted = StructuralObject.SetValidValue(value, "isDeleted");
                ReportPropertyChanged("isDeleted");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LocationID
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> CreatedDate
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DisplaySequence
        {
            get
            {
                return _DisplaySequence;
            }
            set
            {
                ReportPropertyChanging("DisplaySequence");
                _DisplaySequence = StructuralObject.SetValidValue(value, "DisplaySequence");
                ReportPropertyChanged("DisplaySequence");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> BillingProfileType
        {
            get
            {
                return _BillingProfileType;
            }
            set
            {
                ReportPropertyChanging("BillingProfileType");
                _BillingProfileType = StructuralObject.SetValidValue(value, "BillingProfileType");
                ReportPropertyChanged("BillingProfileType");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        
    	[XmlIgnoreAttribute()]
    	[SoapIgnoreAttribute()]
    	[DataMemberAttribute()]
    	[EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_BillingProfileDetail_BillingProfile", "BillingProfile")]
    	public BillingProfile BillingProfile
    	{
    		get
    		{
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BillingProfile>("LANVOLIOModel.FK_BillingProfileDetail_BillingProfile", "BillingProfile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BillingProfile>("LANVOLIOModel.FK_BillingProfileDetail_BillingProfile", "BillingProfile").Value = value;
            }
        }
    	
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BillingProfile> BillingProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BillingProfile>("LANVOLIOModel.FK_BillingProfileDetail_BillingProfile", "BillingProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BillingProfile>("LANVOLIOModel.FK_BillingProfileDetail_BillingProfile", "BillingProfile", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="BillingProfilePriceDescription")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BillingProfilePriceDescription : EntityObject
    {
        private int _ID;
        private int _DeviceTypeID;
        private int _LocationID;
        private string _CompPriceDescription;
        private string _RegularPriceDescription;
    
        public static BillingProfilePriceDescription CreateBillingProfilePriceDescription(int id, int deviceTypeID, int locationID)
        {
            BillingProfilePriceDescription billingProfilePriceDescription = new BillingProfilePriceDescription();
            billingProfilePriceDescription.ID = id;
            billingProfilePriceDescription.DeviceTypeID = deviceTypeID;
            billingProfilePriceDescription.LocationID = locationID;
            return billingProfilePriceDescription;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LocationID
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string CompPriceDescription
        {
            get
            {
                return _CompPriceDescription;
            }
            set
            {
                ReportPropertyChanging("CompPriceDescription");
                _CompPriceDescription = StructuralObject.SetValidValue(value, true, "CompPriceDescription");
                ReportPropertyChanged("CompPriceDescription");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RegularPriceDescription
        {
            get
            {
                return _RegularPriceDescription;
            }
            set
            {
                ReportPropertyChanging("RegularPriceDescription");
                _RegularPriceDescription = StructuralObject.SetValidValue(value, true, "RegularPriceDescription");
                ReportPropertyChanged("RegularPriceDescription");
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="CardType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CardType : EntityObject
    {
        private int _ID;
        private string _CardTypeName;
    
        public static CardType CreateCardType(int id, string cardTypeName)
        {
            CardType cardType = new CardType();
            cardType.ID = id;
            cardType.CardTypeName = cardTypeName;
            return cardType;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CardTypeName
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
        
    	[XmlIgnoreAttribute()]
    	[SoapIgnoreAttribute()]
    	[DataMemberAttribute()]
    	[EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_AuthorizedPaymentProfile_CardType", "AuthorizedPaymentProfile")]
    	public EntityCollection<AuthorizedPaymentProfile> AuthorizedPaymentProfiles
    	{
    		get
    		{
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AuthorizedPaymentProfile>("LANVOLIOModel.FK_AuthorizedPaymentProfile_CardType", "AuthorizedPaymentProfile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AuthorizedPaymentProfile>("LANVOLIOModel.FK_AuthorizedPaymentProfile_CardType", "AuthorizedPaymentProfile", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="CMSTemplate")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CMSTemplate : EntityObject
    {
        private int _ID;
        private string _CMSTitle;
        private string _CMSContent;
        private string _CMSName;
        private Nullable<long> _CreatedBy;
        private System.DateTime _CreatedDate;
        private System.DateTime _UpdatedDate;
        private Nullable<long> _UpdatedBy;
        private Nullable<bool> _IsDeleted;
    
        public static CMSTemplate CreateCMSTemplate(int id, string cMSTitle, string cMSContent, string cMSName, global::System.DateTime createdDate, global::System.DateTime updatedDate)
        {
            CMSTemplate cMSTemplate = new CMSTemplate();
            cMSTemplate.ID = id;
            cMSTemplate.CMSTitle = cMSTitle;
            cMSTemplate.CMSContent = cMSContent;
            cMSTemplate.CMSName = cMSName;
            cMSTemplate.CreatedDate = createdDate;
            cMSTemplate.UpdatedDate = updatedDate;
            return cMSTemplate;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CMSTitle
        {
            get
            {
                return _CMSTitle;
            }
            set
            {
                ReportPropertyChanging("CMSTitle");
                _CMSTitle = StructuralObject.SetValidValue(value, false, "CMSTitle");
                ReportPropertyChanged("CMSTitle");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CMSContent
        {
            get
            {
                return _CMSContent;
            }
            set
            {
                ReportPropertyChanging("CMSContent");
                _CMSContent = StructuralObject.SetValidValue(value, false, "CMSContent");
                ReportPropertyChanged("CMSContent");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CMSName
        {
            get
            {
                return _CMSName;
            }
            set
            {
                ReportPropertyChanging("CMSName");
                _CMSName = StructuralObject.SetValidValue(value, false, "CMSName");
                ReportPropertyChanged("CMSName");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedDate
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
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
            }
        }
          
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value, "IsDeleted");
                ReportPropertyChanged("IsDeleted");
            }
        }
    }
}
