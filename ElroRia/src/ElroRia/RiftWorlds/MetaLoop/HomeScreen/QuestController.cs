/*
 * Toggles a quest panel between an opened and a closed container, starting opened. OpenClose shows
 * one container and hides the other. It gives a click listener only to the button on the shown
 * side and clears the other button's listeners, so only the visible button responds.
 */
using ElroRia.RiftWorlds.UI;
using UnityEngine;
using UnityEngine.UI;

namespace ElroRia.RiftWorlds.MetaLoop.HomeScreen
{
    public class QuestController : BaseUI
    {
        private Button openButton;
        private Button closeButton;
        private Button gotoButton;

        private GameObject openedContainer;
        private GameObject closedContainer;

        protected override void Awake()
        {
            base.Awake();

            openButton = GetUIComponent<Button>("ClosedContainer/OpenButton");
            closeButton = GetUIComponent<Button>("OpenedContainer/CloseButton");
            gotoButton = GetUIComponent<Button>("OpenedContainer/GotoButton");
            openedContainer = GetGameObject("OpenedContainer");
            closedContainer = GetGameObject("ClosedContainer");

            // Called after the lookups above, since OpenClose needs both containers and all three
            // buttons.
            OpenClose(true);
        }

        private void SetButtonOpenCloseState(Button button, bool toOpen, UnityEngine.Events.UnityAction onClickActon)
        {
            if (toOpen)
            {
                button.onClick.AddListener(onClickActon);
            }
            else
            {
                // RemoveAllListeners clears every listener on the button, not only the action
                // passed in.
                button.onClick.RemoveAllListeners();
            }

        }

        private void OpenClose(bool toOpen)
        {
            openedContainer.SetActive(toOpen);
            closedContainer.SetActive(!toOpen);

            SetButtonOpenCloseState(openButton,   !toOpen, Open);
            SetButtonOpenCloseState(closeButton,   toOpen, Close);

            // The Goto listener is cleared before being re-added, so opening twice does not bind
            // it twice.
            gotoButton.onClick.RemoveAllListeners();
            if (toOpen)
                gotoButton.onClick.AddListener(OnGoToClicked);
        }

        private void OnGoToClicked()
        {
        }

        private void Open()
        {
            OpenClose(true);
        }

        private void Close()
        {
            OpenClose(false);
        }
    }
}
