/*
 * Represents one wave of a battle. It copies the starting mana, healing value and layout id from
 * the wave configuration and takes its wave index from the caller. Each enemy configuration
 * becomes a BattleUnitEntity, kept in the configured order.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities
{
    public class WaveEntity : IWaveEntity
    {
        public int Id { get; private set; }
        public int WaveIndex { get; private set; }
        public int AvailableMana { get; private set; }
        public float HealingValue { get; private set; }
        public int LayoutId { get; private set; }
        public IReadyOnlyList<IBattleUnitEntity> Enemies { get; private set; }

        /// <summary>
        /// The leader is the first enemy in configuration order, because the list is never sorted
        /// here, so CompareTo plays no part in choosing it. A wave with no enemies has no leader,
        /// and WaveLeader then returns null.
        /// </summary>
        public bool HasWaveLeader => Enemies.Count > 0;
        public IBattleUnitEntity WaveLeader => HasWaveLeader ? Enemies[0] : null;

        internal WaveEntity(WaveConfigurationVO configuration, int waveIndex)
        {
            Id = configuration.Id;
            WaveIndex = waveIndex;
            AvailableMana = configuration.StartingMana;
            HealingValue = configuration.HealingValue;
            LayoutId = configuration.LayoutId;

            CreateEnemyList(configuration.Enemies);
        }

        private void CreateEnemyList(BattleEntityConfigurationVO[] enemyConfigurations)
        {
            // One entity is created per configuration, at the same index.
            IBattleUnitEntity[] entities = new IBattleUnitEntity[enemyConfigurations.Length];

            for (int i = 0; i < enemyConfigurations.Length; ++i)
            {
                var enemyConfiguration = enemyConfigurations[i];
                entities[i] = new BattleUnitEntity(enemyConfiguration);
            }

            Enemies = entities.AsReadOnly();
        }
    }
}
