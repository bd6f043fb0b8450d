using System;

namespace LANVOLIO.DAL
{
    /// <summary>
    /// Class representing the ComplexType "LANVOLIOModel.GetMaintenanceDetail_Result".
    /// To learn more about complex types, see http://go.microsoft.com/fwlink/?LinkId=398608 (Working with Complex Types).
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetMaintenanceDetail_Result")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GetMaintenanceDetail_Result : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new GetMaintenanceDetail_Result object.
        /// </summary>
        /// <param name="maintenanceFormId">Initial value of the MaintenanceFormId property.</param>
        public static GetMaintenanceDetail_Result CreateGetMaintenanceDetail_Result(global::System.Int32 maintenanceFormId)
        {
            GetMaintenanceDetail_Result getMaintenanceDetail_Result = new GetMaintenanceDetail_Result();
            getMaintenanceDetail_Result.MaintenanceFormId = maintenanceFormId;
            return getMaintenanceDetail_Result;
        }
    
        #endregion
        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 MaintenanceFormId
        {
            get
            {
                return _MaintenanceFormId;
            }
            set
            {
                OnMaintenanceFormIdChanging(value);
                ReportPropertyChanging("MaintenanceFormId");
                _MaintenanceFormId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "MaintenanceFormId");
                ReportPropertyChanged("MaintenanceFormId");
                OnMaintenanceFormIdChanged();
            }
        }
        private global::System.Int32 _MaintenanceFormId;
        partial void OnMaintenanceFormIdChanging(global::System.Int32 value);
        partial void OnMaintenanceFormIdChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                OnCommentChanging(value);
                ReportPropertyChanging("Comment");
                _Comment = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Comment");
                ReportPropertyChanged("Comment");
                OnCommentChanged();
            }
        }
        private global::System.String _Comment;
        partial void OnCommentChanging(global::System.String value);
        partial void OnCommentChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AcknowledgeBy
        {
            get
            {
                return _AcknowledgeBy;
            }
            set
            {
                OnAcknowledgeByChanging(value);
                ReportPropertyChanging("AcknowledgeBy");
                _AcknowledgeBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "AcknowledgeBy");
                ReportPropertyChanged("AcknowledgeBy");
                OnAcknowledgeByChanged();
            }
        }
        private global::System.String _AcknowledgeBy;
        partial void OnAcknowledgeByChanging(global::System.String value);
        partial void OnAcknowledgeByChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> AssignBy
        {
            get
            {
                return _AssignBy;
            }
            set
            {
                OnAssignByChanging(value);
                ReportPropertyChanging("AssignBy");
                _AssignBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "AssignBy");
                ReportPropertyChanged("AssignBy");
                OnAssignByChanged();
            }
        }
        private Nullable<global::System.Int64> _AssignBy;
        partial void OnAssignByChanging(Nullable<global::System.Int64> value);
        partial void OnAssignByChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "Status");
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private Nullable<global::System.Int32> _Status;
        partial void OnStatusChanging(Nullable<global::System.Int32> value);
        partial void OnStatusChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> DeviceTypeId
        {
            get
            {
                return _DeviceTypeId;
            }
            set
            {
                OnDeviceTypeIdChanging(value);
                ReportPropertyChanging("DeviceTypeId");
                _DeviceTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "DeviceTypeId");
                ReportPropertyChanged("DeviceTypeId");
                OnDeviceTypeIdChanged();
            }
        }
        private Nullable<global::System.Int64> _DeviceTypeId;
        partial void OnDeviceTypeIdChanging(Nullable<global::System.Int64> value);
        partial void OnDeviceTypeIdChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> ParentLocationId
        {
            get
            {
                return _ParentLocationId;
            }
            set
            {
                OnParentLocationIdChanging(value);
                ReportPropertyChanging("ParentLocationId");
                _ParentLocationId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ParentLocationId");
                ReportPropertyChanged("ParentLocationId");
                OnParentLocationIdChanged();
            }
        }
        private Nullable<global::System.Int64> _ParentLocationId;
        partial void OnParentLocationIdChanging(Nullable<global::System.Int64> value);
        partial void OnParentLocationIdChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                OnCreatedByChanging(value);
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedBy");
                ReportPropertyChanged("CreatedBy");
                OnCreatedByChanged();
            }
        }
        private Nullable<global::System.Int64> _CreatedBy;
        partial void OnCreatedByChanging(Nullable<global::System.Int64> value);
        partial void OnCreatedByChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                OnCreatedOnChanging(value);
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CreatedOn");
                ReportPropertyChanged("CreatedOn");
                OnCreatedOnChanged();
            }
        }
        private global::System.String _CreatedOn;
        partial void OnCreatedOnChanging(global::System.String value);
        partial void OnCreatedOnChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UpdatedOn
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                OnUpdatedOnChanging(value);
                ReportPropertyChanging("UpdatedOn");
                _UpdatedOn = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "UpdatedOn");
                ReportPropertyChanged("UpdatedOn");
                OnUpdatedOnChanged();
            }
        }
        private global::System.String _UpdatedOn;
        partial void OnUpdatedOnChanging(global::System.String value);
        partial void OnUpdatedOnChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                OnUpdatedByChanging(value);
                ReportPropertyChanging("UpdatedBy");
                _UpdatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "UpdatedBy");
                ReportPropertyChanged("UpdatedBy");
                OnUpdatedByChanged();
            }
        }
        private Nullable<global::System.Int64> _UpdatedBy;
        partial void OnUpdatedByChanging(Nullable<global::System.Int64> value);
        partial void OnUpdatedByChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PDFContent
        {
            get
            {
                return _PDFContent;
            }
            set
            {
                OnPDFContentChanging(value);
                ReportPropertyChanging("PDFContent");
                _PDFContent = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "PDFContent");
                ReportPropertyChanged("PDFContent");
                OnPDFContentChanged();
            }
        }
        private global::System.String _PDFContent;
        partial void OnPDFContentChanging(global::System.String value);
        partial void OnPDFContentChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ReturnedToInventory
        {
            get
            {
                return _ReturnedToInventory;
            }
            set
            {
                OnReturnedToInventoryChanging(value);
                ReportPropertyChanging("ReturnedToInventory");
                _ReturnedToInventory = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ReturnedToInventory");
                ReportPropertyChanged("ReturnedToInventory");
                OnReturnedToInventoryChanged();
            }
        }
        private global::System.String _ReturnedToInventory;
        partial void OnReturnedToInventoryChanging(global::System.String value);
        partial void OnReturnedToInventoryChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RemovedFromInventory
        {
            get
            {
                return _RemovedFromInventory;
            }
            set
            {
                OnRemovedFromInventoryChanging(value);
                ReportPropertyChanging("RemovedFromInventory");
                _RemovedFromInventory = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "RemovedFromInventory");
                ReportPropertyChanged("RemovedFromInventory");
                OnRemovedFromInventoryChanged();
            }
        }
        private global::System.String _RemovedFromInventory;
        partial void OnRemovedFromInventoryChanging(global::System.String value);
        partial void OnRemovedFromInventoryChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsDefaultTemplate
        {
            get
            {
                return _IsDefaultTemplate;
            }
            set
            {
                OnIsDefaultTemplateChanging(value);
                ReportPropertyChanging("IsDefaultTemplate");
                _IsDefaultTemplate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDefaultTemplate");
                ReportPropertyChanged("IsDefaultTemplate");
                OnIsDefaultTemplateChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsDefaultTemplate;
        partial void OnIsDefaultTemplateChanging(Nullable<global::System.Boolean> value);
        partial void OnIsDefaultTemplateChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CreatedByName
        {
            get
            {
                return _CreatedByName;
            }
            set
            {
                OnCreatedByNameChanging(value);
                ReportPropertyChanging("CreatedByName");
                _CreatedByName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CreatedByName");
                ReportPropertyChanged("CreatedByName");
                OnCreatedByNameChanged();
            }
        }
        private global::System.String _CreatedByName;
        partial void OnCreatedByNameChanging(global::System.String value);
        partial void OnCreatedByNameChanged();

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ParentLocationName
        {
            get
            {
                return _ParentLocationName;
            }
            set
            {
                OnParentLocationNameChanging(value);
                ReportPropertyChanging("ParentLocationName");
                _ParentLocationName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ParentLocationName");
                ReportPropertyChanged("ParentLocationName");
                OnParentLocationNameChanged();
            }
        }
        private global::System.String _ParentLocationName;
        partial void OnParentLocationNameChanging(global::System.String value);
        partial void OnParentLocationNameChanged();

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DeviceType
        {
            get
            {
                return _DeviceType;
            }
            set
            {
                OnDeviceTypeChanging(value);
                ReportPropertyChanging("DeviceType");
                _DeviceType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "DeviceType");
                ReportPropertyChanged("DeviceType");
                OnDeviceTypeChanged();
            }
        }
        private global::System.String _DeviceType;
        partial void OnDeviceTypeChanging(global::System.String value);
        partial void OnDeviceTypeChanged();
        
        #endregion
    
    }

    /// <summary>
    /// Class representing the ComplexType "LANVOLIOModel.GetOccupantBySearch_Result".
    /// To learn more about complex types, see http://go.microsoft.com/fwlink/?LinkId=398608 (Working with Complex Types).
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetOccupantBySearch_Result")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GetOccupantBySearch_Result : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new GetOccupantBySearch_Result object.
        /// </summary>
        /// <param name="operatorID">Initial value of the OperatorID property.</param>
        /// <param name="occupantID">Initial value of the OccupantID property.</param>
        public static GetOccupantBySearch_Result CreateGetOccupantBySearch_Result(global::System.Int64 operatorID, global::System.Int64 occupantID)
        {
            GetOccupantBySearch_Result getOccupantBySearch_Result = new GetOccupantBySearch_Result();
            getOccupantBySearch_Result.OperatorID = operatorID;
            getOccupantBySearch_Result.OccupantID = occupantID;
            return getOccupantBySearch_Result;
        }
    
        #endregion
        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OccupantName
        {
            get
            {
                return _OccupantName;
            }
            set
            {
                OnOccupantNameChanging(value);
                ReportPropertyChanging("OccupantName");
                _OccupantName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OccupantName");
                ReportPropertyChanged("OccupantName");
                OnOccupantNameChanged();
            }
        }
        private global::System.String _OccupantName;
        partial void OnOccupantNameChanging(global::System.String value);
        partial void OnOccupantNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 OperatorID
        {
            get
            {
                return _OperatorID;
            }
            set
            {
                OnOperatorIDChanging(value);
                ReportPropertyChanging("OperatorID");
                _OperatorID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
                OnOperatorIDChanged();
            }
        }
        private global::System.Int64 _OperatorID;
        partial void OnOperatorIDChanging(global::System.Int64 value);
        partial void OnOperatorIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 OccupantID
        {
            get
            {
                return _OccupantID;
            }
            set
            {
                OnOccupantIDChanging(value);
                ReportPropertyChanging("OccupantID");
                _OccupantID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OccupantID");
                ReportPropertyChanged("OccupantID");
                OnOccupantIDChanged();
            }
        }
        private global::System.Int64 _OccupantID;
        partial void OnOccupantIDChanging(global::System.Int64 value);
        partial void OnOccupantIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                OnCustomerIDChanging(value);
                ReportPropertyChanging("CustomerID");
                _CustomerID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "CustomerID");
                ReportPropertyChanged("CustomerID");
                OnCustomerIDChanged();
            }
        }
        private Nullable<global::System.Int64> _CustomerID;
        partial void OnCustomerIDChanging(Nullable<global::System.Int64> value);
        partial void OnCustomerIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                OnOperatorNameChanging(value);
                ReportPropertyChanging("OperatorName");
                _OperatorName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OperatorName");
                ReportPropertyChanged("OperatorName");
                OnOperatorNameChanged();
            }
        }
        private global::System.String _OperatorName;
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                OnCustomerNameChanging(value);
                ReportPropertyChanging("CustomerName");
                _CustomerName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
                OnCustomerNameChanged();
            }
        }
        private global::System.String _CustomerName;
        partial void OnCustomerNameChanging(global::System.String value);
        partial void OnCustomerNameChanged();
        
        #endregion
    
    }

    /// <summary>
    /// Class representing the ComplexType "LANVOLIOModel.GetOperatorBySearch_Result".
    /// To learn more about complex types, see http://go.microsoft.com/fwlink/?LinkId=398608 (Working with Complex Types).
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetOperatorBySearch_Result")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GetOperatorBySearch_Result : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new GetOperatorBySearch_Result object.
        /// </summary>
        /// <param name="cellNumber">Initial value of the CellNumber property.</param>
        /// <param name="iD">Initial value of the ID property.</param>
        /// <param name="sigOnFile">Initial value of the SigOnFile property.</param>
        public static GetOperatorBySearch_Result CreateGetOperatorBySearch_Result(global::System.String cellNumber, global::System.Int64 iD, global::System.String sigOnFile)
        {
            GetOperatorBySearch_Result getOperatorBySearch_Result = new GetOperatorBySearch_Result();
            getOperatorBySearch_Result.CellNumber = cellNumber;
            getOperatorBySearch_Result.ID = iD;
            getOperatorBySearch_Result.SigOnFile = sigOnFile;
            return getOperatorBySearch_Result;
        }
    
        #endregion
        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OperatorName
        {
            get
            {
                return _OperatorName;
            }
            set
            {
                OnOperatorNameChanging(value);
                ReportPropertyChanging("OperatorName");
                _OperatorName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OperatorName");
                ReportPropertyChanged("OperatorName");
                OnOperatorNameChanged();
            }
        }
        private global::System.String _OperatorName;
        partial void OnOperatorNameChanging(global::System.String value);
        partial void OnOperatorNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OccupantList
        {
            get
            {
                return _OccupantList;
            }
            set
            {
                OnOccupantListChanging(value);
                ReportPropertyChanging("OccupantList");
                _OccupantList = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OccupantList");
                ReportPropertyChanged("OccupantList");
                OnOccupantListChanged();
            }
        }
        private global::System.String _OccupantList;
        partial void OnOccupantListChanging(global::System.String value);
        partial void OnOccupantListChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CellNumber
        {
            get
            {
                return _CellNumber;
            }
            set
            {
                OnCellNumberChanging(value);
                ReportPropertyChanging("CellNumber");
                _CellNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "CellNumber");
                ReportPropertyChanged("CellNumber");
                OnCellNumberChanged();
            }
        }
        private global::System.String _CellNumber;
        partial void OnCellNumberChanging(global::System.String value);
        partial void OnCellNumberChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int64 _ID;
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SigOnFile
        {
            get
            {
                return _SigOnFile;
            }
            set
            {
                OnSigOnFileChanging(value);
                ReportPropertyChanging("SigOnFile");
                _SigOnFile = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "SigOnFile");
                ReportPropertyChanged("SigOnFile");
                OnSigOnFileChanged();
            }
        }
        private global::System.String _SigOnFile;
        partial void OnSigOnFileChanging(global::System.String value);
        partial void OnSigOnFileChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                OnCustomerNameChanging(value);
                ReportPropertyChanging("CustomerName");
                _CustomerName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
                OnCustomerNameChanged();
            }
        }
        private global::System.String _CustomerName;
        partial void OnCustomerNameChanging(global::System.String value);
        partial void OnCustomerNameChanged();
        
        #endregion
    
    }

    /// <summary>
    /// Class representing the ComplexType "LANVOLIOModel.GetOperatorOccupantList_Result".
    /// To learn more about complex types, see http://go.microsoft.com/fwlink/?LinkId=398608 (Working with Complex Types).
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetOperatorOccupantList_Result")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class GetOperatorOccupantList_Result : global::System.Data.Entity.Core.Objects.DataClasses.ComplexObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new GetOperatorOccupantList_Result object.
        /// </summary>
        /// <param name="operatorID">Initial value of the OperatorID property.</param>
        /// <param name="occupantID">Initial value of the OccupantID property.</param>
        public static GetOperatorOccupantList_Result CreateGetOperatorOccupantList_Result(global::System.Int64 operatorID, global::System.Int64 occupantID)
        {
            GetOperatorOccupantList_Result getOperatorOccupantList_Result = new GetOperatorOccupantList_Result();
            getOperatorOccupantList_Result.OperatorID = operatorID;
            getOperatorOccupantList_Result.OccupantID = occupantID;
            return getOperatorOccupantList_Result;
        }
    
        #endregion
        #region Primitive Properties
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 OperatorID
        {
            get
            {
                return _OperatorID;
            }
            set
            {
                OnOperatorIDChanging(value);
                ReportPropertyChanging("OperatorID");
                _OperatorID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
                OnOperatorIDChanged();
            }
        }
        private global::System.Int64 _OperatorID;
        partial void OnOperatorIDChanging(global::System.Int64 value);
        partial void OnOperatorIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 OccupantID
        {
            get
            {
                return _OccupantID;
            }
            set
            {
                OnOccupantIDChanging(value);
                ReportPropertyChanging("OccupantID");
                _OccupantID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "OccupantID");
                ReportPropertyChanged("OccupantID");
                OnOccupantIDChanged();
            }
        }
        private global::System.Int64 _OccupantID;
        partial void OnOccupantIDChanging(global::System.Int64 value);
        partial void OnOccupantIDChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String OperatorOccupantName
        {
            get
            {
                return _OperatorOccupantName;
            }
            set
            {
                OnOperatorOccupantNameChanging(value);
                ReportPropertyChanging("OperatorOccupantName");
                _OperatorOccupantName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OperatorOccupantName");
                ReportPropertyChanged("OperatorOccupantName");
                OnOperatorOccupantNameChanged();
            }
        }
        private global::System.String _OperatorOccupantName;
        partial void OnOperatorOccupantNameChanging(global::System.String value);
        partial void OnOperatorOccupantNameChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsDefaultOccupant
        {
            get
            {
                return _IsDefaultOccupant;
            }
            set
            {
                OnIsDefaultOccupantChanging(value);
                ReportPropertyChanging("IsDefaultOccupant");
                _IsDefaultOccupant = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDefaultOccupant");
                ReportPropertyChanged("IsDefaultOccupant");
                OnIsDefaultOccupantChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsDefaultOccupant;
        partial void OnIsDefaultOccupantChanging(Nullable<global::System.Boolean> value);
        partial void OnIsDefaultOccupantChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsDefaultOperator
        {
            get
            {
                return _IsDefaultOperator;
            }
            set
            {
                OnIsDefaultOperatorChanging(value);
                ReportPropertyChanging("IsDefaultOperator");
                _IsDefaultOperator = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "IsDefaultOperator");
                ReportPropertyChanged("IsDefaultOperator");
                OnIsDefaultOperatorChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsDefaultOperator;
        partial void OnIsDefaultOperatorChanging(Nullable<global::System.Boolean> value);
        partial void OnIsDefaultOperatorChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> AccessoryTypeID
        {
            get
            {
                return _AccessoryTypeID;
            }
            set
            {
                OnAccessoryTypeIDChanging(value);
                ReportPropertyChanging("AccessoryTypeID");
                _AccessoryTypeID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, "AccessoryTypeID");
                ReportPropertyChanged("AccessoryTypeID");
                OnAccessoryTypeIDChanged();
            }
        }
        private Nullable<global::System.Int32> _AccessoryTypeID;
        partial void OnAccessoryTypeIDChanging(Nullable<global::System.Int32> value);
        partial void OnAccessoryTypeIDChanged();
        
        #endregion
    
    }

}
