/*
 * Declares a public request class with no members, so it carries no data.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public class LocationRequest
    {
    }
}
