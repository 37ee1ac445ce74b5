/*
 * Describes one enemy unit of a wave. Its level, stars and grid position come from its own
 * configuration, while its mana cost and hero type are read from the hero configuration found
 * under its configuration id. CompareTo gives units a strongest-first order for sorting.
 */
using System;

using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities
{
    public class BattleUnitEntity : IBattleUnitEntity, IComparable<IBattleUnitEntity>
    {
        public int ConfigurationId { get; private set; }
        public int Level { get; private set; }
        public int StarLevel { get; private set; }
        public int ManaCost { get; private set; }
        public HeroTypes HeroType { get; private set; }
        public int PositionX { get; private set; }
        public int PositionY { get; private set; }

        public BattleUnitEntity(BattleEntityConfigurationVO enemyConfiguration)
        {
            ConfigurationId = enemyConfiguration.ConfigurationId;
            Level = enemyConfiguration.Level;
            StarLevel = enemyConfiguration.Stars;

            // ConfigurationId is assigned above because it is the key for this lookup.
            HeroConfigurationVO currentHeroConfig = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(ConfigurationId);
            ManaCost = currentHeroConfig.Balancing.BaseManaValue;
            HeroType = currentHeroConfig.Balancing.Type;

            PositionX = enemyConfiguration.PosX;
            PositionY = enemyConfiguration.PosY;
        }

        /// <summary>
        /// Returns a negative value when this unit should come before other, so an ascending sort
        /// puts the strongest first. Stars decide first, then level, then mana cost, then hero
        /// type, with the higher value first at each step. For example, 3 stars ranks before 2
        /// stars at any level, and at equal stars level 10 ranks before level 8. The method returns
        /// 0 only when all four values are equal.
        /// </summary>
        public int CompareTo(IBattleUnitEntity other)
        {
            // Compare stars
            if (StarLevel < other.StarLevel) return 1;
            if (StarLevel > other.StarLevel) return -1;

            // Compare level
            if (Level < other.Level) return 1;
            if (Level > other.Level) return -1;

            // Compare mana costs
            if (ManaCost < other.ManaCost) return 1;
            if (ManaCost > other.ManaCost) return -1;

            // Compare hero type
            if (HeroType < other.HeroType) return 1;
            if (HeroType > other.HeroType) return -1;

            return 0;
        }
    }
}
