/*
 * Signal whose payload is a RewardVO; ChestSystemConfigEntry binds it to ChestCollectedCommand.
 */
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals
{
    public class ChestCollectedSignal : Signal<RewardVO>
    {
    }
}
