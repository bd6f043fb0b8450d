/*
 * Holds one row of a customer search result as an Entity Framework complex object: an Int64 ID
 * that always holds a value, a three-state IsBlacklisted flag, and seven nullable strings for the
 * names, operator and occupant lists, the two addresses and the cell number. An instance comes
 * either from the static factory, which sets only ID, or from new followed by property
 * assignments. Every setter runs the same sequence: the partial Changing hook, a change-tracker
 * notice, validation and storage through StructuralObject.SetValidValue, a matching changed
 * notice, and the partial Changed hook. The class is marked for binary and data-contract
 * serialization, with object references preserved, and the EdmComplexType attribute ties it to the
 * model type by namespace and name.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace LANVOLIO.DAL
{
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmComplexType(NamespaceName="LANVOLIOModel", Name="GetCustomerSearchDetail_Result")]
    public partial class GetCustomerSearchDetail_Result: ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new GetCustomerSearchDetail_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static GetCustomerSearchDetail_Result CreateGetCustomerSearchDetail_Result(global::System.Int64 id)
        {
            // Starts from the parameterless constructor, so every string property is null and
            // IsBlacklisted has no value until something assigns them.
            GetCustomerSearchDetail_Result getCustomerSearchDetail_Result = new GetCustomerSearchDetail_Result();
            // Assigns through the property rather than the field, so the hooks and change
            // notifications fire even while the object is being built.
            getCustomerSearchDetail_Result.ID = id;
            return getCustomerSearchDetail_Result;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Backing field for ID; a fresh instance holds 0 here until the setter runs.
        /// </summary>
        private global::System.Int64 _ID;
        /// <summary>
        /// IsNullable=false marks ID as required in the model; being a value type it can never be
        /// null, and the setter accepts any Int64, including 0 and negative numbers.
        /// </summary>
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
                // The Changing hook receives the incoming value while _ID still holds the old one,
                // before anything is reported or stored.
                OnIDChanging(value);
                // Must come before the assignment so the change tracker and any PropertyChanging
                // listeners act while the old value is still in place.
                ReportPropertyChanging("ID");
                // For a non-nullable Int64 this overload returns the value unchanged; no range is
                // checked.
                _ID = StructuralObject.SetValidValue(value, "ID");
                // Closes the pair opened by ReportPropertyChanging; the tracker expects both
                // calls, with the same property name, around the assignment.
                ReportPropertyChanged("ID");
                // Runs last, so an implementation sees the stored value and the completed
                // notifications.
                OnIDChanged();
            }
        }
        /// <summary>
        /// A partial method with no implementing declaration is removed together with every call to
        /// it, so this hook and OnIDChanged cost nothing unless implemented.
        /// </summary>
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
        /// <summary>
        /// Nullable&lt;bool&gt; gives three states: true, false, or null when no value was
        /// supplied.
        /// </summary>
        private Nullable<global::System.Boolean> _IsBlacklisted;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> IsBlacklisted
        {
            get
            {
                return _IsBlacklisted;
            }
            set
            {
                OnIsBlacklistedChanging(value);
                ReportPropertyChanging("IsBlacklisted");
                // The Nullable<bool> overload stores null as given; nothing turns it into false.
                _IsBlacklisted = StructuralObject.SetValidValue(value, "IsBlacklisted");
                ReportPropertyChanged("IsBlacklisted");
                OnIsBlacklistedChanged();
            }
        }
        partial void OnIsBlacklistedChanging(Nullable<global::System.Boolean> value);
        partial void OnIsBlacklistedChanged();
        /// <summary>
        /// Backing field for CustomerName; this and every string property below it are nullable in
        /// the model.
        /// </summary>
        private global::System.String _CustomerName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
                // Passing true as the second argument lets null through; with false, a null would
                // raise a ConstraintException before the field is written.
                _CustomerName = StructuralObject.SetValidValue(value, true, "CustomerName");
                ReportPropertyChanged("CustomerName");
                OnCustomerNameChanged();
            }
        }
        partial void OnCustomerNameChanging(global::System.String value);
        partial void OnCustomerNameChanged();
        private global::System.String _AlternateName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String AlternateName
        {
            get
            {
                return _AlternateName;
            }
            set
            {
                OnAlternateNameChanging(value);
                ReportPropertyChanging("AlternateName");
                _AlternateName = StructuralObject.SetValidValue(value, true, "AlternateName");
                ReportPropertyChanged("AlternateName");
                OnAlternateNameChanged();
            }
        }
        partial void OnAlternateNameChanging(global::System.String value);
        partial void OnAlternateNameChanged();
        /// <summary>
        /// OperatorList is held as one string exactly as received; nothing in this class splits or
        /// parses it.
        /// </summary>
        private global::System.String _OperatorList;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String OperatorList
        {
            get
            {
                return _OperatorList;
            }
            set
            {
                OnOperatorListChanging(value);
                ReportPropertyChanging("OperatorList");
                _OperatorList = StructuralObject.SetValidValue(value, true, "OperatorList");
                ReportPropertyChanged("OperatorList");
                OnOperatorListChanged();
            }
        }
        partial void OnOperatorListChanging(global::System.String value);
        partial void OnOperatorListChanged();
        /// <summary>
        /// Like OperatorList, OccupantList is a single string with no parsing on assignment.
        /// </summary>
        private global::System.String _OccupantList;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
                _OccupantList = StructuralObject.SetValidValue(value, true, "OccupantList");
                ReportPropertyChanged("OccupantList");
                OnOccupantListChanged();
            }
        }
        partial void OnOccupantListChanging(global::System.String value);
        partial void OnOccupantListChanged();
        /// <summary>
        /// BillAddress and ShipAddress are independent; setting one never copies to or changes the
        /// other.
        /// </summary>
        private global::System.String _BillAddress;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String BillAddress
        {
            get
            {
                return _BillAddress;
            }
            set
            {
                OnBillAddressChanging(value);
                ReportPropertyChanging("BillAddress");
                _BillAddress = StructuralObject.SetValidValue(value, true, "BillAddress");
                ReportPropertyChanged("BillAddress");
                OnBillAddressChanged();
            }
        }
        partial void OnBillAddressChanging(global::System.String value);
        partial void OnBillAddressChanged();
        private global::System.String _ShipAddress;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ShipAddress
        {
            get
            {
                return _ShipAddress;
            }
            set
            {
                OnShipAddressChanging(value);
                ReportPropertyChanging("ShipAddress");
                _ShipAddress = StructuralObject.SetValidValue(value, true, "ShipAddress");
                ReportPropertyChanged("ShipAddress");
                OnShipAddressChanged();
            }
        }
        partial void OnShipAddressChanging(global::System.String value);
        partial void OnShipAddressChanged();
        /// <summary>
        /// CellNumber is a string, so no digit, format or length check happens on assignment.
        /// </summary>
        private global::System.String _CellNumber;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
                _CellNumber = StructuralObject.SetValidValue(value, true, "CellNumber");
                ReportPropertyChanged("CellNumber");
                OnCellNumberChanged();
            }
        }
        partial void OnCellNumberChanging(global::System.String value);
        partial void OnCellNumberChanged();

        #endregion
    
    }
}
