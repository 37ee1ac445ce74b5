/*
 * Gatekeeper run before PvP matchmaking. It checks four conditions in order: a player name, a
 * non-empty PvP team, affordable energy unless the hard-currency override is set, and a free chest
 * slot unless that override is set. The first check that fails starts its own flow or error signal
 * and returns. If all pass, it opens the PvPMatchmakingStatus popup; this command does not send
 * the matchmaking request itself. An empty team shows a yes/no message box, and
 * OnTeamSetupPopupResult opens the PvP team setup dialog when the answer is Ok.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands
{
    class StartPvPMatchmakingCommand : Command
    {
        public override void Execute()
        {
            PlayerService playerService = ServiceRegistry.Get<PlayerService>();

            // A null name and an empty name both count as missing. The set-name flow is given
            // StartPvPMatchmakingSignal along with false.
            if (string.IsNullOrEmpty(playerService.GetCurrentPlayer().Name))
            {
                playerService.StartSetPlayerNameFlow(SignalRegistry.Get<StartPvPMatchmakingSignal>(), false);
                return;
            }

            TeamService teamService = ServiceRegistry.Get<TeamService>();
            TeamVO team = teamService.GetCurrentPlayerPvPTeam();

            if (team.IsEmpty()) {
                PresentEmptyPvPTeamPopup();
                return;
            }

            PvPService pvpService = ServiceRegistry.Get<PvPService>();
            PvPRuntimeModel pvpModel = ModelRegistry.Get<PvPRuntimeModel>();

            // Example: energy is not affordable but StartMatchmakingWithHC is true, so the check
            // passes. Energy is unaffordable and the flag is false, so the not-enough-energy error
            // fires and nothing else runs.
            if (!pvpService.CanAffordPvpBattle() && !pvpModel.StartMatchmakingWithHC)
            {
                SignalRegistry.Get<PvPMatchmakingNotEnoughEnergyErrorSignal>().Dispatch();
                return;
            }

            ChestModel chestModel = ModelRegistry.Get<ChestModel>();
            // Same pattern for chests: a full inventory blocks matchmaking only while
            // StartMatchmakingWithoutFreeChestSlot is false. PvPMatchmakingDataRequestCommand
            // resets both override flags after sending.
            if (!chestModel.ChestInventory.HasFreeSlots() && !pvpModel.StartMatchmakingWithoutFreeChestSlot)
            {
                SignalRegistry.Get<PvPMatchmakingNoFreeChestSlotErrorSignal>().Dispatch();
                return;
            }

            // The popup is opened with a null transition context.
            SignalRegistry<PopupNames, RiftWorldsClient.UICommunication.WindowManager.TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.PvPMatchmakingStatus, null);

        }

        private void PresentEmptyPvPTeamPopup()
        {
            // The two strings are passed to the message box as keys, and OnTeamSetupPopupResult
            // receives the player's answer.
            MessageBoxContext popupContext = new MessageBoxContext(MessageBoxTypes.YesNoRequest, MessageBoxAppearances.Neutral, "popup_error", "teamsetup_error_pvp_team_is_empty", OnTeamSetupPopupResult);
            SignalRegistry<PopupNames, RiftWorldsClient.UICommunication.WindowManager.TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.MessageBox, popupContext);
        }

        private void OnTeamSetupPopupResult(MessageBoxResultContext messageBoxResultContext)
        {
            // Any result other than Ok closes the box without further action, and matchmaking is
            // not resumed.
            if (messageBoxResultContext.ResultActionType == MessageBoxResultActionTypes.Ok)
            {
                TeamSetupContext teamSetupContext = new TeamSetupContext(TeamSetupTypes.PvPSetup);
                SignalRegistry<DialogNames, RiftWorldsClient.UICommunication.WindowManager.TransitionContext>.Get<OpenDialogSignal>().Dispatch(DialogNames.TeamSetupDialog, teamSetupContext);
            }
        }
    }
}
