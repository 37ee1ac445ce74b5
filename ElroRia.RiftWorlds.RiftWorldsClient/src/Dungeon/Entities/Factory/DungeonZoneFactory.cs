/*
 * Turns a balancing zone and its world into a dungeon zone whose battles are wrapped as dungeon
 * battles and chained into a doubly linked sequence in their configured order.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.impl;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.Factory
{
	internal class DungeonZoneFactory
	{
		public IDungeonZoneEntity CreateZone(IWorldEntity world, IZoneEntity<IBattleEntity> zone)
		{
			var zoneEntity = new DungeonZoneEntity(zone.Name, world);

			// Battles are set only after the zone exists, because each dungeon battle keeps a
			// reference to its zone.
			zoneEntity.SetBattles(CreateBattles(zoneEntity, zone.Battles));

			return zoneEntity;
		}

		private IDungeonBattleEntity[] CreateBattles(DungeonZoneEntity zoneEntity, IReadyOnlyList<IBattleEntity> battles)
		{
			DungeonBattleEntity previous = null;

			var result = new IDungeonBattleEntity[battles.Count];
			for (var index = 0; index < result.Length; index++)
			{
				var current = new DungeonBattleEntity(zoneEntity, battles[index], index);
				result[index] = current;

				// With three battles, index 0 has no Previous, index 2 has no Next, and index 1
				// links both ways.
				if (previous != null)
				{
					previous.NextDungeon = current;
					current.PreviousDungeon = previous;
				}

				previous = current;
			}

			return result;
		}
	}
}
