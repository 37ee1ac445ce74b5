/*
 * Turns pointer drags and clicks on its object into element events. The drag's main direction is
 * fixed once at the start from that event's delta and is then passed unchanged with every Drag and
 * EndDrag of the same drag. A click reports the element's Id.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase
{
    /// <summary>
    /// Makes its object draggable: turns the pointer's drag into element drag events (with the
    /// drag's main direction, taken from its first move) and a click into Click with the Id.
    /// </summary>
    public class DragElement : MonoBehaviour, IPointerClickHandler
    {
        public long Id { get; set; }

        public event Action<DragEventData> BeginDrag;
        public event Action<DragEventData> Drag;
        public event Action<DragEventData> EndDrag;
        public event Action<long> Click;

        private DragOrientation orientation;

        public void OnBeginDrag(PointerEventData eventData)
        {
            Vector2 delta = eventData.delta;
            if (delta.x == 0f && delta.y == 0f)
            {
                orientation = DragOrientation.None;
            }
            else
            {
                // Ties go to Horizontal. Example: delta (3, -5) gives 3 < 5, so Vertical, while
                // (4, 4) gives Horizontal.
                orientation = Math.Abs(delta.x) >= Math.Abs(delta.y) ? DragOrientation.Horizontal : DragOrientation.Vertical;
            }
            // The orientation is set before raising, so BeginDrag handlers already see it.
            Raise(BeginDrag, eventData);
        }

        public void OnDrag(PointerEventData eventData)
        {
            Raise(Drag, eventData);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            Raise(EndDrag, eventData);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (Click != null)
            {
                Click(Id);
            }
        }

        private void Raise(Action<DragEventData> handler, PointerEventData eventData)
        {
            if (handler != null)
            {
                // Each raise builds a new DragEventData, with this element's object as
                // selectedObject.
                handler(new DragEventData { Orientation = orientation, PointerEventData = eventData, selectedObject = gameObject });
            }
        }
    }
}
