/*
 * Command that reports initial-tutorial progress to the client funnel: each step start as a
 * numbered key, or completion to both Tune and the funnel once the current step reaches the step
 * count.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Commands
{
    internal class TrackTutorialStepCommand : Command<TutorialGroups>
    {
        public override void Execute(TutorialGroups tutorialGroup)
        {
            // Other tutorial groups are not tracked, and missing step data below reports nothing.
            if (tutorialGroup != TutorialGroups.InitialTutorial)
            {
                return;
            }

            var tutorialModel = ModelRegistry.Get<TutorialModel>();
            TutorialStepVO stepData = tutorialModel.GetTutorialStepData(tutorialGroup);

            if (stepData != null)
            {
                // With NumberOfSteps 5, steps 0 to 4 report TUTORIAL_STEP_START_0 to
                // TUTORIAL_STEP_START_4, and step 5 or higher reports completion instead.
                if (stepData.CurrentStep >= stepData.NumberOfSteps)
                {
                    ExternalDependenciesRegistry.Get<ITuneTrackingProvider>().TrackTutorialComplete();
                    ClientFunnelHelper.TrackClientFunnel(string.Format("TUTORIAL_FINISHED"));
                    // Returning here keeps a completed tutorial from also reporting a step start.
                    return;
                }
                ClientFunnelHelper.TrackClientFunnel(string.Format("TUTORIAL_STEP_START_{0}", stepData.CurrentStep));
            }
        }
    }
}
