namespace LANVOLIO.DAL
{
    /// <summary>
    /// LocationType.ID values the code names: 1 rental site, 2 dispatch site, 3 parent location.
    /// </summary>
    public partial class LocationType
    {
        public const int Rental = 1;
        public const int DispatchSite = 2;
        public const int ParentLocation = 3;
    }
}
