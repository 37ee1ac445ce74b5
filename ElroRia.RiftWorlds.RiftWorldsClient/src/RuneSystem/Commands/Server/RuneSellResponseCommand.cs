/*
 * Handles the server's confirmation of a rune sale, using RuneService.ContextRune as set by
 * RuneSellRequestCommand. It announces the sold rune id, takes one off the notification tag
 * counters for all runes, for the rune's set and for its shape, and then signals that the rune
 * inventory changed.
 */
using System;
using ElroRia.RiftWorlds.Communication.Commands;
using Com.Elroria.Riftworlds.Protobuf.Entities.Rune;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands.Server
{
    class RuneSellResponseCommand : AGameServerMessageCommand<SellRuneResponse>
    {
        public override void HandleResponse()
        {
            RuneService service = ServiceRegistry.Get<RuneService>();
            // Remove/invalidate rune
            SignalRegistry<int>.Get<RuneSellResponseSignal>().Dispatch(service.ContextRune.RuneId);

            // The set and type are read from ContextRune. This depends on a sell request having
            // set it, with no other sell overwriting it before this reply.
            int runeSetId = service.ContextRune.SetId;
            int runeType = service.ContextRune.Type;

            SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.Runes, -1);
            // The per-set and per-shape tag ids are a base tag value plus the set id or rune type,
            // so each set and each shape has its own counter.
            SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.RuneSets + runeSetId, -1);
            SignalRegistry<int, int>.Get<AddValueForTagSignal>().Dispatch((int)Tags.RuneShapes + runeType, -1);

            // This is dispatched last, so inventory listeners run after the tag counts are already
            // lowered.
            SignalRegistry.Get<RuneInventoryModifiedSignal>().Dispatch();
        }
    }
}
