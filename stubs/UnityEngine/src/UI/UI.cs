// Stand-in for the Unity engine's UnityEngine.UI (not the engine): only what this project calls. Nothing is drawn;
// the components keep the values they are given.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public bool raycastTarget { get; set; } = true;

        public Material material { get; set; }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent clicked = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return clicked; }
        }
    }

    public class ScrollRect : MonoBehaviour
    {
        /// <summary>
        /// Scroll position from (0, 0), bottom left, to (1, 1), top right.
        /// </summary>
        public Vector2 normalizedPosition { get; set; }
    }
}
