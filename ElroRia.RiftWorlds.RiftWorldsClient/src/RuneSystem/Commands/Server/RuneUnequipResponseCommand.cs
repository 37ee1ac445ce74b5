/*
 * Handles the server's answer to an unequip request. The unequipped rune proto becomes a RuneVO,
 * and three notification tag counters are each lowered by one: one for all runes, one for the
 * rune's set and one for its shape. RuneUnequipResponseSignal then carries the rune to listeners,
 * and RuneInventoryModifiedSignal announces the change.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
	class RuneUnequipResponseCommand : AGameServerMessageCommand<UnequipRuneResponse>
	{
		public override void HandleResponse()
		{
			if(MessageObject.UnequippedRune == null)
				return;

			RuneVO rune = RuneVO.CreateWithProto(MessageObject.UnequippedRune);
			if(rune == null)
			{
				Log.Error(LogCategory.All, LogFilter.RuneSystemLogging, "This cant happen, rune was not added");
				return;
			}
			
			SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.Runes, -1);
			// Tag ids are offsets. For example, a rune in set 3 lowers counter Tags.RuneSets + 3,
			// and Tags.RuneShapes + Type works the same way. These mirror the +1 steps in
			// UpdateRuneInventoryCommand.
			SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.RuneSets + rune.SetId, -1);
			SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.RuneShapes + rune.Type, -1);
			SignalRegistry<RuneVO>.Get<RuneUnequipResponseSignal>().Dispatch(rune);
			SignalRegistry.Get<RuneInventoryModifiedSignal>().Dispatch();
		}
	}
}
