/*
 * Holds the RequestFrom marker that both GPS tracking checks require.
 */
namespace LANVOLIO.BAL.ServiceClass
{
    public static class APICallFromConstant
    {
        public const string IsCallFromShadowPin = "SP";
    }
}
