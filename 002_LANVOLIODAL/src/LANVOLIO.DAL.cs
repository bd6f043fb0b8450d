/*
 * Defines three Entity Framework ObjectContext entity classes for the LANVOLIOModel conceptual
 * model: a mobility device style with height and weight values, a name/value setting, and an
 * occupant record linked to an operator. Each class derives from EntityObject, so every scalar
 * setter follows the same sequence. It calls a partial Changing hook, then ReportPropertyChanging,
 * then StructuralObject.SetValidValue, then ReportPropertyChanged, then a partial Changed hook, so
 * the change tracker records the edit and property-change events fire. Static Create methods build
 * a detached instance by assigning the required properties through those same setters. Navigation
 * properties keep no fields of their own and read and write through the RelationshipManager using
 * association names from the model.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    
    [System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="MobilityDeviceStyle")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class MobilityDeviceStyle : System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new MobilityDeviceStyle object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="styleName">Initial value of the StyleName property.</param>
        /// <param name="mobilityDeviceTypeID">Initial value of the MobilityDeviceTypeID property.</param>
        /// <param name="heightFeet">Initial value of the HeightFeet property.</param>
        /// <param name="heightInch">Initial value of the HeightInch property.</param>
        /// <param name="minWeight">Initial value of the MinWeight property.</param>
        /// <param name="maxWeight">Initial value of the MaxWeight property.</param>
        /// <param name="isOverHeight">Initial value of the IsOverHeight property.</param>
        public static MobilityDeviceStyle CreateMobilityDeviceStyle(int id, global::System.String styleName, int mobilityDeviceTypeID, int heightFeet, int heightInch, int minWeight, int maxWeight, bool isOverHeight)
        {
            // Builds the object outside any context and assigns each required property through its
            // public setter, so the partial Changing/Changed hooks and change notifications run
            // during construction as well. Passing null for styleName makes the StyleName setter
            // throw, because that property is declared non-nullable. Passing id 0 leaves the key
            // untouched with no notifications, because the new field already holds 0 and the ID
            // setter's equality guard skips its body.
            MobilityDeviceStyle mobilityDeviceStyle = new MobilityDeviceStyle();
            mobilityDeviceStyle.ID = id;
            mobilityDeviceStyle.StyleName = styleName;
            // MobilityDeviceTypeID is stored as a plain int here, with no lookup or existence
            // check against any device type row.
            mobilityDeviceStyle.MobilityDeviceTypeID = mobilityDeviceTypeID;
            mobilityDeviceStyle.HeightFeet = heightFeet;
            mobilityDeviceStyle.HeightInch = heightInch;
            mobilityDeviceStyle.MinWeight = minWeight;
            mobilityDeviceStyle.MaxWeight = maxWeight;
            // IsOverHeight is taken as given; nothing in this class derives it from HeightFeet or
            // HeightInch, so a caller can set it to disagree with them.
            mobilityDeviceStyle.IsOverHeight = isOverHeight;
            return mobilityDeviceStyle;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// EntityKeyProperty=true makes ID the entity key, so it is what identifies this style in
        /// the context and forms the EntityKey used by related Inventory rows.
        /// </summary>
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality guard means assigning the current key again raises no notifications
                // and leaves change tracking untouched. Only a different value reaches
                // ReportPropertyChanging, and Entity Framework refuses to change the key of an
                // entity it is already tracking as persisted.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // ReportPropertyChanging must run before the field is written so the tracker
                    // can capture the original value. ReportPropertyChanged runs after the write,
                    // marks the property modified and raises PropertyChanged. Swapping them would
                    // record the new value as the original.
                    ReportPropertyChanging("ID");
                    // For an int, SetValidValue returns the value unchanged. The call is kept so
                    // every scalar setter has the same shape.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        /// <summary>
        /// These are partial method declarations with no body. If no other part of this partial
        /// class implements one, calls to it do nothing and their arguments are not evaluated.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StyleName
        {
            get
            {
                return _StyleName;
            }
            set
            {
                // Unlike the key setter, there is no equality check here. Assigning the same name
                // again still raises both notifications and marks StyleName as modified.
                OnStyleNameChanging(value);
                ReportPropertyChanging("StyleName");
                // The false argument declares the property non-nullable, so a null value throws a
                // ConstraintException here. That happens after ReportPropertyChanging has run but
                // before the field changes or ReportPropertyChanged is reached. An empty string is
                // accepted.
                _StyleName = StructuralObject.SetValidValue(value, false, "StyleName");
                ReportPropertyChanged("StyleName");
                OnStyleNameChanged();
            }
        }
        private string _StyleName;
        partial void OnStyleNameChanging(string value);
        partial void OnStyleNameChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MobilityDeviceTypeID
        {
            get
            {
                return _MobilityDeviceTypeID;
            }
            set
            {
                OnMobilityDeviceTypeIDChanging(value);
                ReportPropertyChanging("MobilityDeviceTypeID");
                // MobilityDeviceTypeID is set with no navigation property alongside it in this
                // class, so changing it does not load or verify any related type.
                _MobilityDeviceTypeID = StructuralObject.SetValidValue(value, "MobilityDeviceTypeID");
                ReportPropertyChanged("MobilityDeviceTypeID");
                OnMobilityDeviceTypeIDChanged();
            }
        }
        private int _MobilityDeviceTypeID;
        partial void OnMobilityDeviceTypeIDChanging(int value);
        partial void OnMobilityDeviceTypeIDChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HeightFeet
        {
            get
            {
                return _HeightFeet;
            }
            set
            {
                OnHeightFeetChanging(value);
                ReportPropertyChanging("HeightFeet");
                // HeightFeet and HeightInch are independent ints and any value is stored. An inch
                // value of 12 or more is not carried into feet: feet 5 with inch 14 stays exactly
                // 5 and 14.
                _HeightFeet = StructuralObject.SetValidValue(value, "HeightFeet");
                ReportPropertyChanged("HeightFeet");
                OnHeightFeetChanged();
            }
        }
        private int _HeightFeet;
        partial void OnHeightFeetChanging(int value);
        partial void OnHeightFeetChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HeightInch
        {
            get
            {
                return _HeightInch;
            }
            set
            {
                OnHeightInchChanging(value);
                ReportPropertyChanging("HeightInch");
                // Negative values pass through SetValidValue unchanged, so the setter puts no
                // range on HeightInch.
                _HeightInch = StructuralObject.SetValidValue(value, "HeightInch");
                ReportPropertyChanged("HeightInch");
                OnHeightInchChanged();
            }
        }
        private int _HeightInch;
        partial void OnHeightInchChanging(int value);
        partial void OnHeightInchChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MinWeight
        {
            get
            {
                return _MinWeight;
            }
            set
            {
                OnMinWeightChanging(value);
                ReportPropertyChanging("MinWeight");
                // MinWeight and MaxWeight are set separately with no comparison between them. A
                // MinWeight of 300 and a MaxWeight of 100 are both stored as given.
                _MinWeight = StructuralObject.SetValidValue(value, "MinWeight");
                ReportPropertyChanged("MinWeight");
                OnMinWeightChanged();
            }
        }
        private int _MinWeight;
        partial void OnMinWeightChanging(int value);
        partial void OnMinWeightChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxWeight
        {
            get
            {
                return _MaxWeight;
            }
            set
            {
                OnMaxWeightChanging(value);
                ReportPropertyChanging("MaxWeight");
                // As with MinWeight, any int is kept, including zero and negatives. Each
                // assignment marks the property modified even when the value is unchanged.
                _MaxWeight = StructuralObject.SetValidValue(value, "MaxWeight");
                ReportPropertyChanged("MaxWeight");
                OnMaxWeightChanged();
            }
        }
        private int _MaxWeight;
        partial void OnMaxWeightChanging(int value);
        partial void OnMaxWeightChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOverHeight
        {
            get
            {
                return _IsOverHeight;
            }
            set
            {
                OnIsOverHeightChanging(value);
                ReportPropertyChanging("IsOverHeight");
                // For a bool, SetValidValue returns the value as passed.
                _IsOverHeight = StructuralObject.SetValidValue(value, "IsOverHeight");
                ReportPropertyChanged("IsOverHeight");
                OnIsOverHeightChanged();
            }
        }
        private bool _IsOverHeight;
        partial void OnIsOverHeightChanging(bool value);
        partial void OnIsOverHeightChanged();
        
        #endregion
        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
        /// DataMember keeps it in DataContract serialization. IsReference=true on the class lets
        /// the back-references between a style and its inventories serialize as references instead
        /// of looping.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Inventory_MobilityDeviceStyle", "Inventory")]
        public System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Inventory> Inventories
        {
            get
            {
                // Returns the collection the relationship manager keeps for this end of
                // FK_Inventory_MobilityDeviceStyle, creating an empty one on first access. It
                // holds only Inventory objects that have been loaded or added, not necessarily
                // every row in the store.
                return ((System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inventory>("LANVOLIOModel.FK_Inventory_MobilityDeviceStyle", "Inventory");
            }
            set
            {
                // A null assignment is silently ignored, so the getter keeps returning the
                // manager's existing collection. A non-null collection is registered as this end
                // of the association through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inventory>("LANVOLIOModel.FK_Inventory_MobilityDeviceStyle", "Inventory", value);
                }
            }
        }
        #endregion
    }
    
    [System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="LANVOLIOSetting")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class LANVOLIOSetting : System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new LANVOLIOSetting object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        public static LANVOLIOSetting CreateLANVOLIOSetting(int id, global::System.String name, global::System.String value)
        {
            // Both name and value are non-nullable, so null for either makes the matching setter
            // throw during construction. An id of 0 leaves the key unchanged and raises no
            // notifications, because the field already holds 0.
            LANVOLIOSetting lanvoLioSetting = new LANVOLIOSetting();
            lanvoLioSetting.Id = id;
            lanvoLioSetting.Name = name;
            lanvoLioSetting.Value = value;
            return lanvoLioSetting;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Id is the entity key of a setting row; the name of this key differs in case from the ID
        /// keys of the other two classes.
        /// </summary>
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Same guard as the other keys: an equal value is a no-op, and only a real change
                // reaches the tracker, which refuses key edits on tracked persisted entities.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value, "Id");
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Name must be non-null. Nothing in this class keeps Name unique among settings,
                // so two settings with the same Name can both exist in memory.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // Value is a non-nullable string, so a setting with no content needs an empty
                // string rather than null. No parsing or typing is applied here.
                _Value = StructuralObject.SetValidValue(value, false, "Value");
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private string _Value;
        partial void OnValueChanging(string value);
        partial void OnValueChanged();
        
        #endregion
    }
    
    [System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="Occupant")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Occupant : System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Occupant object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="firstName">Initial value of the FirstName property.</param>
        /// <param name="lastName">Initial value of the LastName property.</param>
        /// <param name="heightFeet">Initial value of the HeightFeet property.</param>
        /// <param name="operatorID">Initial value of the OperatorID property.</param>
        /// <param name="isDefault">Initial value of the IsDefault property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        /// <param name="updatedDate">Initial value of the UpdatedDate property.</param>
        /// <param name="isDelete">Initial value of the IsDelete property.</param>
        public static Occupant CreateOccupant(global::System.Int64 id, global::System.String firstName, global::System.String lastName, global::System.Int32 heightFeet, global::System.Int64 operatorID, global::System.Boolean isDefault, global::System.DateTime createdDate, global::System.DateTime updatedDate, global::System.Boolean isDelete)
        {
            // Assigns the nine required properties. MiddleName, HeightInch, Weigth, DeviceTypeID,
            // DeviceStyle, AccessoryTypeID and Notes stay null until set later. OperatorID is set
            // only as a scalar, and the Operator navigation property is not touched. CreatedDate
            // and UpdatedDate come from the caller, not from the clock.
            Occupant occupant = new Occupant();
            occupant.ID = id;
            occupant.FirstName = firstName;
            occupant.LastName = lastName;
            occupant.HeightFeet = heightFeet;
            occupant.OperatorID = operatorID;
            occupant.IsDefault = isDefault;
            occupant.CreatedDate = createdDate;
            occupant.UpdatedDate = updatedDate;
            occupant.IsDelete = isDelete;
            return occupant;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// The key is a long here, unlike the int keys of the other two classes, so callers
        /// comparing or passing IDs must use Int64.
        /// </summary>
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality guard makes reassigning the current key a no-op with no
                // notifications. A different value on a tracked persisted occupant is rejected by
                // the change tracker.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private long _ID;
        partial void OnIDChanging(long value);
        partial void OnIDChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                OnFirstNameChanging(value);
                ReportPropertyChanging("FirstName");
                // FirstName and LastName are both declared non-nullable, so a null for either
                // throws a ConstraintException from SetValidValue. MiddleName, below, is passed
                // true and may be null.
                _FirstName = StructuralObject.SetValidValue(value, false, "FirstName");
                ReportPropertyChanged("FirstName");
                OnFirstNameChanged();
            }
        }
        private string _FirstName;
        partial void OnFirstNameChanging(string value);
        partial void OnFirstNameChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                OnMiddleNameChanging(value);
                ReportPropertyChanging("MiddleName");
                // The true argument lets MiddleName be null, which is also its value after
                // CreateOccupant, since the factory never assigns it.
                _MiddleName = StructuralObject.SetValidValue(value, true, "MiddleName");
                ReportPropertyChanged("MiddleName");
                OnMiddleNameChanged();
            }
        }
        private string _MiddleName;
        partial void OnMiddleNameChanging(string value);
        partial void OnMiddleNameChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                OnLastNameChanging(value);
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, false, "LastName");
                ReportPropertyChanged("LastName");
                OnLastNameChanged();
            }
        }
        private string _LastName;
        partial void OnLastNameChanging(string value);
        partial void OnLastNameChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HeightFeet
        {
            get
            {
                return _HeightFeet;
            }
            set
            {
                OnHeightFeetChanging(value);
                ReportPropertyChanging("HeightFeet");
                // HeightFeet is required while HeightInch is nullable, so an occupant can record 5
                // feet with HeightInch null. Readers combining the two must handle the missing
                // inches.
                _HeightFeet = StructuralObject.SetValidValue(value, "HeightFeet");
                ReportPropertyChanged("HeightFeet");
                OnHeightFeetChanged();
            }
        }
        private int _HeightFeet;
        partial void OnHeightFeetChanging(int value);
        partial void OnHeightFeetChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> HeightInch
        {
            get
            {
                return _HeightInch;
            }
            set
            {
                OnHeightInchChanging(value);
                ReportPropertyChanging("HeightInch");
                // For Nullable<int>, SetValidValue passes the value through, null included, which
                // is allowed because the property is declared nullable.
                _HeightInch = StructuralObject.SetValidValue(value, "HeightInch");
                ReportPropertyChanged("HeightInch");
                OnHeightInchChanged();
            }
        }
        private Nullable<int> _HeightInch;
        partial void OnHeightInchChanging(Nullable<int> value);
        partial void OnHeightInchChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> Weigth
        {
            get
            {
                return _Weigth;
            }
            set
            {
                OnWeigthChanging(value);
                ReportPropertyChanging("Weigth");
                // Weigth is a single nullable int, where null means no weight was given. Use the
                // name as spelled, since it is also the property name passed to the change
                // notifications.
                _Weigth = StructuralObject.SetValidValue(value, "Weigth");
                ReportPropertyChanged("Weigth");
                OnWeigthChanged();
            }
        }
        private Nullable<int> _Weigth;
        partial void OnWeigthChanging(Nullable<int> value);
        partial void OnWeigthChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OperatorID
        {
            get
            {
                return _OperatorID;
            }
            set
            {
                OnOperatorIDChanging(value);
                ReportPropertyChanging("OperatorID");
                // OperatorID is written as a plain scalar in this setter, separately from the
                // Operator navigation property further down.
                _OperatorID = StructuralObject.SetValidValue(value, "OperatorID");
                ReportPropertyChanged("OperatorID");
                OnOperatorIDChanged();
            }
        }
        private long _OperatorID;
        partial void OnOperatorIDChanging(long value);
        partial void OnOperatorIDChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                OnIsDefaultChanging(value);
                ReportPropertyChanging("IsDefault");
                // Setting IsDefault here affects only this occupant. Nothing in this class clears
                // the flag on other occupants of the same operator, so several can be true at
                // once.
                _IsDefault = StructuralObject.SetValidValue(value, "IsDefault");
                ReportPropertyChanged("IsDefault");
                OnIsDefaultChanged();
            }
        }
        private bool _IsDefault;
        partial void OnIsDefaultChanging(bool value);
        partial void OnIsDefaultChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> DeviceTypeID
        {
            get
            {
                return _DeviceTypeID;
            }
            set
            {
                OnDeviceTypeIDChanging(value);
                ReportPropertyChanging("DeviceTypeID");
                // DeviceTypeID is a nullable int, while DeviceStyle below is a nullable string.
                // Neither is tied to a MobilityDeviceStyle entity in this class.
                _DeviceTypeID = StructuralObject.SetValidValue(value, "DeviceTypeID");
                ReportPropertyChanged("DeviceTypeID");
                OnDeviceTypeIDChanged();
            }
        }
        private Nullable<int> _DeviceTypeID;
        partial void OnDeviceTypeIDChanging(Nullable<int> value);
        partial void OnDeviceTypeIDChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceStyle
        {
            get
            {
                return _DeviceStyle;
            }
            set
            {
                OnDeviceStyleChanging(value);
                ReportPropertyChanging("DeviceStyle");
                // DeviceStyle holds text, not a key, so it is stored exactly as given without
                // matching any MobilityDeviceStyle.StyleName.
                _DeviceStyle = StructuralObject.SetValidValue(value, true, "DeviceStyle");
                ReportPropertyChanged("DeviceStyle");
                OnDeviceStyleChanged();
            }
        }
        private string _DeviceStyle;
        partial void OnDeviceStyleChanging(string value);
        partial void OnDeviceStyleChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccessoryTypeID
        {
            get
            {
                return _AccessoryTypeID;
            }
            set
            {
                OnAccessoryTypeIDChanging(value);
                ReportPropertyChanging("AccessoryTypeID");
                // AccessoryTypeID is declared as a nullable string despite its name, so whatever
                // text is passed is stored without being parsed as a number.
                _AccessoryTypeID = StructuralObject.SetValidValue(value, true, "AccessoryTypeID");
                ReportPropertyChanged("AccessoryTypeID");
                OnAccessoryTypeIDChanged();
            }
        }
        private string _AccessoryTypeID;
        partial void OnAccessoryTypeIDChanging(string value);
        partial void OnAccessoryTypeIDChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                OnNotesChanging(value);
                ReportPropertyChanging("Notes");
                // Notes is nullable free text; the true argument accepts null and no length limit
                // is enforced in this setter.
                _Notes = StructuralObject.SetValidValue(value, true, "Notes");
                ReportPropertyChanged("Notes");
                OnNotesChanged();
            }
        }
        private string _Notes;
        partial void OnNotesChanging(string value);
        partial void OnNotesChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                // For DateTime, SetValidValue applies no default. An occupant built with the plain
                // constructor and never given a date keeps DateTime.MinValue here.
                _CreatedDate = StructuralObject.SetValidValue(value, "CreatedDate");
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                OnUpdatedDateChanging(value);
                ReportPropertyChanging("UpdatedDate");
                // UpdatedDate changes only when this setter is called. Editing other properties
                // does not refresh it, so callers must set it themselves.
                _UpdatedDate = StructuralObject.SetValidValue(value, "UpdatedDate");
                ReportPropertyChanged("UpdatedDate");
                OnUpdatedDateChanged();
            }
        }
        private global::System.DateTime _UpdatedDate;
        partial void OnUpdatedDateChanging(global::System.DateTime value);
        partial void OnUpdatedDateChanged();
        
        [System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDelete
        {
            get
            {
                return _IsDelete;
            }
            set
            {
                OnIsDeleteChanging(value);
                ReportPropertyChanging("IsDelete");
                // IsDelete is an ordinary flag. Setting it to true does not remove the entity from
                // the context or the store; it only marks the property modified like any other
                // scalar.
                _IsDelete = StructuralObject.SetValidValue(value, "IsDelete");
                ReportPropertyChanged("IsDelete");
                OnIsDeleteChanged();
            }
        }
        private bool _IsDelete;
        partial void OnIsDeleteChanging(bool value);
        partial void OnIsDeleteChanged();
        
        #endregion
        #region Navigation Properties
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept in DataContract serialization, where
        /// IsReference=true lets occupant and order detail references point back at each other
        /// without repeating.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_EquipmentOrderDetail_Occupant", "EquipmentOrderDetail")]
        public System.Data.Entity.Core.Objects.DataClasses.EntityCollection<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get
            {
                // Returns the manager's collection for this end of
                // FK_EquipmentOrderDetail_Occupant, created empty on first access. It lists only
                // order details that have been loaded or added.
                return ((System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Occupant", "EquipmentOrderDetail");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is registered with
                // InitializeRelatedCollection as this occupant's end of the association.
                if ((value != null))
                {
                    ((System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EquipmentOrderDetail>("LANVOLIOModel.FK_EquipmentOrderDetail_Occupant", "EquipmentOrderDetail", value);
                }
            }
        }
        
        /// <summary>
        /// Operator is the single-valued end of the FK_Occupant_Occupant association, under the
        /// role name Operator.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        [System.Xml.Serialization.SoapIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("LANVOLIOModel", "FK_Occupant_Occupant", "Operator")]
        public Operator Operator
        {
            get
            {
                // Reads the Value of the related EntityReference, which is null when no Operator
                // is present in that reference. A null here does not show whether a relationship
                // exists in the store.
                return ((System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operator>("LANVOLIOModel.FK_Occupant_Occupant", "Operator").Value;
            }
            // Assigning sets the reference's Value. Assigning null removes the relationship to the
            // current operator, and assigning another Operator replaces it.
            set
            {
                ((System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operator>("LANVOLIOModel.FK_Occupant_Occupant", "Operator").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this property from designer property grids. DataMember keeps the
        /// reference object, including its EntityKey, in DataContract serialization even when the
        /// Operator itself is not loaded.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Operator> OperatorReference
        {
            get
            {
                // Returns the EntityReference object itself, through which callers can load the
                // operator or read its EntityKey without going through Value.
                return ((System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operator>("LANVOLIOModel.FK_Occupant_Occupant", "Operator");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is registered with
                // InitializeRelatedReference as this occupant's end of FK_Occupant_Occupant.
                if ((value != null))
                {
                    ((System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Operator>("LANVOLIOModel.FK_Occupant_Occupant", "Operator", value);
                }
            }
        }
        #endregion
    }
}
