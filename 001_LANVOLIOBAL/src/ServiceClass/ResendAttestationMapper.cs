/*
 * Plain property bag pairing a long order ID with three strings, on top of whatever Response
 * supplies.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public partial class ResendAttestationMapper : Response
    {
        public long OrderID { get; set; }
        
        public string AttestationType { get; set; }

        public string ReturnURL { get; set; }

        public string AppPath { get; set; }
    }
}
