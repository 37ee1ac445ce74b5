/*
 * Applies a rune inventory delta from the server to RuneModel. Added and modified runes share one
 * add-or-update path, so an unknown modified rune is created and a known added rune is updated in
 * place. Removals run last. Only runes new to the model raise the notification tag counters, and
 * only when RuneService says they were not equipped during the current play session.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
	class UpdateRuneInventoryCommand : Command<DeltaUpdateProto>
	{
		public override void Execute (DeltaUpdateProto proto)
		{
			// A delta with no rune inventory part leaves the model untouched.
			if (proto.RuneInven == null)
			{
				return;
			}

			Log.Info(LogCategory.All, LogFilter.RuneSystemLogging, "Executing UpdateRuneInventoryCommand");
			
			RuneModel runeModel = ModelRegistry.Get<RuneModel>();
			
			foreach (RuneProto runeProto in proto.RuneInven.RunesAdded)
			{
				AddOrUpdateRune(runeProto, runeModel);
			}
			foreach (RuneProto runeProto in proto.RuneInven.RunesModified)
			{
				AddOrUpdateRune(runeProto, runeModel);
			}
			// Because removals come after adds and modifies, a rune listed in both an add list and
			// the removed list ends up absent.
			foreach (RuneProto runeProto in proto.RuneInven.RunesRemoved)
			{
				RemoveRune(runeProto, runeModel);
			}
		}

		private void AddOrUpdateRune(RuneProto runeProto, RuneModel runeModel)
		{
			int runeId = runeProto.RuneId;
			
			RuneVO rune = runeModel.GetRune(runeId);
			
			if (rune != null)
			{
				// The existing VO is updated in place, so references to it held elsewhere see the
				// new values.
				rune.UpdateWithProto(runeProto);
			}
			else
			{
				rune = RuneVO.CreateWithProto(runeProto);
				runeModel.AddRune(rune);
				if (!ServiceRegistry.Get<RuneService>().IsEquippedDuringCurrentPlaySession(rune.RuneId))
				{
					SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.Runes, 1);
					SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.RuneSets + rune.SetId, 1);
					SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.RuneShapes + rune.Type, 1);
				}
			}
		}

		private void RemoveRune(RuneProto runeProto, RuneModel runeModel)
		{
			runeModel.RemoveRune(runeProto.RuneId);
		}
	}
}
