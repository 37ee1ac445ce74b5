/*
 * Tutorial condition that is met only when the current player, fetched from the player service,
 * exists and has its tutorial-finished flag set.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.Communication.Manage;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.Tutorial.Conditions {
    /// <summary>
    /// Check for finished tutorial start the tutorial narrative.
    /// </summary>
    public class CheckTutorialFinishedCondition : ElroRia.RiftWorlds.MetaLoop.Tutorial.Conditions.BaseTutorialCondition {
        public CheckTutorialFinishedCondition() { }

        public override bool IsConditionFulfilled() {
            var player = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            // A missing player counts as not finished instead of raising an error.
            if (player != null && player.TutorialFinished) {
                return true;
            }

            return false;
        }
    }
}
