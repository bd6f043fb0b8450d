/*
 * Defines a serializable Entity Framework complex type that holds one row of the arrival list
 * report, with nullable values apart from ArrivalDate and DeviceTypeName. Callers can build it
 * through the static factory, which fills in the two required values, or through the public
 * setters. Every setter runs the same sequence: a partial Changing hook, a change report,
 * validation through StructuralObject.SetValidValue, a changed report, then a partial Changed
 * hook. The type stores no state beyond its private backing fields.
 */
namespace LANVOLIO.DAL
{
	#region Contexts
	
	using System;
	using System.Data.Entity.Core.EntityClient;
	using System.Data.Entity.Core.Objects;
	using System.Data.Entity.Core.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[EdmComplexTypeAttribute(NamespaceName="LANVOLIOModel", Name="rptArrivalListReport_Result")]
	[DataContractAttribute(IsReference=true)]
	[Serializable()]
	public partial class rptArrivalListReport_Result : ComplexObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new rptArrivalListReport_Result object.
		/// </summary>
		/// <param name="arrivalDate">Initial value of the ArrivalDate property.</param>
		/// <param name="deviceTypeName">Initial value of the DeviceTypeName property.</param>
		public static rptArrivalListReport_Result CreaterptArrivalListReport_Result(global::System.DateTime arrivalDate, global::System.String deviceTypeName)
		{
			// A bare new object leaves ArrivalDate at default(DateTime) and DeviceTypeName at
			// null, so the factory is the path that sets both required members.
			rptArrivalListReport_Result rptArrivalListReport_Result = new rptArrivalListReport_Result();
			rptArrivalListReport_Result.ArrivalDate = arrivalDate;
			// This goes through the validating setter, so a null deviceTypeName throws here
			// instead of producing an object with a null required name.
			rptArrivalListReport_Result.DeviceTypeName = deviceTypeName;
			return rptArrivalListReport_Result;
		}

		#endregion
		#region Simple Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int64> RowNumber
		{
			get
			{
				return _RowNumber;
			}
			set
			{
				// The Changing hook runs before any notification or assignment. An implementation
				// in another part of this partial class can compare the incoming value with the
				// current _RowNumber. With no implementation, the call does nothing.
				OnRowNumberChanging(value);
                // Reporting before the field is written lets change tracking record the state as
                // it was before the assignment. Moving this below the assignment would mean the
                // old value is no longer in the field when the report is made.
                ReportPropertyChanging("RowNumber");
				// For a value type such as a nullable Int64, SetValidValue has no null rule to
				// enforce and returns the value unchanged.
				_RowNumber = StructuralObject.SetValidValue(value, "RowNumber");
				ReportPropertyChanged("RowNumber");
				OnRowNumberChanged();
			}
		}
		/// <summary>
		/// The backing field is written only through the setter above, so every change passes
		/// through both reports and both hooks.
		/// </summary>
		private global::System.Nullable<global::System.Int64> _RowNumber;
    	partial void OnRowNumberChanging(global::System.Nullable<global::System.Int64> value);
    	partial void OnRowNumberChanged();
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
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
				// The true argument marks the string as nullable, so null is stored as given. This
				// matches IsNullable=true on the attribute.
				_OperatorName = StructuralObject.SetValidValue(value, true, "OperatorName");
				ReportPropertyChanged("OperatorName");
				OnOperatorNameChanged();
			}
		}
		private global::System.String _OperatorName;
    	partial void OnOperatorNameChanging(global::System.String value);
    	partial void OnOperatorNameChanged();
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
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
				_OperatorOccupantName = StructuralObject.SetValidValue(value, true, "OperatorOccupantName");
				ReportPropertyChanged("OperatorOccupantName");
				OnOperatorOccupantNameChanged();
			}
		}
		private global::System.String _OperatorOccupantName;
    	partial void OnOperatorOccupantNameChanging(global::System.String value);
    	partial void OnOperatorOccupantNameChanged();
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Boolean> IsSignOnFile
		{
			get
			{
				return _IsSignOnFile;
			}
			set
			{
				OnIsSignOnFileChanging(value);
                ReportPropertyChanging("IsSignOnFile");
				// A null here means the value is unknown. It is kept distinct from false.
				_IsSignOnFile = StructuralObject.SetValidValue(value, "IsSignOnFile");
				ReportPropertyChanged("IsSignOnFile");
				OnIsSignOnFileChanged();
			}
		}
		private global::System.Nullable<global::System.Boolean> _IsSignOnFile;
    	partial void OnIsSignOnFileChanging(global::System.Nullable<global::System.Boolean> value);
    	partial void OnIsSignOnFileChanged();
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime ArrivalDate
		{
			get
			{
				return _ArrivalDate;
			}
			set
			{
				OnArrivalDateChanging(value);
                ReportPropertyChanging("ArrivalDate");
				// DateTime is a non-nullable value type, so the stored value is always a real
				// date, even though the attribute also marks it IsNullable=false.
				_ArrivalDate = StructuralObject.SetValidValue(value, "ArrivalDate");
				ReportPropertyChanged("ArrivalDate");
				OnArrivalDateChanged();
			}
		}
		/// <summary>
		/// Until a setter or the factory runs, this field holds default(DateTime), which is
		/// DateTime.MinValue.
		/// </summary>
		private global::System.DateTime _ArrivalDate;
    	partial void OnArrivalDateChanging(global::System.DateTime value);
    	partial void OnArrivalDateChanged();
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String DeviceTypeName
		{
			get
			{
				return _DeviceTypeName;
			}
			set
			{
				OnDeviceTypeNameChanging(value);
                ReportPropertyChanging("DeviceTypeName");
				// The false argument makes the string required, so SetValidValue throws on null.
				// Because this runs before ReportPropertyChanged and OnDeviceTypeNameChanged, a
				// rejected value leaves _DeviceTypeName unchanged and skips those later steps,
				// although OnDeviceTypeNameChanging and ReportPropertyChanging have already run.
				_DeviceTypeName = StructuralObject.SetValidValue(value, false, "DeviceTypeName");
				ReportPropertyChanged("DeviceTypeName");
				OnDeviceTypeNameChanged();
			}
		}
		/// <summary>
		/// This field can still be null on an object made with new and never assigned, since only
		/// the setter enforces the rule.
		/// </summary>
		private global::System.String _DeviceTypeName;
    	partial void OnDeviceTypeNameChanging(global::System.String value);
    	partial void OnDeviceTypeNameChanged();
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String EMVID
		{
			get
			{
				return _EMVID;
			}
			set
			{
				OnEMVIDChanging(value);
                ReportPropertyChanging("EMVID");
				// An empty string and null are both accepted and stored as given. Only a
				// non-nullable string check would reject null.
				_EMVID = StructuralObject.SetValidValue(value, true, "EMVID");
				ReportPropertyChanged("EMVID");
				OnEMVIDChanged();
			}
		}
		private global::System.String _EMVID;
    	partial void OnEMVIDChanging(global::System.String value);
    	partial void OnEMVIDChanged();
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Note
		{
			get
			{
				return _Note;
			}
			set
			{
				OnNoteChanging(value);
                ReportPropertyChanging("Note");
				// Note follows the same nullable-string rule as the other optional text columns.
				_Note = StructuralObject.SetValidValue(value, true, "Note");
				ReportPropertyChanged("Note");
				OnNoteChanged();
			}
		}
		private global::System.String _Note;
    	partial void OnNoteChanging(global::System.String value);
    	partial void OnNoteChanged();
    
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String PickupLocationName
		{
			get
			{
				return _PickupLocationName;
			}
			set
			{
				OnPickupLocationNameChanging(value);
                ReportPropertyChanging("PickupLocationName");
				// The Changed hook runs only after the new value is stored and reported, so an
				// implementation there reads the updated _PickupLocationName.
				_PickupLocationName = StructuralObject.SetValidValue(value, true, "PickupLocationName");
				ReportPropertyChanged("PickupLocationName");
				OnPickupLocationNameChanged();
			}
		}
		private global::System.String _PickupLocationName;
    	/// <summary>
    	/// Declared without a body here, so another part of this partial class may implement it. If
    	/// none does, calls from the setter have no effect.
    	/// </summary>
    	partial void OnPickupLocationNameChanging(global::System.String value);
    	partial void OnPickupLocationNameChanged();

		#endregion
	
	}

	#endregion
	
}
