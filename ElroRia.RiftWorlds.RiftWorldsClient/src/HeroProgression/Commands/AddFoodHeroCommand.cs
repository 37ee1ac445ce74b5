/*
 * Puts a hero into one of the food-hero slots of the shared HeroProgressionModel for the current
 * upgrade. It checks the hero step by step and returns at the first failing check. Some failures
 * are silent; team membership, a favorite flag, too few stars and a blocked slot open a message
 * box. Only when every check passes does the model change, which dispatches its state-changed
 * signal.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands
{
	internal class AddFoodHeroCommand : Command<long, int>
	{
		public override void Execute(long heroId, int slotIndex)
		{
			HeroProgressionModel model = ModelRegistry.Get<HeroProgressionModel>();
			HeroService heroService = ServiceRegistry.Get<HeroService>();
			HeroProgressionService heroProgressionService = ServiceRegistry.Get<HeroProgressionService>();

			// These first three checks reject silently: a hero already in a slot, an upgrade
			// already at maximum, or the hero being upgraded itself.
			if (model.IsFoodHero(heroId))
			{
				return;
			}

			if (heroProgressionService.IsCurrentHeroAtMaximum())
			{
				return;
			}

			if (model.HeroToUpgrade == heroId)
			{
				return;
			}

			// A team id of -1 means the hero is in no team; any other value blocks its use as
			// food.
			if (heroService.GetHeroTeamId(heroId) != -1)
			{
				ShowHeroAsFoodNotPossibleDialog("heroupgrade_herointeam");
				return;
			}

			Hero.VOs.HeroVO foodHero = heroService.GetCurrentPlayerHero(heroId);
			if (foodHero.Favorite)
			{
				ShowHeroAsFoodNotPossibleDialog("heroupgrade_heroislocked");
				return;
			}

			Hero.VOs.HeroVO upgradeHero = heroService.GetCurrentPlayerHero(model.HeroToUpgrade);
			int targetSlotIndex = slotIndex;
			// Passing -1 asks for the first free slot; with every slot full the request is dropped
			// without a dialog.
			if (slotIndex == -1)
			{
				if (model.HasEmptySlot())
				{
					targetSlotIndex = model.GetEmptySlotIndex();
				}
				else
				{
					return;
				}
			}

			if (heroProgressionService.IsCurrentUpgradeAnEvolution())
			{
				// Evolution is only possible if the food hero is of the same star-value.
				if (foodHero.StarValue != upgradeHero.StarValue)
				{
					ShowHeroAsFoodNotPossibleDialog("heroupgrade_heronotenoughstars");
					return;
				}

				// Evolution slots are limited by the upgrade hero's stars: with 3 stars only
				// indices 0 to 2 are usable, so index 3 is refused. An auto-picked slot is refused
				// silently, and an explicit one is refused with a dialog.
				if (targetSlotIndex >= upgradeHero.StarValue)
				{
					if (slotIndex == -1)
					{
						return;
					}

					ShowHeroAsFoodNotPossibleDialog("heroupgrade_cannotuseslot");
					return;
				}
			}

			ModelRegistry.Get<HeroProgressionModel>().RemoveFoodHero(heroId);
			// AddFoodHero overwrites the slot, so an explicit slot that is already occupied has
			// its previous hero replaced.
			ModelRegistry.Get<HeroProgressionModel>().AddFoodHero(heroId, targetSlotIndex);
		}

		private void ShowHeroAsFoodNotPossibleDialog(string locaMessageId)
		{
			var messageBoxContext = new MessageBoxContext(MessageBoxTypes.OkConfirmation, MessageBoxAppearances.Neutral, "messagebox_title_information", locaMessageId, null);
			
			SignalRegistry<PopupNames, RiftWorldsClient.UICommunication.WindowManager.TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.POPUP_MESSAGEBOX, messageBoxContext);
		}
	}
}
