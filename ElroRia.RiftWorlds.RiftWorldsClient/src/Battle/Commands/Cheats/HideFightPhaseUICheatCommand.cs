/*
 * Stores the given flag in BattleCheatModel.HideFightPhaseUI. It only writes the model and
 * dispatches nothing.
 */
using ElroRia.RiftWorlds.Communication.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Cheats
{
	internal class HideFightPhaseUICheatCommand : Command<bool>
	{
        public override void Execute(bool hide)
		{
            Model.Cheats.BattleCheatModel cheatModel = Communication.Manage.ModelRegistry.Get<Model.Cheats.BattleCheatModel>();

            cheatModel.HideFightPhaseUI = hide;
        }
    }
}
