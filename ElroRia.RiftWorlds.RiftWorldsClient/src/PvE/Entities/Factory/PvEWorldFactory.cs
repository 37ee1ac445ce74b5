/*
 * Turns PvE world configuration rows into linked world, zone and battle entities. CreateWorlds
 * walks the configs in order, chains the worlds through Previous/Next and builds each world's
 * zones and battles through the zone service. While doing so it records zones by difficulty and
 * battles by zone in two dictionaries. Once every world exists, LinkEntitiesTogether uses those
 * dictionaries to chain zones across worlds, grouped by difficulty, and to chain battles across
 * consecutive zones. Both dictionaries are instance fields that CreateWorlds only adds to.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing.Entities.impl;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.Factory
{
    internal class PvEWorldFactory
    {
        readonly Dictionary<Com.Elroria.Riftworlds.Protobuf.Data.Pve.PvEDifficulties, List<PvEAdventureZoneEntity>> zonesByDifficulty;
        /// <summary>
        /// Every created zone gets an entry here, even a zone with no battles, and LinkBattles
        /// relies on that when it indexes by zone.
        /// </summary>
        readonly Dictionary<PvEAdventureZoneEntity,List<PvEAdventureBattleEntity>> battlesByZone;
        readonly WorldService worldService;
        readonly BattleZoneService zoneService;

        public PvEWorldFactory(WorldService worldService, BattleZoneService zoneService)
        {
            this.zoneService = zoneService;
            this.worldService = worldService;
            zonesByDifficulty = new Dictionary<Com.Elroria.Riftworlds.Protobuf.Data.Pve.PvEDifficulties, List<PvEAdventureZoneEntity>>();
            battlesByZone = new Dictionary<PvEAdventureZoneEntity, List<PvEAdventureBattleEntity>>();
        }

        public IReadyOnlyList<IPvEWorldEntity> CreateWorlds(IReadyOnlyList<PvEWorldConfigurationVO> worldConfigs)
        {
            var pveWorldEntities = new PvEWorldEntity[worldConfigs.Count];
            PvEWorldEntity previous = null;

            //Creat list of world entities
            for (var i = 0; i < worldConfigs.Count; i++)
            {
                var worldConfig = worldConfigs[i];
                var worldEntity = worldService.GetWorld(worldConfig.WorldType);
                var pveWorldEntity = new PvEWorldEntity(worldConfig.Name, worldEntity);
                
                // The worlds form a doubly linked chain in config order: the first has no Previous
                // and the last has no Next.
                if (previous != null)
                {
                    previous.Next = pveWorldEntity;
                    pveWorldEntity.Previous = previous;
                }
                previous = pveWorldEntity;

            
                pveWorldEntity.SetZones(CreateZones(worldConfig.Zones, pveWorldEntity));
                pveWorldEntities[i] = pveWorldEntity;
            }

            LinkEntitiesTogether();
            return pveWorldEntities.AsReadOnly<PvEWorldEntity, IPvEWorldEntity>();
        }

        private void LinkEntitiesTogether()
        {
            PvEAdventureZoneEntity previousZone = null;

            //Link zones and battles together 
            foreach (Com.Elroria.Riftworlds.Protobuf.Data.Pve.PvEDifficulties difficulty in System.Enum.GetValues(typeof(Com.Elroria.Riftworlds.Protobuf.Data.Pve.PvEDifficulties)))
            {
                if (zonesByDifficulty.ContainsKey(difficulty))
                {
                    var zones = zonesByDifficulty[difficulty];
                    for (var i = 0; i < zones.Count; i++)
                    {
                        var zone = zones[i];
                        // Battles are linked before previousZone advances, because LinkBattles
                        // needs the zone just before the current one.
                        LinkBattles(previousZone, zone);
        
                        if (previousZone != null)
                        {
                            previousZone.Next = zone;
                            zone.Previous = previousZone;
                        }
                        previousZone = zone;
                    }
                }
            }
        }

        private void LinkBattles(PvEAdventureZoneEntity previousZone, PvEAdventureZoneEntity zoneEntity)
        {
            PvEAdventureBattleEntity previousZoneLastBattle = null;
            
            if (previousZone != null)
            {
                var battles = battlesByZone[previousZone];
                // A previousZone without battles leaves nothing to attach to.
                if (battles.Count > 0)
                {
                    previousZoneLastBattle = battles[battles.Count - 1];
                }
            }
            
            var battlesInCurrentZone = battlesByZone[zoneEntity];

            // The zone's first battle is attached to the preceding zone's last battle, and each
            // later battle to the one before it. Example: previous zone [a, b] and this zone [c,
            // d] give b → c → d.
            for (var i = 0; i < battlesInCurrentZone.Count; i++)
            {
                var battleEntity = battlesInCurrentZone[i];
                if (previousZoneLastBattle != null)
                {
                    previousZoneLastBattle.NextAdventure = battleEntity;
                    battleEntity.PreviousAdventure = previousZoneLastBattle;
                }

                previousZoneLastBattle = battleEntity;
            }
        }

        PvEAdventureZoneEntity[] CreateZones(PvEZoneConfigurationVO[] zoneConfigs, IPvEWorldEntity world)
        {
            var zones = new PvEAdventureZoneEntity[zoneConfigs.Length];
            for (var i = 0; i < zoneConfigs.Length; i++)
            {
                var zoneConfig = zoneConfigs[i];
                var pveZoneEntity = zoneService.GetZone(zoneConfig.ZoneId);
                // The name comes from the zone service entry but the difficulty comes from the
                // config row, so one zone id can yield several zone entities with different
                // difficulties.
                var adventureZone = new PvEAdventureZoneEntity(pveZoneEntity.Name, world, zoneConfig.Difficulty);
                
                var battles = CreateBattles(adventureZone, pveZoneEntity.Battles);
                // Battles are recorded before the zone is filed by difficulty. Linking runs only
                // after all worlds are built, so both records are complete by then.
                AddBattlesToDictionary(battles,adventureZone);
                adventureZone.SetBattles(battles);
                zones[i] = adventureZone;
                AddZoneToDictionary(adventureZone);
            }
            return zones;
        }

        private void AddZoneToDictionary(PvEAdventureZoneEntity zoneEntity)
        {
            if(!zonesByDifficulty.ContainsKey(zoneEntity.Difficulty))
            {
                zonesByDifficulty.Add(zoneEntity.Difficulty, new List<PvEAdventureZoneEntity>());
            }
            zonesByDifficulty[zoneEntity.Difficulty].Add(zoneEntity);
        }

        PvEAdventureBattleEntity[] CreateBattles(PvEAdventureZoneEntity zone, IReadyOnlyList<IBattleEntity> battles)
        {
            // Each adventure battle wraps one battle of the zone service entry in the same order,
            // and that order is the chaining order within the zone.
            var battleEntities = new PvEAdventureBattleEntity[battles.Count];
            for (var i = 0; i < battleEntities.Length; i++)
            {
                var battleEntity = new PvEAdventureBattleEntity(zone, battles[i]);
                battleEntities[i] = battleEntity;
            }
            return battleEntities;
        }

        private void AddBattlesToDictionary(PvEAdventureBattleEntity[] battles, PvEAdventureZoneEntity zoneEntity)
        {
            if(!battlesByZone.ContainsKey(zoneEntity))
            {
                battlesByZone.Add(zoneEntity, new List<PvEAdventureBattleEntity>());
            }
            battlesByZone[zoneEntity].AddRange(battles);
        }
    }
}
