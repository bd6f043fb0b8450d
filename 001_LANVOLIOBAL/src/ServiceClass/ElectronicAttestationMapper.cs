/*
 * Holds one order's attestation data. The two sign dates are nullable, so a missing date stays
 * null, whereas ArrivalDate, DepartureDate and DateShown read DateTime.MinValue if never set. The
 * nullable flags and ExtensionNumber keep "unknown" apart from false or 0.
 */
using LANVOLIO.DAL;
using System;

namespace LANVOLIO.BAL.ServiceClass
{
    public class ElectronicAttestationMapper
    {
        public long OrderPrefixID { get; set; }
        public DateTime? PayorSignDate { get; set; }
        public DateTime? OperatorSignDate { get; set; }
        public long ID { get; set; }
        public string DeviceTypeName { get; set; }
        public DateTime ArrivalDate { get; set; }
        public DateTime DepartureDate { get; set; }
        public string LocationName { get; set; }
        public DateTime DateShown { get; set; }
        public long LocationId { get; set; }
        public long SubOrderID { get; set; }
        public string FormatedOrderID { get; set; }
        public bool? IsPrimaryOrder { get; set; }
        public int? ExtensionNumber { get; set; }
        public bool? IsOnlineOrder { get; set; }
        public Nullable<long> PrimaryOrderID { get; set; }
        
    }
}
