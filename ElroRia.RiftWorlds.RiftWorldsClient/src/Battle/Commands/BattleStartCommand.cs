/*
 * Starts a PvE battle when the player has enough PvE energy for the current battle cost. Without
 * enough energy it shows an error popup and stops. Otherwise it marks the battle as loading,
 * applies the current wave's layout and sends the start request with the battle id and the
 * player's team id.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands
{
    public class BattleStartCommand : Command
    {
        public override void Execute()
        {
            var playerVO = ServiceRegistry.Get<PlayerService>().GetCurrentPlayer();
            PvEConfigurationService pvEConfigurationService = ServiceRegistry.Get<PvEConfigurationService>();

            // An amount equal to the cost is enough; only a smaller amount blocks the start.
            if (playerVO.PveEnergyVO.Amount < pvEConfigurationService.CurrentBattleCost)
            {
                // The popup is built and shown inside a delegate run on the main thread; the
                // null-conditional call skips it if no ShowPopupSignal is registered.
                ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(delegate
                {
                    var popupDataVO = new PopupDataVO();
                    popupDataVO.Title = "popup_error";
                    popupDataVO.Text = "error_NotEnoughPvEEnergy";
				
                    SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>()?.Dispatch(popupDataVO);	
                });
                return;
            }
            
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.Phase = BattlePhases.Loading;
            WaveModel waveModel = ModelRegistry.Get<WaveModel>();
            SignalRegistry<int>.Get<SetBattleLayoutSignal>().Dispatch(waveModel.CurrentWave.LayoutId);

            SignalRegistry<int, int>.Get<StartBattleRequestSignal>().Dispatch(battleModel.PvEBattleId, battleModel.PlayerTeamId);
        }
    }
}
