/*
 * Converts an untyped object into the caller's chosen response type through a generic method.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Services.WebRequestHelpers
{
    public interface IDeserializer
    {
        #region '=== PUBLIC METHODS ==='

        TResponseData Deserialize<TResponseData>(object value);

        #endregion
    }
}
