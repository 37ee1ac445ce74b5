/*
 * Asks the player to confirm sacrificing the food heroes, then starts the upgrade. Execute only
 * opens a yes/no message box; the real work happens in OnMessageBoxResult once the popup reports
 * back. That method reads the shared HeroProgressionModel at answer time, collects the filled
 * slots, and dispatches either the evolve signal or the power-up signal. The command handling that
 * signal then does its own checks.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands
{
	public class PerformHeroUpgradeCommand : Command
	{
		public override void Execute ()
		{
			var messageBoxContext = new MessageBoxContext(MessageBoxTypes.YesNoRequest, MessageBoxAppearances.Neutral, "messagebox_title_information", "heroupgrade_sacrificeconfirmation", OnMessageBoxResult);
			
			SignalRegistry<PopupNames, RiftWorldsClient.UICommunication.WindowManager.TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.POPUP_MESSAGEBOX, messageBoxContext);
		}

		private void OnMessageBoxResult(MessageBoxResultContext context)
		{
			// Any answer other than Ok leaves the model unchanged and sends nothing.
			if (context.ResultActionType == MessageBoxResultActionTypes.Ok)
			{
				var model = ModelRegistry.Get<HeroProgressionModel>();
			
				List<long> foodHeroIds = new List<long>();
				for (int i = 0; i < model.FoodHeroes.Length; i++)
				{
					// Empty slots hold -1 and are skipped, keeping the slot order: slots [12, -1,
					// 7, -1, -1] give the list [12, 7].
					if (model.FoodHeroes[i] != -1)
					{
						foodHeroIds.Add(model.FoodHeroes[i]);
					}
				}
				
				// The choice between evolution and power-up is made by the progression service at
				// confirmation time, not when the dialog opened.
				if (ServiceRegistry.Get<HeroProgressionService>().IsCurrentUpgradeAnEvolution())
				{
					SignalRegistry<long, List<long>>.Get<EvolveHeroSignal>().Dispatch(model.HeroToUpgrade, foodHeroIds);
				}
				else
				{
					SignalRegistry<long, List<long>>.Get<PowerUpHeroSignal>().Dispatch(model.HeroToUpgrade, foodHeroIds);
				}
			}
		}
	}
}
