/*
 * Collects items of TRequestData through AddData and turns them into a byte array through
 * BuildData.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Services.WebRequestHelpers
{
    public interface IRequestDataBuilder<TRequestData>
    {
        #region '=== PUBLIC METHODS ==='

        void AddData(TRequestData dataItem);

        byte[] BuildData();

        #endregion
    }
}
