/*
 * Extends BaseBattleConfigurationService with lookups driven by the PvE battle id held in
 * BattleModel. GetNextBattleConfiguration returns the first battle from the current battle's
 * UnlockableBattles that lies in the zone for the current world and difficulty, or null.
 * CurrentBattleCost reads the energy amount from the current battle's cost.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Components.Disposables;
using ElroRia.RiftWorlds.Communication.Components.Services;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
	/// <summary>
	/// This service holds the configuration of the Battle Zones
	/// </summary>
	public class PvEConfigurationService : BaseBattleConfigurationService<IPvEConfigurationProvider>
	{
        public BattleConfigurationVO GetNextBattleConfiguration()
        {
            // Both this method and GetCurrentBattleConfigurationVO get the service from
            // ServiceRegistry instead of using this, so their calls run on whatever instance the
            // registry holds.
            PvEConfigurationService pvEConfigurationService = ServiceRegistry.Get<PvEConfigurationService>();
            Worlds worlds = ServiceRegistry.Get<PvEProgressService>().GetCurrentWorld();
            PvEDifficulties difficulty = ServiceRegistry.Get<PvEProgressService>().GetCurrentDifficulty();
            var currentZoneVo = pvEConfigurationService.GetZoneConfiguration(worlds, difficulty);
            var battleId = ModelRegistry.Get<BattleModel>().PvEBattleId;
            var battleConfiguration = pvEConfigurationService.GetBattleById(battleId);

            // Array order decides the result. For example, with [B, C] and both battles in the
            // zone, B is returned and C is never checked; an empty array goes straight to the null
            // return.
            for (int i = 0; i < battleConfiguration.UnlockableBattles.Length; i++)
            {
                var unlockableBattleId = battleConfiguration.UnlockableBattles[i];
                var unlockableBattleConfig = pvEConfigurationService.GetBattleById(unlockableBattleId);
                if (pvEConfigurationService.IsBattleInZone(unlockableBattleConfig, currentZoneVo))
                {
                    return unlockableBattleConfig;
                }
            }

            return null;
        }

        public BattleConfigurationVO GetCurrentBattleConfigurationVO ()
        {
            PvEConfigurationService pvEConfigurationService = ServiceRegistry.Get<PvEConfigurationService>();
            var battleId = ModelRegistry.Get<BattleModel>().PvEBattleId;
            return pvEConfigurationService.GetBattleById(battleId);
        }

        /// <summary>
        /// Costs are defined by the battle itself
        /// </summary>
        public int CurrentBattleCost
        {
            // The current battle is looked up again on every read with no caching, so the value
            // follows any change to PvEBattleId.
            get { return this.GetBattleCost(GetCurrentBattleConfigurationVO()).Energy.Amount; }
        }
    }
}
