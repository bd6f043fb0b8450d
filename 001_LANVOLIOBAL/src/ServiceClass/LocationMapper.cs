/*
 * Declares a memberless class; with no access modifier it is internal to this assembly.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    class LocationMapper
    {
    }
}
