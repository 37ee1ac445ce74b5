/*
 * Declares an empty class with no fields, marked Preserve.
 */
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.DeserializedJson
{
    [Preserve]
    public class JsonEmptyResponse
    {
    }
}
