/*
 * Maps one user-to-site assignment row for Entity Framework change tracking. It pairs a long
 * UserID with an int RentalSiteLocationID under its own long key, ID. Each setter brackets its
 * write with ReportPropertyChanging and ReportPropertyChanged.
 */
namespace LANVOLIO.DAL
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
        /// <summary>
    /// A rental site that a user is assigned to; one row per user and site.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="LANVOLIOModel", Name="UserRentalSiteAssignment")]
    public partial class UserRentalSiteAssignment : EntityObject
    {
        private long _ID;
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
                // Only the key setter skips both reports when the value is unchanged; UserID and
                // RentalSiteLocationID report on every assignment.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private long _UserID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public long UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value, "UserID");
                ReportPropertyChanged("UserID");
            }
        }
        /// <summary>
        /// Both reference fields are non-nullable value types, so an assignment whose fields are
        /// never set keeps 0 in each.
        /// </summary>
        private int _RentalSiteLocationID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int RentalSiteLocationID
        {
            get
            {
                return _RentalSiteLocationID;
            }
            set
            {
                ReportPropertyChanging("RentalSiteLocationID");
                _RentalSiteLocationID = StructuralObject.SetValidValue(value, "RentalSiteLocationID");
                ReportPropertyChanged("RentalSiteLocationID");
            }
        }
    }
}
