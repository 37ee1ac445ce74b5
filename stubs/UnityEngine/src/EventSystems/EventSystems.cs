// Stand-in for the Unity engine's UnityEngine.EventSystems (not the engine): only what this project calls.
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class BaseEventData
    {
        public GameObject selectedObject { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 delta { get; set; }

        public GameObject pointerPress { get; set; }

        public GameObject pointerEnter { get; set; }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T>(T handler, BaseEventData eventData);

        /// <summary>
        /// Walks up from root to the first object with an enabled T handler, calls f on its handlers and returns
        /// that object (null if none).
        /// </summary>
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            for (Transform current = root == null ? null : root.transform; current != null; current = current.parent)
            {
                bool handled = false;
                foreach (Component component in current.gameObject.Components.ToArray())
                {
                    var behaviour = component as Behaviour;
                    if (component is T && (behaviour == null || behaviour.isActiveAndEnabled))
                    {
                        callbackFunction((T)(object)component, eventData);
                        handled = true;
                    }
                }
                if (handled)
                {
                    return current.gameObject;
                }
            }
            return null;
        }
    }
}
