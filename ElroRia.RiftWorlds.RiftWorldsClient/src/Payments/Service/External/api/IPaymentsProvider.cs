namespace ElroRia.RiftWorlds.RiftWorldsClient.Payments.Service.External.api
{
    /// <summary>
    /// Store payment interface; call Initialize before purchases.
    /// </summary>
    public interface IPaymentsProvider
    {
        /**
         * Initializes the system
         */
        void Initialize();

        /**
         * Get current store identifier
         */
        string ActiveStoreId();

        /**
         * Perform a purchase
         */
        void PurchaseItem(string itemId);
    }
}
