/*
 * Signal with two int arguments for updating playground level settings.
 */
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Signals
{
    public class UpdatePlaygroundLevelSettingsSignal : Signal<int, int> {}
}
