/*
 * Returns the tutorial step data as value objects and, separately, the tutorial step objects
 * themselves, each as a list.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api
{
    public interface ITutorialStepsProvider
    {
        List<TutorialStepVO> GetTutorialStepData();

        List<BaseTutorialStep> GetTutorials();
    }
}
