/*
 * Wires the notification tag feature into the registries. It registers the shared
 * TagValueUpdatedSignal, pairs each request signal with the command that handles it, and binds the
 * one NotificationTagService instance. The commands look that instance up through
 * ServiceRegistry.Get each time they execute, so they only reach it once SetupServicesBindings has
 * bound it.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Config
{
    class NotificationTagsConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            // Bound with no command attached; the tag commands fetch this instance with Get and
            // dispatch count changes through it.
            SignalRegistry<Tags, int>.Bind(new TagValueUpdatedSignal());

            // Reuses the registered WillCloseDialogSignal instead of creating one, so every dialog
            // close passes its DialogNames value to UpdateNewItemsCountersCommand.
            WillCloseDialogSignal willCloseDialogSignal = SignalRegistry<DialogNames>.Get<WillCloseDialogSignal>();
            SignalRegistry<DialogNames>.Bind(willCloseDialogSignal, new UpdateNewItemsCountersCommand());

            SignalRegistry<int, int>.Bind(new AddValueForTagSignal(), new AddValueForTagCommand());
            SignalRegistry.Bind(new ResetRuneNotificationCountSignal(), new ResetRuneNotificationCountCommand());
            SignalRegistry<int, System.Collections.Generic.IList<RiftWorldsClient.RuneSystem.VOs.RuneVO>>.Bind(new ResetRuneNotificationCountForSetSignal(), new ResetRuneNotificationCountForSetCommand());
            SignalRegistry<int, System.Collections.Generic.IList<RiftWorldsClient.RuneSystem.VOs.RuneVO>>.Bind(new ResetRuneNotificationCountForTypeSignal(), new ResetRuneNotificationCountForTypeCommand());
        }

        public override void SetupServicesBindings()
        {
            // A single instance serves all commands, so counts written by one command are what the
            // others read.
            ServiceRegistry.Bind<NotificationTagService>(new NotificationTagService());
        }
    }
}
