/*
 * Turns the level-up part of a delta update into a RewardVO, stores it in PlayerService as the
 * last level-up reward, and dispatches PlayerLevelUpSignal with the new level and that reward.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.ErrorHandling;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;

using ElroRia.RiftWorlds.Communication;

using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Commands
{
    internal class UpdatePlayerLevelCommand : Command<DeltaUpdateProto>
    {
        public override void Execute(DeltaUpdateProto proto)
        {
            // Delta updates without level-up data are ignored, so this command can run on every
            // update.
            if(proto.LevelUp == null)
            {
                return;
            }

            Log.Info(LogCategory.Player, this, "Executing UpdatePlayerLevelCommand");
            int level = proto.LevelUp.NewLevel;
            RewardVO reward = RewardVO.CreateWithProto(proto.LevelUp.Reward);

            PlayerService playerService = ServiceRegistry.Get<PlayerService>();
            playerService.SetLastLevelUpReward(reward);
            SignalRegistry<int, RewardVO>.Get<PlayerLevelUpSignal>().Dispatch(level, reward);
        }
    }
}
