namespace LANVOLIO.UI
{
    public partial class NoAccess
    {
    }
}
