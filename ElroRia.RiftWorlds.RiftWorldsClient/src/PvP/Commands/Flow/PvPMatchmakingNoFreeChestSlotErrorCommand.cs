/*
 * Asks the player, through a yes/no message box, whether to start PvP matchmaking even though no
 * chest slot is free. The popup is built and opened inside a delegate queued on the main thread,
 * so the command itself can run on any thread. The answer callback runs later, when the box
 * closes. Ok sets the runtime model's flag for matchmaking without a free chest slot and
 * dispatches the start-matchmaking signal, while any other result only clears the hard-currency
 * flag.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using Helpers = ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using Resource_VOs = ElroRia.RiftWorlds.RiftWorldsClient.Resource.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Commands.Flow
{
    class PvPMatchmakingNoFreeChestSlotErrorCommand : Command
    {

        #region Overrides of Command

        public override void Execute()
        {
            ThreadDispatcherDelegate d = () =>
            {
                var context = new MessageBoxContext(
                    MessageBoxTypes.YesNoRequest,
                    MessageBoxAppearances.Neutral,
                    "pvp_matchmaking_start_without_free_chest_slot_title",
                    "pvp_matchmaking_start_without_free_chest_slot_message",
                    new global::ElroRia.RiftWorlds.RiftWorldsClient.Helpers.GenericAction<MessageBoxResultContext>((MessageBoxResultContext messageBoxResultContext) =>
                    {
                        // Only Ok starts matchmaking; the flag is set before the signal so the
                        // matchmaking step can read it.
                        if (messageBoxResultContext.ResultActionType == MessageBoxResultActionTypes.Ok)
                        {
                            ModelRegistry.Get<PvPRuntimeModel>().StartMatchmakingWithoutFreeChestSlot = true;
                            SignalRegistry.Get<StartPvPMatchmakingSignal>().Dispatch();
                        }
                        else
                        {
                            ModelRegistry.Get<PvPRuntimeModel>().StartMatchmakingWithHC = false;
                        }
                    })
                );
                // The title and message strings are passed unchanged, unlike the energy popup,
                // which localizes its message first; the cast matches the signal's
                // TransitionContext argument.
                SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.MessageBox, (TransitionContext) context);
            };
            // Nothing is shown until the main thread runs the queued delegate.
            ServiceRegistry.Get<ThreadDispatcherService>().DispatchOnMainThread(d);
        }
        #endregion
    }
}
