/*
 * Holds the defeated heroes list that StorePvPBattleHeroesCommand writes after a PvP battle.
 */
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.BattleResults.Model
{
	internal class BattleResultsModel : BaseModel
	{
		internal InternalList<HeroVO> HeroesDefeated;
	}
}
