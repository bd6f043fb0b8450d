namespace LANVOLIO.DAL
{
    /// <summary>
    /// PaymentMethod.ID values the code names: 1 credit card, 3 cash.
    /// </summary>
    public partial class PaymentMethod
    {
        public const int Cash = 3;
    }
}
