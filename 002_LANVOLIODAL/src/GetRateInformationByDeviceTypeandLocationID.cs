/*
 * Holds one row of the LANVOLIOModel complex type GetRateInformationByDeviceTypeandLocationID. The
 * row has an integer ID, optional ItemName and Description strings, and two Decimal prices,
 * CompPrice and RegularPrice. The factory sets only the three non-nullable values through their
 * setters, so both strings start null. Each setter runs the partial Changing hook, the changing
 * report, SetValidValue into the backing field, the changed report and the partial Changed hook,
 * in that order.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetRateInformationByDeviceTypeandLocationID")]
    public partial class GetRateInformationByDeviceTypeandLocationID : ComplexObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new GetRateInformationByDeviceTypeandLocationID Object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="compPrice">Initial value of the CompPrice property.</param>
        /// <param name="regularPrice">Initial value of the RegularPrice property.</param>
        public static GetRateInformationByDeviceTypeandLocationID CreateGetRateInformationByDeviceTypeandLocationID(global::System.Int32 id, global::System.Decimal compPrice, global::System.Decimal regularPrice)
        {
            // Only ID and the two prices are supplied. ItemName and Description start null, which
            // their mapping allows.
            GetRateInformationByDeviceTypeandLocationID getRateInformationByDeviceTypeandLocationID = new GetRateInformationByDeviceTypeandLocationID();
            getRateInformationByDeviceTypeandLocationID.ID = id;
            getRateInformationByDeviceTypeandLocationID.CompPrice = compPrice;
            getRateInformationByDeviceTypeandLocationID.RegularPrice = regularPrice;
            return getRateInformationByDeviceTypeandLocationID;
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
                // The Int32 is stored unchanged; no uniqueness or range is checked here.
                _ID = StructuralObject.SetValidValue(value, "ID");
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// IsNullable=true here and the true argument to SetValidValue below both let null through.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                OnItemNameChanging(value);
                ReportPropertyChanging("ItemName");
                // Passing true means null is stored as null rather than rejected, unlike the false
                // used for required strings in the sibling types.
                _ItemName = StructuralObject.SetValidValue(value, true, "ItemName");
                ReportPropertyChanged("ItemName");
                OnItemNameChanged();
            }
        }
        private global::System.String _ItemName;
        partial void OnItemNameChanging(global::System.String value);
        partial void OnItemNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Same nullable-string path as ItemName: null and empty text are both kept.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CompPrice
        {
            get
            {
                return _CompPrice;
            }
            set
            {
                OnCompPriceChanging(value);
                ReportPropertyChanging("CompPrice");
                // Decimal values are stored as given, with no sign or scale check, so 0m or a
                // negative price such as -5.00m is kept.
                _CompPrice = StructuralObject.SetValidValue(value, "CompPrice");
                ReportPropertyChanged("CompPrice");
                OnCompPriceChanged();
            }
        }
        private global::System.Decimal _CompPrice;
        partial void OnCompPriceChanging(global::System.Decimal value);
        partial void OnCompPriceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal RegularPrice
        {
            get
            {
                return _RegularPrice;
            }
            set
            {
                OnRegularPriceChanging(value);
                ReportPropertyChanging("RegularPrice");
                // Same Decimal path as CompPrice. Nothing here relates the two prices, so
                // RegularPrice may be lower than, equal to or higher than CompPrice.
                _RegularPrice = StructuralObject.SetValidValue(value, "RegularPrice");
                ReportPropertyChanged("RegularPrice");
                OnRegularPriceChanged();
            }
        }
        /// <summary>
        /// Backing store; it holds 0m until the factory or the setter assigns it.
        /// </summary>
        private global::System.Decimal _RegularPrice;
        partial void OnRegularPriceChanging(global::System.Decimal value);
        partial void OnRegularPriceChanged();
        #endregion
    
    
    }
}
