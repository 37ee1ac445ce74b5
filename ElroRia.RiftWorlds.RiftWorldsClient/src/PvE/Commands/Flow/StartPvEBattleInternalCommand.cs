/*
 * Starts a PvE battle on the client before contacting the server. It checks the current player's
 * PvE energy against the selected battle's requirement. If the player has enough, it puts the
 * battle model into the loading phase and applies the current wave's layout. It then copies the
 * chosen PvE battle into the battle model and dispatches StartPvEBattleRequestSignal with the
 * battle id and the player's team id.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Server.Battle;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvE.Commands.Flow
{
    internal sealed class StartPvEBattleInternalCommand : Command
    {
        #region Command

        public override void Execute()
        {

            var playerService = ServiceRegistry.Get<PlayerService>();
            var playerVO = playerService.GetCurrentPlayer();

            var pveBattleModel = ModelRegistry.Get<PvEBattleModel>();
            var startedBattle = pveBattleModel.CurrentBattle;

            // With too little energy, the not-enough-currency flow opens for PvE energy, tagged
            // with the battle-start source, and the battle model is left unchanged.
            if (playerVO.PveEnergyVO.Amount < startedBattle.RequiredEnergy)
            {
                SignalRegistry<ResourceTypes, ShopSources>.Get<ShowNotEnoughCurrencySignal>().Dispatch(ResourceTypes.EnergyPvE, ShopSources.BattleStart);
                return;
            }

            var battleModel = ModelRegistry.Get<BattleModel>();
            battleModel.Phase = BattlePhases.Loading;
            var source = battleModel.Source;

            var waveModel = ModelRegistry.Get<WaveModel>();
            SignalRegistry<int>.Get<SetBattleLayoutSignal>().Dispatch(waveModel.CurrentWave.LayoutId);


            battleModel.Battle = startedBattle;
            // PlayerTeamId holds whatever was last stored on the model, for example by
            // SetPvEBattleTeamIdCommand, and it is sent as the selected team.
            int teamId = battleModel.PlayerTeamId;

            SignalRegistry<int, int>.Get<StartPvEBattleRequestSignal>().Dispatch(startedBattle.Id, teamId);
        }

        #endregion
    }
}
