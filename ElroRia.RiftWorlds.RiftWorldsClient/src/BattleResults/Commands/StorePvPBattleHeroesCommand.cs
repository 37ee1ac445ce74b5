/*
 * Collects the PvP opponent heroes that died in the battle and stores them on the battle results
 * model. The dead hero ids come from the battle log's enemy team. The opponent's player id, taken
 * from the PvP service, tells the hero service whose heroes to resolve.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Commands
{
	internal class StorePvPBattleHeroesCommand : Command
	{
		public override void Execute()
		{
			InternalList<long> deadHeroIds = ModelRegistry.Get<BattleLogModel>().EnemyTeam.GetDeadHeroIds();
			TeamVO opponentTeam = ServiceRegistry.Get<PvPService>().GetOpponentTeam();
			InternalList<HeroVO> deadHeroes = ServiceRegistry.Get<HeroService>().GetHeroes(opponentTeam.PlayerId, deadHeroIds);
			BattleResultsModel resultsModel = ModelRegistry.Get<BattleResultsModel>();
			// Replaces any earlier list on the model instead of appending to it.
			resultsModel.HeroesDefeated = deadHeroes;
		}
	}
}
