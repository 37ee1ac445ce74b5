/*
 * Moves the PvP progress model to the given loading state through the model's own update method;
 * the season expiry check, for one, only acts once this state is Loaded.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Model;


namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands
{
    class UpdatePvPProgressLoadingStateCommand : Command<PvPProgressLoadingStates>
    {
        #region Overrides of Command

        public override void Execute(PvPProgressLoadingStates state)
        {
            PvPProgressModel pvpProgressModel = ModelRegistry.Get<PvPProgressModel>();
            pvpProgressModel.UpdateCurrentState(state);
        }

        #endregion
    }
}
