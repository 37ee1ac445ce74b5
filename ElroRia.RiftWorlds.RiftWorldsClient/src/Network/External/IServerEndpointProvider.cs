/*
 * Endpoints: the game address as a string-int pair, content address and platform path as strings,
 * and the auth address as a string pair.
 */
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.External
{
    public interface IServerEndpointProvider
    {
        #region '=== PUBLIC METHODS ==='

        KeyValuePair<string, int> GetGameAddress();

        string GetContentAddress();

        string GetContentPlatformPath();

        KeyValuePair<string, string> GetAuthAddress();

        #endregion
    }
}
