/*
 * Takes one hero out of its food-hero slot in the shared HeroProgressionModel; a hero that is in
 * no slot leaves the model unchanged.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands
{
	internal class RemoveFoodHeroCommand : Command<long>
	{
		public override void Execute(long heroId)
		{
			HeroProgressionModel model = ModelRegistry.Get<HeroProgressionModel>();
			model.RemoveFoodHero(heroId);
		}
	}
}
