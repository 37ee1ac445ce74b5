/*
 * Moves the client into the battlefield that BattlefieldConfigurationService currently holds as
 * CurrentLocation. It copies that location's World onto the shared BattleModel, then dispatches
 * OpenSceneSignal with the location's Scene and a new TransitionContext.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Commands
{
    internal class GoToBattlefieldCommand : Command
    {
        public override void Execute()
        {
            var battlefield = ServiceRegistry.Get<BattlefieldConfigurationService>().CurrentLocation;

            var model = ModelRegistry.Get<BattleModel>();
            // The world is written before the dispatch, so anything that handles the scene opening
            // can already read it from the model.
            model.BattleWorld = battlefield.World;
            TransitionContext context = new TransitionContext();
            SignalRegistry<GeneralUtilities.Helpers.SceneNames, TransitionContext>.Get<OpenSceneSignal>()
                .Dispatch(battlefield.Scene, context);
        }
    }
}
