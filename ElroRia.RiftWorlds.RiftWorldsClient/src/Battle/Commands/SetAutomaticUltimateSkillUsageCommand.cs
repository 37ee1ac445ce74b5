/*
 * Writes the given flag to BattleModel.AutomaticUltimateSkills and then saves the model to local
 * storage. The choice is therefore stored on every change.
 */
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
	internal class SetAutomaticUltimateSkillUsageCommand : Command<bool>
	{
        public override void Execute(bool isAutomatically)
		{
			Model.BattleModel battleModel = Communication.Manage.ModelRegistry.Get<Model.BattleModel>();

            battleModel.AutomaticUltimateSkills = isAutomatically;
            battleModel.SaveToLocalStorage();
        }
    }
}
