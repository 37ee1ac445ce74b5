namespace Core.Payment
{
    /// <summary>
    /// A store transaction that was paid but not finished yet.
    /// </summary>
    public class OpenTransactionVO
    {
    }
}
