using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions
{
    /// <summary>
    /// Starts the next tutorial battle of the tutorial configuration.
    /// </summary>
    public class StartNextTutorialBattleAction : BaseTutorialAction
    {
        public override void PerformAction()
        {
            SignalRegistry.Get<StartNextTutorialBattleSignal>().Dispatch();
        }
    }
}
