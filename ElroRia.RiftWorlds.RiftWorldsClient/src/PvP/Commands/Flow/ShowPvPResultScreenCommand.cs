/*
 * Opens the PvP result window by dispatching OpenWindowSignal with the PvPResult_Scene state.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Flow
{
    public class ShowPvPResultScreenCommand : Command
    {
        //----------------------------------------------------------------------
        public override void Execute()
        {
            // The registry's two generic arguments match Dispatch's parameters; null is passed as
            // the TransitionContext.
            SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.PvPResult_Scene, null);
        }
        //----------------------------------------------------------------------
    }
}
