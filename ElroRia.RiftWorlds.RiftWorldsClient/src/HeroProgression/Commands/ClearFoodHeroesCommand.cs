/*
 * Empties every food-hero slot in the shared HeroProgressionModel, which then dispatches its
 * state-changed signal.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands
{
	internal class ClearFoodHeroesCommand : Command
	{
		public override void Execute()
		{
			HeroProgressionModel model = ModelRegistry.Get<HeroProgressionModel>();
			model.ClearFoodHeroes();
		}
	}
}
