using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Server
{
	/// <summary>
	/// Command to react on PvEProgressDataResponse message
	/// </summary>
	internal class PvEProgressDataResponseCommand : AGameServerMessageCommand<GetPvEProgressDataResponse>
	{
		/// <summary>
		/// Update pve data model and dispatch retrieval signal
		/// </summary>
		public override void HandleResponse()
		{
			PvEProgressModel pveModel = ModelRegistry.Get<PvEProgressModel>();
			// The whole progress VO is replaced, not merged; zones missing from the reply are
			// dropped from the model.
			pveModel.PvEProgressVO = PvEProgressVO.CreateWithProto(MessageObject.Zone);
			// Dispatched after the model is replaced so listeners read the new data.
			SignalRegistry.Get<PvEProgressDataReceivedSignal>().Dispatch();
		}
	}
}
