/*
 * Builds a read-only battle from a BattleConfigurationVO. It copies the id and energy cost and
 * prefixes the configured name to form a localization key. It then resolves the location and
 * reward through registered services and wraps each wave configuration in a WaveEntity that knows
 * its position within the battle.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities
{
    public class BattleEntity : IBattleEntity
    {
        /// <summary>
        /// Prepended to the configured name, so a configured name "3" gives the localization key
        /// "worldmap_level_3".
        /// </summary>
        private const string battleNameLocaIdPrefix = "worldmap_level_";

        public int Id { get; private set; }
        public LocalizableText Name { get; private set; }
        public int RequiredEnergy { get; private set; }
        public IBattleLocationEntity Location { get; private set; }
        public RewardConfigurationVO Reward { get; private set; }
        public IReadyOnlyList<IWaveEntity> Waves { get; private set; }

        internal BattleEntity(BattleConfigurationVO configuration)
        {
            Id = configuration.Id;
            Name = new LocalizableText(battleNameLocaIdPrefix + configuration.Name);
            RequiredEnergy = configuration.Energy;
            // The location and reward are looked up once, here, and the returned objects are kept,
            // so the entity stores them rather than their ids.
            Location = ServiceRegistry.Get<BattleLocationService>().GetBattleLocation(configuration.BattleLocation);
            Reward = ServiceRegistry.Get<RewardConfigurationService>().GetRewardById(configuration.RewardId);

            CreateWaveList(configuration.Waves);
        }

        private void CreateWaveList(WaveConfigurationVO[] waveConfigurations)
        {
            // The result keeps the configuration order, and each wave gets its array index as its
            // wave index, so the first configured wave has index 0.
            IWaveEntity[] result = new IWaveEntity[waveConfigurations.Length];

            for (int i = 0; i < waveConfigurations.Length; ++i)
            {
                var waveConfiguration = waveConfigurations[i];
                result[i] = new WaveEntity(waveConfiguration, i);
            }

            Waves = result.AsReadOnly();
        }
    }
}
