/*
 * Shows the new-store-items toast once the application is in the Meta state. If it already is, the
 * toast path runs at once; otherwise PresentNotification subscribes to
 * ApplicationStateUpdatedSignal and waits. On the first Meta update it removes itself as a
 * listener. It then dispatches PresentNewInGameItemsAvailableToastSignal, but only when player
 * data exists and the tutorial is finished.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.InGameStore.Commands
{
    /// <inheritdoc />
    internal class ShowNewInGameItemsAvailableNotificationCommand : Command
    {
        /// <inheritdoc />
        public override void Execute()
        {
            var model = ModelRegistry.Get<ApplicationStateModel>();
            if (model.ApplicationState == ApplicationStates.Meta)
            {
                PresentNotification(model.ApplicationState);
            }
            else
            {
                SignalRegistry<ApplicationStates>.Get<ApplicationStateUpdatedSignal>().AddListener(PresentNotification);
            }
        }

        private void PresentNotification(ApplicationStates state)
        {
            // Updates to any other state are ignored and the listener stays registered, so it
            // keeps waiting for Meta.
            if (state != ApplicationStates.Meta)
                return;

            // Removal is guarded by HasListener because this method also runs directly from
            // Execute, where no listener was added.
            if (SignalRegistry<ApplicationStates>.Get<ApplicationStateUpdatedSignal>().HasListener(PresentNotification))
                SignalRegistry<ApplicationStates>.Get<ApplicationStateUpdatedSignal>().RemoveListener(PresentNotification);

            // The availability check comes first, so GetCurrentPlayer is called only when player
            // data exists; without data, the toast is skipped.
            var isPlayerTutorialFinished = ServiceRegistry.Get<PlayerService>().IsCurrentPlayerDataAvailable() && ServiceRegistry.Get<PlayerService>().GetCurrentPlayer().TutorialFinished;
            if (isPlayerTutorialFinished)
                SignalRegistry.Get<PresentNewInGameItemsAvailableToastSignal>().Dispatch();
        }
    }
}
