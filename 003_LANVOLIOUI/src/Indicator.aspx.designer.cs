namespace LANVOLIO.UI
{
    public partial class Indicator
    {
    }
}
