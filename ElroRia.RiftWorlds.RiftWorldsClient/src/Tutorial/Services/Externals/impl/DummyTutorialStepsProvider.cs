/*
 * An ITutorialStepsProvider that supplies no tutorial data. Both methods return a new empty list
 * on every call, so callers get no steps and no tutorials but never a null list.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.impl
{
    public class DummyTutorialStepsProvider : ExternalService, ITutorialStepsProvider
    {
        #region api Implementation

        public List<TutorialStepVO> GetTutorialStepData()
        {
            return new List<TutorialStepVO>();
        }

        public List<BaseTutorialStep> GetTutorials()
        {
            return new List<BaseTutorialStep>();
        }

        #endregion
    }
}
