/*
 * Reacts to the server's unlock response only by raising the chest-model update signal. The
 * response content is not read and the model is not changed here.
 */
using Com.Elroria.Riftworlds.Data.Rewards;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Internal;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands.Server
{
    internal class UnlockChestResponseCommand : AGameServerMessageCommand<UnlockChestResponse>
    {
        #region performing
        
        public override void HandleResponse()
		{
			SignalRegistry
				.Get<OnChestModelUpdatedSignal>()
				.Dispatch();
        }

        #endregion
    }
}
