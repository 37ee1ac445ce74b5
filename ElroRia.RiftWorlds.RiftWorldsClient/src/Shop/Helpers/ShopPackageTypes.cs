// ****************************************************************************
// Shop Package Type
// ****************************************************************************
namespace ElroRia.RiftWorlds.RiftWorldsClient.Shop.Helpers
{
    public enum ShopPackageTypes
    {
        /// <summary>
        /// This is the zero value, so a default or unset package type reads as Invalid rather than
        /// as one of the real kinds.
        /// </summary>
        Invalid,
        SoftCurrency,
        Energy,
        GachaTicket,
        WorldResource,
    }
}
