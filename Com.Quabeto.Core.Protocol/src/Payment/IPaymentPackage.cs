namespace Core.Payment
{
    /// <summary>
    /// A package as a platform store handles it.
    /// </summary>
    public interface IPaymentPackage
    {
    }
}
