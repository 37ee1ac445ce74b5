/*
 * Drives the player naming dialog. StartFlow opens a text-input message box, the entered name is
 * validated locally, and a valid name is passed on through SetPlayerNameSignal. An invalid name
 * shows an error popup whose action reopens the input box, so the user loops until they enter a
 * valid name or cancel. FinalizeFlow only dispatches the signal given at construction, and nothing
 * in this class calls it, so the code handling the set-name result must.
 */
using System;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.Helpers
{
    public class SetPlayerNameFlowHandler
    {
        private LocalizedUserNameValidator nameValidator;
        private Signal onNameSetSignal;
        private bool isBlockingFlow;

        public SetPlayerNameFlowHandler(Signal onNameSetSignal, bool isBlockingFlow)
        {
            this.onNameSetSignal = onNameSetSignal;
            this.isBlockingFlow = isBlockingFlow;
        }

        internal void StartFlow()
        {
            var context = new MessageBoxContext(MessageBoxTypes.TextInput
                , MessageBoxAppearances.Neutral
                , "player_setname_title"
                , "player_setname_message"
                , OnUserNameEntered);
            // A blocking flow hides the close button so the name prompt cannot be closed that way.
            context.ShowCloseButton = !isBlockingFlow;

            SignalRegistry<PopupNames, TransitionContext>.Get<OpenPopupSignal>().Dispatch(PopupNames.MessageBox, context);
        }

        internal void FinalizeFlow()
        {
            onNameSetSignal.Dispatch();
        }

        private void OnUserNameEntered(MessageBoxResultContext context)
        {
            // Cancel ends the flow silently: no name is sent and onNameSetSignal is not
            // dispatched.
            if (context.ResultActionType == MessageBoxResultActionTypes.Cancel)
            {
                return;
            }

            string errorMessage = string.Empty;
            if (GetNameValidator().Validate(context.InputText, out errorMessage) == PvP.Enums.ValidationResults.Ok)
            {
                SignalRegistry<string>.Get<SetPlayerNameSignal>().Dispatch(context.InputText);
            }
            else
            {
                // Show Error Popup
                var popup = new PopupDataVO();
                popup.Title = "player_setname_title";
                popup.Text = errorMessage;
                // Closing the error popup restarts the flow, and the next name is validated from
                // scratch.
                popup.Action = () => StartFlow();

                var popupSignal = SignalRegistry<PopupDataVO>.Get<ShowPopupSignal>();
                if (popupSignal != null)
                {
                    popupSignal.Dispatch(popup);
                }
            }
        }

        /// <summary>
        /// Creates the validator on first use from the localization provider and reuses it
        /// afterwards.
        /// </summary>
        private LocalizedUserNameValidator GetNameValidator()
        {
            if (nameValidator == null)
            {
                ILocalizationProvider localizationProvider = ExternalDependenciesRegistry.Get<ILocalizationProvider>();
                nameValidator = new LocalizedUserNameValidator(localizationProvider);
            }
            return nameValidator;
        }
    }
}
