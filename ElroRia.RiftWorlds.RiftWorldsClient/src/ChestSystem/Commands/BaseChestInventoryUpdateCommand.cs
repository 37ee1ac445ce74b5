using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    /// <summary>
    /// Provides basic functionality for updating chest inventories.
    /// </summary>
    internal abstract class BaseChestInventoryUpdateCommand<TInventoryType, TInventoryUpdatedSignalType> : Command 
        where TInventoryUpdatedSignalType : Signal<TInventoryType>
    {
        protected const int ONE_SECOND_IN_SECONDS = 1;
        protected const int ONE_MINUTE_IN_SECONDS = 60;
        protected const int ONE_HOUR_IN_SECONDS = 3600;

        private SystemTimedAction updateAction;

        /// <summary>
        /// Abstract method that updates a chest inventory.
        /// </summary>
        /// <returns>The updated chest inventory</returns>
        protected abstract TInventoryType UpdateChestInventory();

        /// <summary>
        /// Execute is sealed so that subclasses change only the update step, and every run cancels
        /// any pending scheduled run before dispatching.
        /// </summary>
        public sealed override void Execute()
        {
            ClearUpdate();
            TInventoryType inventory = UpdateChestInventory();
            TInventoryUpdatedSignalType signal = SignalRegistry<TInventoryType>.Get<TInventoryUpdatedSignalType>();
            signal.Dispatch(inventory);
        }

        /// <summary>
        /// Schedules the update of a chest inventory.
        /// </summary>
        protected void ScheduleUpdate(int delay)
        {
            // At most one pending update is kept, and rescheduling replaces the earlier one.
            ClearUpdate();
            // The scheduled callback is Execute itself, which starts by clearing this action.
            updateAction = TimedActionHelper.SystemActionIn(Execute, delay);
        }

        /// <summary>
        /// Resets an update by removing the scheduled action. I.e. it won't be executed.
        /// </summary>
        protected void ClearUpdate()
        {
            if (updateAction != null)
            {
                ServiceRegistry.Get<TimedActionService>().Remove(updateAction);
                updateAction = null;
            }
        }
    }
}
