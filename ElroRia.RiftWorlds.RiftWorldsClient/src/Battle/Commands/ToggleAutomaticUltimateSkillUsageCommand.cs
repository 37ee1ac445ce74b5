/*
 * Flips automatic ultimate skill usage. It reads the current BattleModel flag and dispatches the
 * negation on SetAutomaticUltimateSkillUsageSignal, leaving the model write to whatever handles
 * that signal.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
	internal class ToggleAutomaticUltimateSkillUsageCommand : Command
	{
        public override void Execute()
		{
			Model.BattleModel battleModel = ModelRegistry.Get<Model.BattleModel>();
            bool useAutomaticUltimateSkillUsage = battleModel.AutomaticUltimateSkills;

			SignalRegistry<bool>.Get<SetAutomaticUltimateSkillUsageSignal>().Dispatch(!useAutomaticUltimateSkillUsage);
        }
    }
}
