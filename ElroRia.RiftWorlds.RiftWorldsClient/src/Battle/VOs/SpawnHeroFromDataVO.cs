/*
 * Plain data carrier describing a hero to spawn: its spawn zone, balancing id, star level, level
 * and team.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs
{
    public class SpawnHeroFromDataVO
    {
        public SpawnZoneVO Zone;
        public int BalancingId;
        public int StarLevel;
        public int Level;
        public Teams Team;

        /// <summary>
        /// Stores each argument as given, with heroBalancingId going to BalancingId and stars going
        /// to StarLevel.
        /// </summary>
        public SpawnHeroFromDataVO(SpawnZoneVO zone, int heroBalancingId, int stars, int level, Teams team)
        {
            Zone = zone;
            BalancingId = heroBalancingId;
            StarLevel = stars;
            Level = level;
            Team = team;
        }
    }
}
