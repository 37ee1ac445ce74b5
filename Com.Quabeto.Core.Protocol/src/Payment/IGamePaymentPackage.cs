namespace Core.Payment
{
    /// <summary>
    /// A payment package as the game knows it: its ids and the store data found for it.
    /// </summary>
    public interface IGamePaymentPackage
    {
        string PackageId { get; }
        string ProductIdentifier { get; }
        string ProductIdentifierOriginal { get; }
        IShopData ShopData { get; set; }
        IShopData ShopDataOriginal { get; set; }
    }
}
