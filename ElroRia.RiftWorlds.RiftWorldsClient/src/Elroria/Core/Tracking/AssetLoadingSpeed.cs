namespace Elroria.Core.Tracking
{
    /// <summary>
    /// Amount, size and speed of downloaded assets.
    /// </summary>
    public class AssetLoadingSpeed : TrackingEvent
    {
        public int AssetsSize { get; set; }
        public int AssetsAmount { get; set; }
        public int LoadingSpeed { get; set; }
        public StoreType StoreId { get; set; }
        public SessionType SessionTypeId { get; set; }
    }
}
