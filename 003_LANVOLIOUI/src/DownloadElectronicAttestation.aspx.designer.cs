namespace LANVOLIO.UI
{
    public partial class DownloadElectronicAttestation
    {
    }
}
