using UnityEngine;
using UnityEngine.EventSystems;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase
{
    /// <summary>
    /// The canvas side of a drag: knows whether an element is being dragged and by how much it has
    /// moved.
    /// </summary>
    public class DragHandler : MonoBehaviour
    {
        public bool IsDragging { get; private set; }
        public Vector2 DragOffset { get; private set; }

        public void BeginDrag(PointerEventData eventData)
        {
            IsDragging = true;
            DragOffset = Vector2.zero;
        }

        public void UpdateDrag(PointerEventData eventData)
        {
            DragOffset = DragOffset + eventData.delta;
        }

        public void EndDrag(PointerEventData eventData)
        {
            IsDragging = false;
        }
    }
}
