using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.Tutorial
{
    /// <summary>
    /// Runs the tutorials of the steps provider: hands them the tutorial hooks (the home screen's
    /// is LoadingInitialized, sent when that scene has been opened) and processes them each frame
    /// once initialization allows tutorial processing.
    /// </summary>
    public class TutorialController : MonoBehaviour
    {
        private List<BaseTutorialStep> tutorials;

        private void Start()
        {
            tutorials = ExternalDependenciesRegistry.Get<ITutorialStepsProvider>().GetTutorials();
            SignalRegistry<TutorialHooks>.Get<ExecuteTutorialHookSignal>().AddListener(OnTutorialHook);
            SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>().AddListener(OnSceneOpened);
        }

        private void OnSceneOpened(SceneNames scene, TransitionContext context)
        {
            if (scene == SceneNames.GiantsKeep)
            {
                SignalRegistry<TutorialHooks>.Get<ExecuteTutorialHookSignal>().Dispatch(TutorialHooks.LoadingInitialized);
            }
        }

        /// <summary>
        /// Each tutorial's due step may take the hook.
        /// </summary>
        private void OnTutorialHook(TutorialHooks tutorialHook)
        {
            for (int i = 0; i < tutorials.Count; i++)
            {
                tutorials[i].HandleHook(tutorialHook);
            }
        }

        private void Update()
        {
            if (!ModelRegistry.Get<TutorialModel>().AllowTutorialProcessing)
            {
                return;
            }

            for (int i = 0; i < tutorials.Count; i++)
            {
                tutorials[i].Process();
            }
        }
    }
}
