using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs
{
    /// <summary>
    /// Progress of one tutorial group.
    /// </summary>
    public class TutorialStepVO
    {
        public TutorialGroups Group;            // identifies the tutorial group this step belongs to

        /// <summary>
        /// Expected to lie between 0 and NumberOfSteps, though nothing here enforces that.
        /// </summary>
        public int CurrentStep;         // index for the current step in this section

        public int NumberOfSteps;       // number of substeps in this tutorial section
    }
}
