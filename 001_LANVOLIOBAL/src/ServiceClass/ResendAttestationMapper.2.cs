/*
 * The class is declared partial, so any other ResendAttestationMapper part in this namespace and
 * assembly merges with these two order IDs into one type.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public partial class ResendAttestationMapper
    {
        public long EquipmentOrderID { get; set; }
        public long EquipmentOrderDetailID { get; set; }
    }
}
