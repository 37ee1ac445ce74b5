/*
 * Applies the hero part of a server delta update to the hero model. Added heroes are inserted
 * first, then modified heroes are updated, then removed heroes are deleted. A delta with no Heroes
 * section is ignored before anything is logged.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Commands
{
	internal class UpdateHeroEntitiesCommand : Command<DeltaUpdateProto>
	{
		public override void Execute(DeltaUpdateProto proto)
		{
			if (proto.Heroes == null)
			{
				return;
			}
			Log.Info(LogCategory.GameData, 3, "Executing UpdateHeroEntitiesCommand");
			HeroModel heroModel = ModelRegistry.Get<HeroModel>();
			IList<HeroProto> heroesAdded = proto.Heroes.HeroesAdded;
			for (int i = 0; i < heroesAdded.Count; i++)
			{
				heroModel.AddWithProto(heroesAdded[i]);
			}
			IList<HeroProto> heroesModified = proto.Heroes.HeroesModified;
			for (int i = 0; i < heroesModified.Count; i++)
			{
				heroModel.UpdateWithProto(heroesModified[i]);
			}
			IList<HeroProto> heroesRemoved = proto.Heroes.HeroesRemoved;
			for (int i = 0; i < heroesRemoved.Count; i++)
			{
				HeroProto removedHero = heroesRemoved[i];
				// Removal uses only the player id and hero id of the removed hero's proto.
				heroModel.Remove(removedHero.PlayerId, removedHero.HeroId);
			}
		}
	}
}
