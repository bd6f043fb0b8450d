namespace LANVOLIO.BAL.ServiceClass
{
    /// <summary>
    /// Represent orderhistory Mapper Class for BAL Layer
    /// </summary>
    internal class OrderHistoryMapper
    {
    }
}
