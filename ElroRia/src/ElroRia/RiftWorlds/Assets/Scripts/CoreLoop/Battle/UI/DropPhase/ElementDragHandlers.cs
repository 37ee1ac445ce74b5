/*
 * Custom EventSystem messages for the start and end of an element drag: handler interfaces plus
 * the functions ExecuteEvents uses to call them.
 */
using UnityEngine.EventSystems;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase
{
    public interface IElementDragBeginHandler : IEventSystemHandler
    {
        void OnElementDragBegin(DragEventData dragEventData);
    }

    public interface IElementDragEndHandler : IEventSystemHandler
    {
        void OnElementDragEnd(DragEventData dragEventData);
    }

    /// <summary>
    /// The calls ExecuteEvents makes on the element drag handlers.
    /// </summary>
    public static class DragElementEvents
    {
        /// <summary>
        /// Each function casts the event data to DragEventData, so other data types throw
        /// InvalidCastException.
        /// </summary>
        public static readonly ExecuteEvents.EventFunction<IElementDragBeginHandler> elementDragBeginHandler =
            (handler, eventData) => handler.OnElementDragBegin((DragEventData)eventData);

        public static readonly ExecuteEvents.EventFunction<IElementDragEndHandler> elementDragEndHandler =
            (handler, eventData) => handler.OnElementDragEnd((DragEventData)eventData);
    }
}
