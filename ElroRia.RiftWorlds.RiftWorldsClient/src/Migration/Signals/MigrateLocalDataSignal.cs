/*
 * Parameterless signal type for local data migration; it adds no members.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Migration.Signals
{
    internal class MigrateLocalDataSignal : Signal
    {
    }
}
