/*
 * Drives a collapsible navigation sidebar in which a scrolling list of buttons opens game windows.
 * Awake looks up the scroller, the open and close buttons and the navigation buttons, then starts
 * the sidebar closed. Open and Close change its visibility through SetOpen, which shows one of the
 * open or close buttons and gives it its listener. Register and UnRegister attach and detach the
 * navigation handlers, and they rely on Awake having run first, since they use the buttons it
 * fetched. Each navigation handler that acts dispatches an OpenWindowSignal with a scene state and
 * no context.
 */
using ElroRia.RiftWorlds.Communication.Entity;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.UI;
using UnityEngine;
using UnityEngine.UI;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Payments.Model;
using Elroria.Core.Tracking;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;

namespace ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents
{
    public class SidebarController : BaseUI, IRegistryEntity, IDialogComponent
    {
        public int Id { get; set; }

        private ScrollRect scroller;
        private BaseButton openButton;
        private BaseButton closeButton;
        private BaseButton inboxButton;
        private BaseButton questButton;
        private BaseButton heroesButton;
        private BaseButton adventureButton;
        private BaseButton eternalTowerButton;
        private BaseButton pvpButton;
        private BaseButton shopButton;
        private BaseButton gachaButton;
        private BaseButton friendsButton;
        private BaseButton allianceButton;
        private BaseButton helpButton;

        /// <summary>
        /// Adds one handler per navigation button; UnRegister removes the same set, so the two
        /// should be called in pairs.
        /// </summary>
        void IRegistryEntity.Register()
        {
            inboxButton.AddPressedListener(OnInboxClicked);
            questButton.AddPressedListener(OnQuestClicked);
            heroesButton.AddPressedListener(OnHeroesClicked);
            adventureButton.AddPressedListener(OnAdventureClicked);
            eternalTowerButton.AddPressedListener(OnEternalTowerClicked);
            pvpButton.AddPressedListener(OnPVPClicked);
            shopButton.AddPressedListener(OnShopClicked);
            gachaButton.AddPressedListener(OnGachaClicked);
            friendsButton.AddPressedListener(OnFriendsClicked);
            allianceButton.AddPressedListener(OnAllianceClicked);
            helpButton.AddPressedListener(OnHelpClicked);
        }

        void IRegistryEntity.UnRegister()
        {
            inboxButton.RemovePressedListener(OnInboxClicked);
            questButton.RemovePressedListener(OnQuestClicked);
            heroesButton.RemovePressedListener(OnHeroesClicked);
            adventureButton.RemovePressedListener(OnAdventureClicked);
            eternalTowerButton.RemovePressedListener(OnEternalTowerClicked);
            pvpButton.RemovePressedListener(OnPVPClicked);
            shopButton.RemovePressedListener(OnShopClicked);
            gachaButton.RemovePressedListener(OnGachaClicked);
            friendsButton.RemovePressedListener(OnFriendsClicked);
            allianceButton.RemovePressedListener(OnAllianceClicked);
            helpButton.RemovePressedListener(OnHelpClicked);
        }

        protected override void Awake()
        {
            base.Awake();

            scroller = GetUIComponent<ScrollRect>("Scroller");
            openButton = GetUIComponent<BaseButton>("SidebarOpenButton");
            closeButton = GetUIComponent<BaseButton>("SidebarCloseButton");
            inboxButton = GetButton("InboxButton");
            questButton = GetButton("QuestButton");
            heroesButton = GetButton("HeroesButton");
            adventureButton = GetButton("AdventureButton");
            eternalTowerButton = GetButton("EternalTowerButton");
            pvpButton = GetButton("PVPButton");
            shopButton = GetButton("ShopButton");
            gachaButton = GetButton("GachaButton");
            friendsButton = GetButton("FriendsButton");
            allianceButton = GetButton("AllianceButton");
            helpButton = GetButton("HelpButton");

            // Starting closed hides the scroller and its buttons and leaves only the open button
            // active, already wired to Open.
            SetOpen(false);
		}

        private BaseButton GetButton(string name)
        {
            // Navigation buttons are found under the Scroller object, so deactivating the scroller
            // in SetOpen hides them along with it, while the open and close buttons are looked up
            // outside it.
            return GetUIComponent<BaseButton>("Scroller/MaskedViewport/ButtonsGroup/" + name);
        }

        private void SetButtonOpenCloseState(BaseButton button, bool toOpen, GenericAction onClickAction)
        {
            // each window has it's own sidebar instance so the button can be active when the sidebar is already closed
            button.gameObject.SetActive(toOpen);

            if (toOpen)
            {
                button.AddPressedListener(onClickAction);
            }
            else
            {
                // Clearing all listeners when the button is hidden lets the next show add the
                // handler again without stacking a second copy on the same button.
                button.RemoveAllPressedListeners();
            }
        }

        private void SetOpen(bool toOpen)
        {
            scroller.gameObject.SetActive(toOpen);

            // The open button is shown only while the sidebar is closed and the close button only
            // while it is open, so toOpen is inverted for the first call. Example: SetOpen(true)
            // hides the open button and clears its listeners, then shows the close button with
            // Close attached.
            SetButtonOpenCloseState(openButton, toOpen: !toOpen, onClickAction: Open);
            SetButtonOpenCloseState(closeButton, toOpen: toOpen, onClickAction: Close);

            // Resets the scroll to its top-left position, so the list starts at the top each time
            // the sidebar opens or closes.
            scroller.normalizedPosition = new Vector2(0, 1);
        }

        private void Open()
        {
            SetOpen(true);
        }

        private void Close()
        {
            SetOpen(false);
		}


		#region Events

		public void Reset()
        {
        }

        private void OnInboxClicked()
        {
        }

        private void OnQuestClicked()
        {
            SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.DailyRewardWindow, null);
        }

        private void OnHeroesClicked()
        {
            SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.HeroesWindow, null);
        }

        private void OnAdventureClicked()
        {
            SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.Adventure, null);
        }

        private void OnEternalTowerClicked()
        {
        }

        private void OnPVPClicked()
        {
        }

        private void OnShopClicked()
        {
            SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.ShopWindow, null);

            // The tracking event needs the store type, which is looked up in PaymentsModel from
            // the payment service's active store id; the click is always reported as a Premium
            // shop click.
            var currentStoreType = ModelRegistry.Get<PaymentsModel>().GetStoreType(global::Core.Modularity.GetService<global::Core.Payment.IPaymentService>().ActiveStoreId);
            TrackingEventHelper.TrackGamePaymentShopClick((int)ShopType.Premium, currentStoreType);
        }

        private void OnGachaClicked()
        {
            SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.GachaWindow, null);
        }

        private void OnFriendsClicked()
        {
        }

        private void OnAllianceClicked()
        {
        }

        private void OnHelpClicked()
        {
        }

        #endregion
    }
}
