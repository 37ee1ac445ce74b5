/*
 * Placeholder battle with id -1, no energy cost, an invalid location and no waves.
 * BattleEntityService hands it out for battle ids it does not know.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Balancing.VOs;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities
{
    public class InvalidBattleEntity : IBattleEntity
    {
        public int Id { get; private set; }
        public LocalizableText Name { get; private set; }
        public int RequiredEnergy { get; private set; }
        public IBattleLocationEntity Location { get; private set; }
        public RewardConfigurationVO Reward { get; private set; }
        public IReadyOnlyList<IWaveEntity> Waves { get; private set; }

        public InvalidBattleEntity()
        {
            Id = -1;
            Name = new LocalizableText("InvalidBattle");
            RequiredEnergy = 0;
            // Reward is never assigned and stays null, so code that reads Reward from this
            // placeholder gets null. Waves is an empty list, so looping over it does nothing.
            Location = new InvalidBattleLocationEntity();
            Waves = new IWaveEntity[] { }.AsReadOnly();
        }
    }
}
