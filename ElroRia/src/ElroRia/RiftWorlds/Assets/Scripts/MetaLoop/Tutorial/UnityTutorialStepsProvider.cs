using System.Collections.Generic;
using System.Linq;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.Tutorial.Conditions;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.MetaLoop.Tutorial;
using ElroRia.RiftWorlds.MetaLoop.Tutorial.Actions;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.Tutorial
{
  /// <summary>
  /// The tutorials, each a group of steps; a group's number of steps is its step count.
  /// </summary>
  public class UnityTutorialStepsProvider : ExternalService, ITutorialStepsProvider
  {
    private List<BaseTutorialStep> tutorials;

    /// <summary>
    /// New step data on each call: the tutorial model keeps and changes it.
    /// </summary>
    public List<TutorialStepVO> GetTutorialStepData()
    {
      return GetTutorials().Select(tutorial => new TutorialStepVO { Group = tutorial.Group, NumberOfSteps = tutorial.StepCount }).ToList();
    }

    public List<BaseTutorialStep> GetTutorials()
    {
      if (tutorials == null)
      {
        tutorials = new List<BaseTutorialStep> { CreateInitialTutorial() };
      }
      return tutorials;
    }

    /// <summary>
    /// From the home screen the first tutorial battle starts; back on the home screen after it,
    /// the tutorial battle counts as done and the server is told that the tutorial is finished.
    /// </summary>
    private static BaseTutorialStep CreateInitialTutorial()
    {
      TutorialGroupStep tutorial = new TutorialGroupStep(TutorialGroups.InitialTutorial);
      new TutorialStep(tutorial, TutorialHooks.LoadingInitialized, null, new StartNextTutorialBattleAction());
      new TutorialStep(tutorial, TutorialHooks.BattleStarted, null);
      new TutorialStep(tutorial, TutorialHooks.LoadingInitialized, null, new FinishTutorialBattleAction(), new SetTutorialFinishedAction());
      return tutorial;
    }
  }
}
