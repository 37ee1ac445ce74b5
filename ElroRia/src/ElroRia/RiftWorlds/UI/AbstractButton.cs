using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace ElroRia.RiftWorlds.UI
{
    /// <summary>
    /// Forwards the clicks of the Button on its object to the pressed listeners; an override action,
    /// once set, runs instead of the button's own default action.
    /// </summary>
    [RequireComponent(typeof(Button))]
    public class AbstractButton : MonoBehaviour
    {
        private event GenericAction pressed;
        private GenericAction overrideAction;

        protected virtual void Awake()
        {
            Button button = GetComponent<Button>();
            if (button != null)
            {
                button.onClick.AddListener(OnPressed);
            }
        }

        public void AddPressedListener(GenericAction listener)
        {
            pressed += listener;
        }

        public void RemovePressedListener(GenericAction listener)
        {
            pressed -= listener;
        }

        public void RemoveAllPressedListeners()
        {
            pressed = null;
        }

        public void SetOverrideAction(GenericAction action)
        {
            overrideAction = action;
        }

        /// <summary>
        /// The button's own action; the listeners hear of every press.
        /// </summary>
        protected virtual void OnDefaultAction()
        {
        }

        private void OnPressed()
        {
            CanvasGroup group = GetComponentInParent<CanvasGroup>();
            if (!enabled || (group != null && !group.interactable))
            {
                return;
            }
            if (overrideAction != null)
            {
                overrideAction();
            }
            else
            {
                OnDefaultAction();
            }
            pressed.Fire();
        }
    }
}
