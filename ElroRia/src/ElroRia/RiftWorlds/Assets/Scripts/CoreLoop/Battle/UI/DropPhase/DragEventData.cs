using UnityEngine.EventSystems;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase
{
    /// <summary>
    /// A drag of an element: the dragged object (selectedObject), the main direction of the drag
    /// and the pointer event behind it.
    /// </summary>
    public class DragEventData : BaseEventData
    {
        public DragOrientation Orientation;
        public PointerEventData PointerEventData;
    }
}
