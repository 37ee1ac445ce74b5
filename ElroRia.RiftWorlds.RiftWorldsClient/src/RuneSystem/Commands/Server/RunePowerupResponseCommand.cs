/*
 * Handles the server's answer to a rune power-up. It resolves the rune id to the local RuneVO and
 * dispatches RunePowerupResponseSignal with the success flag and that rune. A missing rune id
 * skips everything, and a rune that is not found locally is logged and no signal is sent.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
    class RunePowerupResponseCommand : AGameServerMessageCommand<PowerUpRuneResponse>
    {
        public override void HandleResponse()
        {
            // The protobuf fields are nullable. Without a rune id there is nothing to report, so
            // listeners get no signal at all.
            if (MessageObject.RuneId != null)
            {
                int runeId = (int)MessageObject.RuneId;
                RuneVO vo = ServiceRegistry.Get<RuneService>().GetRuneFromId(runeId);

                if (vo == null)
                {
                    Log.Error(LogCategory.Quest, 1, "The powerup rune could not be found! ");
                    return;
                }

                // A missing IsSucced field counts as a failed power-up.
                bool succ = false;

                if (MessageObject.IsSucced != null)
                {
                    succ = (bool)MessageObject.IsSucced;
                }

                SignalRegistry<bool, RuneVO>.Get<RunePowerupResponseSignal>().Dispatch(succ, vo);
            }
        }

    }
}
