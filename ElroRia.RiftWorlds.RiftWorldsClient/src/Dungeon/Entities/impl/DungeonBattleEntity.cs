/*
 * Dungeon battle that adds its zone, a numbered display name and previous/next links set from
 * outside, and reports that the player can advance directly.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.api;
using ElroRia.RiftWorlds.GeneralUtilities.Exceptions;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.impl;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Dungeon.Entities.impl
{
	internal class DungeonBattleEntity : PvEBattleEntity, IDungeonBattleEntity
	{
		private readonly LocalizableText nameLocalizableText;

		public IDungeonZoneEntity Zone { get; private set; }

		public override LocalizableText Name => nameLocalizableText;

		internal DungeonBattleEntity(IDungeonZoneEntity zone, IBattleEntity battleEntity, int battleIndex)
			: base(battleEntity)
		{
			Zone = zone;

			// Uses the first localization key of the base battle's name with the one-based
			// position as its argument, so index 0 is numbered 1.
			nameLocalizableText = new LocalizableText(battleEntity.Name.LocaKeys[0], battleIndex + 1);
		}

		internal DungeonBattleEntity PreviousDungeon { get; set; }

		internal DungeonBattleEntity NextDungeon { get; set; }

		/// <summary>
		/// Previous and Next expose the dungeon links, which stay null at the two ends of the
		/// chain.
		/// </summary>
		public override IPvEBattleEntity Previous => PreviousDungeon;

		public override IPvEBattleEntity Next => NextDungeon;

		public override bool CanAdvanceDirectly()
		{
			return true;
		}
	}
}
