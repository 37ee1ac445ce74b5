/*
 * Command that reports TUTORIAL_START to the client funnel when the initial tutorial's step data
 * shows step 0.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackTutorialStartCommand : Command<TutorialGroups>
    {
        public override void Execute(TutorialGroups tutorialGroup)
        {
            // Every group other than the initial tutorial returns before any model lookup.
            if (tutorialGroup != TutorialGroups.InitialTutorial)
            {
                return;
            }

            var tutorialModel = ModelRegistry.Get<TutorialModel>();
            TutorialStepVO stepData = tutorialModel.GetTutorialStepData(tutorialGroup);

            // Missing step data reports nothing. The check is only on step 0, so the event repeats
            // if this runs again while the tutorial is still at step 0.
            if (stepData != null)
            {
                if (stepData.CurrentStep == 0)
                {
                    ClientFunnelHelper.TrackClientFunnel("TUTORIAL_START");
                }
            }
        }
    }
}
