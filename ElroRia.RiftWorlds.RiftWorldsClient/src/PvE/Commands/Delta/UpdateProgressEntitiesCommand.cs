using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Delta;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Delta
{
	/// <summary>
	/// Command to update the PvEProgressModel based on version information from an update response from the server
	/// </summary>
	internal class UpdateProgressEntitiesCommand : Command<DeltaUpdateProto>
	{
		/// <summary>
		/// Update pve progress model accordingly for progress (if necessary)
		/// </summary>
		public override void Execute(DeltaUpdateProto proto)
		{
			// A delta without PvE progress leaves the model untouched and sends no update signal.
			if(proto.PveProgress == null)
			{
				return;
			}

			Log.Info(LogCategory.Communication, Category.NetworkMessage, "Executing UpdateProgressEntitiesCommand");
			UpdateProgress(proto.PveProgress);
		}


		private void UpdateProgress(PvEProgressProto proto)
		{
			PvEProgressModel pveModel = ModelRegistry.Get<PvEProgressModel>();
			// Requires PvEProgressVO to exist already, which PvEProgressDataResponseCommand sets
			// on the first full load.
			pveModel.PvEProgressVO.UpdateWithProto(proto);
			
			SignalRegistry.Get<PvEProgressUpdatedSignal>().Dispatch();
		}
	}
}
