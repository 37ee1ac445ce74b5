/*
 * Treats the parameter as a battle id and adds the "_param1" suffix only when BattleEntityService
 * reports that id as valid.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Localizers
{
    public class PvEBattleWonConditionLocalizer : DefaultConditionLocalizer
    {
        protected override bool IsValidParameter(int battleId)
        {
            BattleEntityService battleEntityService = ServiceRegistry.Get<BattleEntityService>();
            return battleEntityService.IsBattleIdValid(battleId);
        }
    }
}
