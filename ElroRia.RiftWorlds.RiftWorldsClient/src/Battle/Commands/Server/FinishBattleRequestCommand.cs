/*
 * Sends the result of a PvE battle, its id and points, to the server as a blocking FinishPvEBattle
 * message. If the initialization sequence is running or the client is not connected, the send
 * waits. In that case SendBattleResults is attached to the initialization-complete signal, and it
 * detaches itself when it runs. The id and points are kept in fields so that the delayed send
 * still has them.
 */
using SilentOrbit.ProtocolBuffers;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Battle;
using ElroRia.RiftWorlds.Communication.Sequence;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Commands.Server
{
    /// <summary>
    /// Command used to send result to server
    /// </summary>
    public class FinishBattleRequestCommand : Command<long, int>
    {
        /// <summary>
        /// Set by each Execute, so a delayed send uses the values from the latest call on this
        /// instance.
        /// </summary>
        private long battleId;
        private int points;
        
        public override void Execute(long battleId, int points)
        {
            this.battleId = battleId;
            this.points = points;
            
            var initState = ModelRegistry.Get<InitializationStateModel>();
            var sequence = initState.InitializationSequence;
            var riftWorldsClientService = ServiceRegistry.Get<RiftWorldsClientService>();
            
            // Initialization sequence running
            if ((sequence != null && sequence.IsRunning) || !riftWorldsClientService.IsConnected)
            {
                Log.Info(LogCategory.NETWORK, LogType.CLIENT_ACTION, "Delaying battle results request cause the init sequence is running or the network is disconnected!");

                var onInitializationSequenceComplete = SignalRegistry.Get<OnInitializationSequenceCompleteSignal>();
                
                // The HasListener check keeps the send from being attached twice, so repeated
                // delays still lead to a single send.
                if (!onInitializationSequenceComplete.HasListener(SendBattleResults))
                {
                    Log.Info(LogCategory.NETWORK, LogType.CLIENT_ACTION, "Added listener for onInitializationSequenceCompleteSignal!");
                    onInitializationSequenceComplete.AddListener(SendBattleResults);    
                }
            }
            else
            {
                SendBattleResults();
            }
        }

        private void SendBattleResults()
        {
            var onInitializationSequenceComplete = SignalRegistry.Get<OnInitializationSequenceCompleteSignal>();
            // Detaching first makes a send triggered by the signal run only once; on a direct call
            // nothing is attached and this step is skipped.
            if (onInitializationSequenceComplete != null && onInitializationSequenceComplete.HasListener(SendBattleResults))
            {
                Log.Info(LogCategory.NETWORK, LogType.CLIENT_ACTION, "Removed listener for onInitializationSequenceCompleteSignal!");
                onInitializationSequenceComplete.RemoveListener(SendBattleResults);
            }
            
            Log.Info(LogCategory.NETWORK, LogType.BATTLE_ACTION, "Sending battle resuts " + battleId + " points " + points);
            
            // The request carries only the battle id and the points.
            FinishPvEBattleRequest msg = new FinishPvEBattleRequest();
            msg.BattleId = battleId;
            msg.Points = points;
            
            var signal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            signal.Dispatch(GameCommands.FinishPvEBattle, msg, NetworkRequestTypes.Blocking);
        }
    }
}
