/*
 * Turns an unavailable high-score service into a leaderboard loading error signal, so the
 * listeners of that signal handle the failure.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.ErrorHandling
{
    class PvpHighScoreServiceNotAvailableCommand : Command
    {
        #region Overrides of Command

        public override void Execute()
        {
            SignalRegistry.Get<PvpLeaderboardLoadingErrorSignal>().Dispatch();
        }

        #endregion
    }
}
