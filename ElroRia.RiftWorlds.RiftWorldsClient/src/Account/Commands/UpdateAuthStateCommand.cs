/*
 * Records a change of authentication state. It logs the new value, stores it on the registered
 * AccountModel, and reports to funnel tracking both before and after the assignment.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
    internal class UpdateAuthStateCommand : Command<AuthStates>
    {
        public override void Execute(AuthStates state)
        {
            Log.Info(LogCategory.Service, LogGroup.Analytics, "Authentication State updated: " + state);

            AccountModel model = ModelRegistry.Get<AccountModel>();

            // This call runs before the assignment, so it reports the outgoing state; the second
            // call reports the incoming one.
            ClientFunnelHelper.TrackAuthState(model.AuthState, true);
            model.AuthState = state;
            ClientFunnelHelper.TrackAuthState(model.AuthState, false);
        }
    }
}
