using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions
{
    /// <summary>
    /// Counts the current tutorial battle as done, so the next start picks the following one.
    /// </summary>
    public class FinishTutorialBattleAction : BaseTutorialAction
    {
        public override void PerformAction()
        {
            ServiceRegistry.Get<TutorialConfigurationService>().FinishTutorialBattle();
        }
    }
}
