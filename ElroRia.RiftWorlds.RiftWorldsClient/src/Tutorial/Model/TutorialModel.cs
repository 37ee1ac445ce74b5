/*
 * Keeps the current step of each tutorial group in memory and mirrors it to local key-value
 * storage. On construction it loads the step list from the steps provider. It restores each
 * entry's CurrentStep from storage, using 0 when no value is stored, and indexes the entries by
 * group cast to byte. The increment, set and finish operations act only on groups found in the
 * map. After changing a step they write every group's step back and call Save once. A group
 * missing from the map counts as finished, and its step data is returned as null.
 */
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;
using System.Collections.Generic;
using System.Text;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model
{
  public class TutorialModel : BaseModel
  {
    /// <summary>
    /// Storage keys are built from these parts: a group whose ToString gives G is stored under
    /// "tutorial_G_step".
    /// </summary>
    private const string tutorialPrefix = "tutorial_";
    private const string tutorialStepSuffix = "_step";

    private readonly ILocalKeyValueStorageProvider keyValueStorageProvider;
    private readonly ITutorialStepsProvider tutorialStepsProvider;
    /// <summary>
    /// Keyed by the group value cast to byte. Dictionary.Add throws if the provider lists the same
    /// group twice.
    /// </summary>
    private Dictionary<byte, TutorialStepVO> currentStepMap;
    public bool AllowTutorialProcessing { get; internal set; }

    public TutorialModel(
        ILocalKeyValueStorageProvider keyValueStoreProvider,
        ITutorialStepsProvider tutorialStepsProvider)
    {
      // Tutorial processing starts disabled. Only code in this assembly can change it, because the
      // setter is internal.
      AllowTutorialProcessing = false;

      currentStepMap = new Dictionary<byte, TutorialStepVO>();
      keyValueStorageProvider = keyValueStoreProvider;
      this.tutorialStepsProvider = tutorialStepsProvider;

      // Loading happens inside the constructor, so both providers must be usable before the model
      // is created.
      UpdateFromLocalStorage();
    }

    private void UpdateFromLocalStorage()
    {

      List<TutorialStepVO> tutorialSteps = tutorialStepsProvider.GetTutorialStepData();

      currentStepMap.Clear();
      foreach (var tutorialStepVo in tutorialSteps)
      {
        // Each step VO is updated in place, so the objects returned by the provider now carry the
        // stored step.
        tutorialStepVo.CurrentStep = keyValueStorageProvider.GetInt(GetPreferenceKey(tutorialStepVo.Group), 0);
        currentStepMap.Add((byte)tutorialStepVo.Group, tutorialStepVo);
      }
    }

    public TutorialStepVO GetTutorialStepData(TutorialGroups tutorialGroup)
    {
      TutorialStepVO tutorialStepVo = null;
      // An unknown group returns null rather than throwing.
      if (!currentStepMap.TryGetValue((byte)tutorialGroup, out tutorialStepVo))
      {
        return null;
      }
      return tutorialStepVo;
    }

    internal static string GetPreferenceKey(TutorialGroups tutorialGroup)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append(tutorialPrefix);
      // Enum ToString gives the member name, or the number for a value with no named member.
      sb.Append(tutorialGroup.ToString());
      sb.Append(tutorialStepSuffix);
      return sb.ToString();
    }

    private void SaveToLocalStorage()
    {
      // Every group's key is rewritten, not just the one that changed. Save is called once, after
      // the loop.
      foreach (var keyValuePair in currentStepMap)
      {
        var tutorialStepVo = keyValuePair.Value;
        keyValueStorageProvider.SetInt(GetPreferenceKey(tutorialStepVo.Group), tutorialStepVo.CurrentStep);
      }

      keyValueStorageProvider.Save();
    }

    internal void IncrementStep(TutorialGroups tutorialGroup)
    {
      TutorialStepVO tutorialStepVo = null;
      if (currentStepMap.TryGetValue((byte)tutorialGroup, out tutorialStepVo))
      {
        // There is no upper bound, so repeated increments can push CurrentStep beyond
        // NumberOfSteps.
        tutorialStepVo.CurrentStep = tutorialStepVo.CurrentStep + 1;
        SaveToLocalStorage();
      }
    }

    internal void SetStep(TutorialGroups tutorialGroup, int stepNumber)
    {
      TutorialStepVO tutorialStepVo = null;
      if (currentStepMap.TryGetValue((byte)tutorialGroup, out tutorialStepVo))
      {
        // The step number is stored as given, with no range check.
        tutorialStepVo.CurrentStep = stepNumber;
        SaveToLocalStorage();
      }
    }

    internal void FinishTutorial(TutorialGroups tutorialGroup)
    {
      TutorialStepVO tutorialStepVo = null;
      if (currentStepMap.TryGetValue((byte)tutorialGroup, out tutorialStepVo))
      {
        // Setting CurrentStep to NumberOfSteps makes IsTutorialFinished return true for this
        // group.
        tutorialStepVo.CurrentStep = tutorialStepVo.NumberOfSteps;
        SaveToLocalStorage();
      }
    }

    public bool IsTutorialFinished(TutorialGroups tutorialGroup)
    {
      TutorialStepVO tutorialStepVO = null;
      if (!currentStepMap.TryGetValue((byte)tutorialGroup, out tutorialStepVO))
      {
        // A group that is not in the map is reported as finished.
        return true;
      }
      
      // For example, with NumberOfSteps 5, steps 0 to 4 are unfinished and 5 or more are finished.
      return !(tutorialStepVO.CurrentStep < tutorialStepVO.NumberOfSteps);
    }
  }
}
