/*
 * Turns a matchmaking error into a match state update by dispatching the
 * MatchmakingDataRequestFailed state to listeners of the match state signal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.ErrorHandling
{
    class PvPMatchmakingErrorCommand : Command
    {
        #region Overrides of Command
        public override void Execute()
        {
            SignalRegistry<PvPMatchStates>.Get<UpdatePvPMatchStateSignal>().Dispatch(PvPMatchStates.MatchmakingDataRequestFailed);
        }
        #endregion
    }
}
