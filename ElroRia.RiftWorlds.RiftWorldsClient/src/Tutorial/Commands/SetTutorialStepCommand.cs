/*
 * Sets one tutorial group's step in TutorialModel. The command is bound to SetTutorialStepSignal,
 * whose int argument arrives here as amount and is passed to SetStep unchanged.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Commands
{
    class SetTutorialStepCommand : Command<TutorialGroups, int>
    {
        #region implemented abstract members of Command

        public override void Execute(TutorialGroups tutorialGroup, int amount)
        {
            TutorialModel tutorialModel = ModelRegistry.Get<TutorialModel>();
            tutorialModel.SetStep(tutorialGroup, amount);
        }

        #endregion
    }
}
