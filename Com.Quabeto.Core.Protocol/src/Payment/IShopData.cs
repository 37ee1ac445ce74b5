namespace Core.Payment
{
    /// <summary>
    /// What a platform store reports about a product (its local price and currency).
    /// </summary>
    public interface IShopData
    {
    }
}
