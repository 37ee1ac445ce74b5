using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Commands
{
    /// <summary>
    /// The payload decides whether to open the init screen after the reset.
    /// </summary>
    internal class ResetApplicationCommand : Command<bool>
    {
        public override void Execute(bool navigateToInitScreen)
        {
            // First reset all models to their initial state, so in case we switch back to the init-screen everything is back to normal.
            var enumerator = ModelRegistry.GetEnumerator();

            // Models are reset before any scene change, so the init screen starts from initial
            // state.
            while (enumerator.MoveNext())
            {
                var model = enumerator.Current.Value;
                model.Reset();
            }

            if (navigateToInitScreen)
            {
                var openSceneSignal = SignalRegistry<SceneNames, TransitionContext>.Get<OpenSceneSignal>();
                // The null-conditional skips the dispatch when no OpenSceneSignal is registered.
                openSceneSignal?.Dispatch(SceneNames.InitScreen, null);
            }
        }
    }
}
