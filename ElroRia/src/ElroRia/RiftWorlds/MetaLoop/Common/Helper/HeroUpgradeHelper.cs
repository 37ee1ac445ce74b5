/*
 * Each method builds a new unlock condition and asks it once. Only if the condition holds does the
 * method dispatch the open-window signal with the target scene state and the caller's context.
 * When the feature is locked nothing happens, and the caller gets no sign of it because both
 * methods return void.
 */
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.MetaLoop.Common.Helper
{
    /// <summary>
    /// Opens the hero upgrade or the runes window once the player has unlocked it.
    /// </summary>
    public static class HeroUpgradeHelper
    {
        public static void GotoHeroUpgradeIfUpgradeUnlocked(TransitionContext context)
        {
            // No condition object is kept between calls.
            if (new HeroUpgradeUnlockedCondition().IsConditionFulfilled())
            {
                SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.HeroUpgrade, context);
            }
        }

        public static void GotoRunesIfRunesUnlocked(TransitionContext context)
        {
            if (new RunesUnlockedCondition().IsConditionFulfilled())
            {
                SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.Runes, context);
            }
        }
    }
}
