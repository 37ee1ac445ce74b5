/*
 * Builds an UnequipRuneRequest from a hero id and a rune id and sends it as a blocking UnequipRune
 * message; the reply is handled by the command mapped to that same command id.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
	class RuneUnequipRequestCommand : Command<long, int>
	{
		public override void Execute(long heroId, int runeId)
		{
			UnequipRuneRequest request = new UnequipRuneRequest();
			request.HeroId = heroId;
			request.RuneId = runeId;
			
			// The registry is keyed by parameter types, so these generic arguments must match the
			// command, payload and request-type values passed to Dispatch.
			SendServerMessageSignal sendSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
			sendSignal.Dispatch(GameCommands.UnequipRune, request, NetworkRequestTypes.Blocking);
		}
	}
}
