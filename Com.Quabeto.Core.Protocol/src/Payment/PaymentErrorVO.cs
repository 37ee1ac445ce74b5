namespace Core.Payment
{
    /// <summary>
    /// Why a purchase failed.
    /// </summary>
    public class PaymentErrorVO
    {
    }
}
