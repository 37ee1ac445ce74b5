/*
 * Registers the window manager's wiring with the game's registries. This covers signals to open
 * scenes, dialogs, popups and windows, to close them and report what closed, to toggle
 * interactivity, and to track scene state and loading; it also registers RuntimeStateService and
 * DialogModel. Signals are registered in a registry keyed by their argument types, so each later
 * Get must use the same type parameters as the Bind here. GoToBattlefieldCommand, for example,
 * fetches OpenSceneSignal with SceneNames and TransitionContext.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Config.Common.Entries
{
    internal class WindowManagerConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry
                <GeneralUtilities.Helpers.SceneNames, UICommunication.WindowManager.TransitionContext>.Bind(
                new OpenSceneSignal());
            SignalRegistry
                <GeneralUtilities.Helpers.DialogNames, UICommunication.WindowManager.TransitionContext>.
                Bind(new OpenDialogSignal());
            SignalRegistry<GeneralUtilities.Helpers.PopupNames, UICommunication.WindowManager.TransitionContext>
                .Bind(new OpenPopupSignal());
            SignalRegistry<GeneralUtilities.SceneStates, UICommunication.WindowManager.TransitionContext>
                .Bind(new OpenWindowSignal());

            SignalRegistry<GeneralUtilities.Helpers.DialogNames>.
                Bind(new WillCloseDialogSignal());

            // This is the only dialog signal here that is given a command: each DialogOpened
            // dispatch runs DialogOpenedCommand, which records the dialog in the DialogModel bound
            // below.
            SignalRegistry<GeneralUtilities.Helpers.DialogNames>.
                Bind(new DialogOpenedSignal(), new DialogOpenedCommand());

            SignalRegistry.Bind(new CloseDialogSignal());
            SignalRegistry<GeneralUtilities.Helpers.PopupNames>.
                Bind(new ClosedPopupSignal());
            // The window signals of the engine-side window manager: close the top window, all of a
            // kind or the whole history, and hear which window closed.
            SignalRegistry.Bind(new CloseWindowSignal());
            SignalRegistry<GeneralUtilities.SceneStates>.Bind(new UICommunication.WindowManager.Signals.CloseWindowsOfTypeSignal());
            SignalRegistry.Bind(new ClearWindowHistorySignal());
            SignalRegistry<GeneralUtilities.SceneStates>.Bind(new ClosedPopupWindowSignal());

            // Interactivity is set with a flag paired with a BlockingSources value.
            SignalRegistry<bool, BlockingSources>.Bind(new SetInteractiveSignal());

            // SceneStateUpdateSignal carries a scene name and three flags and is paired with
            // SceneUpdateStateCommand. SceneStateUpdatedSignal below has the same argument shape
            // but gets no command here.
            SignalRegistry
                <GeneralUtilities.Helpers.SceneNames, bool, bool, bool>.Bind(new SceneStateUpdateSignal(),
                new SceneUpdateStateCommand());
            SignalRegistry
                <GeneralUtilities.Helpers.SceneNames, bool, bool, bool>.Bind(new SceneStateUpdatedSignal());

            SignalRegistry.Bind(new SceneAsynchronouslyLoadedSignal());
            SignalRegistry.Bind(new SceneActivateSignal());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new RuntimeStateService());
        }

        public override void SetupModelBindings()
        {
            ModelRegistry.Bind(new DialogModel());
        }
    }
}
