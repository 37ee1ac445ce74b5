/*
 * Handles the server's answer to an equip request. The returned rune proto becomes a RuneVO,
 * RuneService is told which rune id is now equipped, and only then is the RuneVO broadcast on
 * RuneEquipResponseSignal, so listeners see the service already updated. A response without an
 * equipped rune is ignored.
 */
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
	class RuneEquipResponseCommand : AGameServerMessageCommand<EquipRuneResponse>
	{
		public override void HandleResponse()
		{
			if(MessageObject.EquippedRune == null)
				return;

			RuneVO rune = RuneVO.CreateWithProto(MessageObject.EquippedRune);
			// A proto that yields no RuneVO is logged as a bad server response and stops before
			// the service or signal is touched.
			if(rune == null)
			{
				Log.Error(LogCategory.Gameplay, LogFilter.RuneSystemLogging, "The client got wrong response from server! Equipped rune is not provided");
				return;
			}
			ServiceRegistry.Get<RuneService>().EquippedRuneWithId(rune.RuneId);
			SignalRegistry<RuneVO>.Get<RuneEquipResponseSignal>().Dispatch(rune);
		}
	}
}
