namespace Core.Payment
{
    /// <summary>
    /// A payment package offered in the game's shop: the hard currency it gives (now and
    /// regularly) and its position in the shop.
    /// </summary>
    public class GamePaymentPackage : IGamePaymentPackage
    {
        public string PackageId { get; set; }
        public string ProductIdentifier { get; set; }
        public string ProductIdentifierOriginal { get; set; }
        public IShopData ShopData { get; set; }
        public IShopData ShopDataOriginal { get; set; }

        public int HardCurrency { get; set; }
        public int HardCurrencyOriginal { get; set; }
        public int PackagePosition { get; set; }
    }
}
