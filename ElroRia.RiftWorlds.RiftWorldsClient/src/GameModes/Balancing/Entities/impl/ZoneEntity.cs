/*
 * Defines balancing zone entities: a ZoneEntity built from configuration, whose battle ids are
 * resolved to battle entities, and an InvalidZoneEntity placeholder for unknown zone ids.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Balancing.Entities.impl
{
	public class InvalidZoneEntity : IBalancingZoneEntity
	{
		public int Id { get; private set; }

		public string Name { get; private set; }

		public IReadyOnlyList<IBattleEntity> Battles { get; private set; }

		public InvalidZoneEntity(int zoneId)
		{
			Id = zoneId;
			// Zone id 7 gives the name "InvalidZone 7" together with an empty battle list.
			Name = "InvalidZone " + zoneId;
			Battles = new IBattleEntity[0].AsReadOnly();
		}
	}

	public class ZoneEntity : IBalancingZoneEntity
	{
		public int Id { get; private set; }

		public string Name { get; private set; }

		public IReadyOnlyList<IBattleEntity> Battles { get; private set; }

		internal ZoneEntity(ZoneConfigurationVO configuration)
		{
			Id = configuration.Id;
			Name = configuration.Name;

			CreateBattleList(configuration.Battles);
		}

		private void CreateBattleList(int[] battles)
		{
			// BattleEntityService must already be bound when a zone is constructed, because the
			// battle lookups run inside the constructor.
			var battleEntityService = ServiceRegistry.Get<BattleEntityService>();
			var entities = new IBattleEntity[battles.Length];

			// Battle order matches the order of ids in the configuration.
			for (var i = 0; i < battles.Length; i++)
			{
				var entity = battleEntityService.GetBattle(battles[i]);
				entities[i] = entity;
			}

			Battles = entities.AsReadOnly();
		}
	}
}
