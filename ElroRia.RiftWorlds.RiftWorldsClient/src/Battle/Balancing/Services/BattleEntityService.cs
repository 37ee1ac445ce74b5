/*
 * Keeps every battle built from the external battle configuration provider in a dictionary keyed
 * by battle id, filled on the first query. GetBattle logs a warning for an unknown id and answers
 * it with the shared InvalidBattle placeholder. IsBattleIdValid lets callers check an id first
 * without causing a warning.
 */
using System.Collections.Generic;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services
{
    public class BattleEntityService : BaseService
    {
        /// <summary>
        /// A single shared instance, so callers can detect a failed lookup by comparing references.
        /// </summary>
        public static readonly IBattleEntity InvalidBattle = new InvalidBattleEntity();

        private IDictionary<int, IBattleEntity> battles;

        public IBattleEntity GetBattle(int battleId)
        {
            Initialize();

            if (!battles.TryGetValue(battleId, out IBattleEntity battle))
            {
                Log.Warning(LogCategory.Client, 1, $"[BattleEntityService] Battle '{battleId}' not found!");
                battle = InvalidBattle;
            }

            return battle;
        }

        public bool IsBattleIdValid(int battleId)
        {
            Initialize();

            return battles.ContainsKey(battleId);
        }

        /// <summary>
        /// Fills the dictionary once; every later call returns at the null check, so configurations
        /// the provider offers afterwards are never picked up.
        /// </summary>
        private void Initialize()
        {
            if (battles != null)
            {
                return;
            }

            IReadyOnlyList<BattleConfigurationVO> battleConfigurations = ExternalDependenciesRegistry.Get<IBattleConfigurationProvider>().GetBattles();
            battles = new Dictionary<int, IBattleEntity>(battleConfigurations.Count);

            for (int i = 0; i < battleConfigurations.Count; ++i)
            {
                BattleConfigurationVO battleConfiguration = battleConfigurations[i];
                // Assigning through the indexer means a duplicate id keeps the last configuration
                // and does not throw.
                battles[battleConfiguration.Id] = new BattleEntity(battleConfiguration);
            }
        }
    }
}
