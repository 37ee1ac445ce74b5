/*
 * Defines a popup whose only action is closing. Setup takes the background as a button,
 * RegisterView hooks it to dispatch CloseWindowSignal, and UnRegisterView removes that listener.
 * No core signals are used, so both core hooks are empty. Initialization only turns user
 * interaction on.
 */
#pragma warning disable
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers;
using ElroRia.RiftWorlds.Audio.Managers;
using Core.Localization;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.HomerunPlot.Manager;
using ElroRia.RiftWorlds.HomerunPlot.UI;
using ElroRia.RiftWorlds.HomerunUI.Dialog;
using ElroRia.RiftWorlds.HomerunUI.ResourceBar;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.HeroCollection.Services;
using ElroRia.RiftWorlds.Helpers.Pooling;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents;
using ElroRia.RiftWorlds.MetaLoop.Common.Helper;
using ElroRia.RiftWorlds.MetaLoop.Helpers;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.UI;
using UnityEngine;
namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails {
    public class StoryInfoPopupDialog : BaseDialog{
        BaseButton CloseButton;

        protected override void SetupDialog() {
            base.SetupDialog();
            // The background image works as the close button, so any press on it closes the popup.
            CloseButton = GetUIComponent<BaseButton>("UICanvas/Background");
        }
        
        /// <summary>
        /// Left empty because the popup reacts to no core signals; its unregister counterpart is
        /// empty too.
        /// </summary>
        protected override void RegisterCore() {
        }
        
        protected override void RegisterView() {
            CloseButton.AddPressedListener(OnPressedClose);
        }

        protected override void UnRegisterCore() {
        }
        
        protected override void UnRegisterView() {
            CloseButton.RemoveAllPressedListeners();
        }
        
        
        protected override void InitializeViewFromCore() {
            // Turned on at initialization so the background press is accepted.
            SetUserInteractionEnabled(true);
        }
        
        
        private void OnPressedClose() {
            // Dispatched with no arguments to request that the window be closed.
            SignalRegistry.Get<CloseWindowSignal>().Dispatch();
        }
    }
}
