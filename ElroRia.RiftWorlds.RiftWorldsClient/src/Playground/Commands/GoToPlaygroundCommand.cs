/*
 * Opens the playground scene by dispatching OpenSceneSignal with SceneNames.Playground and no
 * transition context.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Playground.Commands
{
    class GoToPlaygroundCommand : Command
    {
        public override void Execute()
        {
            OpenSceneSignal openSceneSignal = SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>();
            openSceneSignal.Dispatch(SceneNames.Playground, null);
        }
    }
}
