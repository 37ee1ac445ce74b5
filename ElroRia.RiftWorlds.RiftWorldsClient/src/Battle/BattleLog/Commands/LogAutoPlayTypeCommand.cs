/*
 * Records the placement mode in the battle log model and merges modes as it goes. If the stored
 * mode is Auto and a Manual input arrives, the stored mode becomes Mix.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Commands
{
	public class LogAutoPlayTypeCommand : Command<AutoPlaceTypes>
	{
		public override void Execute(AutoPlaceTypes type)
		{
			BattleLogModel battleModel = ModelRegistry.Get<BattleLogModel>();

			// Any other input overwrites the stored mode. For example, a stored Mix followed by an
			// Auto input becomes Auto again.
			if(battleModel.AutoPlaceType == AutoPlaceTypes.Auto && type == AutoPlaceTypes.Manual)
			{
				battleModel.AutoPlaceType = AutoPlaceTypes.Mix;
			}
			else
			{
				battleModel.AutoPlaceType = type;
			}
		}
	}
}
