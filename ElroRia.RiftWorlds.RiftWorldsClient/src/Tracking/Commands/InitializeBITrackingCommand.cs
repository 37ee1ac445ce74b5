/*
 * Command that copies the account id from AccountModel into TrackingEventHelper.PlayerId and logs
 * it at intermediate verbosity. AccountModel.AccountVO must already be set when it runs.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class InitializeBITrackingCommand : Command
    {
        public override void Execute()
        {
            var accountModel = ModelRegistry.Get<AccountModel>().AccountVO;
            TrackingEventHelper.PlayerId = accountModel.Id;
            Log.Info(LogCategory.BI_DATA, LogVerbosity.INTERMEDIATE, "Initialized BI tracking with player id " + accountModel.Id);
        }
    }
}
