/*
 * Holds one row of the LANVOLIOModel complex type GetRentalRatesByDeviceID_Result: nullable
 * FromHour, ToHour and DisplaySequence integers and a nullable RentalPriceLine string. Every
 * property allows null, so the type has no factory method, and a new instance starts with all four
 * values null. Each setter runs the Changing hook, the changing report, SetValidValue into the
 * field, the changed report and the Changed hook, in that order.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="GetRentalRatesByDeviceID_Result")]
    public partial class GetRentalRatesByDeviceID_Result : ComplexObject
    {
        #region Primitive Properties
        /// <summary>
        /// No check ties FromHour to ToHour, so FromHour 5 with ToHour 2, or one bound null and the
        /// other set, is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FromHour
        {
            get
            {
                return _FromHour;
            }
            set
            {
                OnFromHourChanging(value);
                ReportPropertyChanging("FromHour");
                // Nullable overload: null is stored as null and numbers unchanged.
                _FromHour = StructuralObject.SetValidValue(value, "FromHour");
                ReportPropertyChanged("FromHour");
                OnFromHourChanged();
            }
        }
        private Nullable<global::System.Int32> _FromHour;
        partial void OnFromHourChanging(Nullable<global::System.Int32> value);
        partial void OnFromHourChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ToHour
        {
            get
            {
                return _ToHour;
            }
            set
            {
                OnToHourChanging(value);
                ReportPropertyChanging("ToHour");
                // Stored independently of FromHour, so the order of the two assignments does not
                // matter.
                _ToHour = StructuralObject.SetValidValue(value, "ToHour");
                ReportPropertyChanged("ToHour");
                OnToHourChanged();
            }
        }
        private Nullable<global::System.Int32> _ToHour;
        partial void OnToHourChanging(Nullable<global::System.Int32> value);
        partial void OnToHourChanged();
    
        /// <summary>
        /// DisplaySequence is only stored; this class applies no ordering, so sorting by it is left
        /// to whoever reads the rows.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DisplaySequence
        {
            get
            {
                return _DisplaySequence;
            }
            set
            {
                OnDisplaySequenceChanging(value);
                ReportPropertyChanging("DisplaySequence");
                _DisplaySequence = StructuralObject.SetValidValue(value, "DisplaySequence");
                ReportPropertyChanged("DisplaySequence");
                OnDisplaySequenceChanged();
            }
        }
        private Nullable<global::System.Int32> _DisplaySequence;
        partial void OnDisplaySequenceChanging(Nullable<global::System.Int32> value);
        partial void OnDisplaySequenceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RentalPriceLine
        {
            get
            {
                return _RentalPriceLine;
            }
            set
            {
                OnRentalPriceLineChanging(value);
                ReportPropertyChanging("RentalPriceLine");
                // The true argument allows null. The text is kept exactly as given, with no
                // formatting.
                _RentalPriceLine = StructuralObject.SetValidValue(value, true, "RentalPriceLine");
                ReportPropertyChanged("RentalPriceLine");
                OnRentalPriceLineChanged();
            }
        }
        /// <summary>
        /// Backing store; null until assigned.
        /// </summary>
        private global::System.String _RentalPriceLine;
        partial void OnRentalPriceLineChanging(global::System.String value);
        partial void OnRentalPriceLineChanged();
        #endregion
    
    }
}
