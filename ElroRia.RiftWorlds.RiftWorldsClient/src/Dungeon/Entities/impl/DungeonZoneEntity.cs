/*
 * Dungeon zone holding its name, its world and a read-only list of its dungeon battles.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.impl
{
	public class DungeonZoneEntity : IDungeonZoneEntity
	{

		public string Name { get; private set; }

		public IWorldEntity World { get; private set; }

		/// <summary>
		/// Null until SetBattles is called; the factory sets it right after constructing the zone.
		/// </summary>
		public IReadyOnlyList<IDungeonBattleEntity> Battles { get; private set; }

		public DungeonZoneEntity(string name, IWorldEntity world)
		{
			Name = name;
			World = world;
		}

		internal void SetBattles(IDungeonBattleEntity[] battles)
		{
			Battles = battles.AsReadOnly();
		}
	}
}
