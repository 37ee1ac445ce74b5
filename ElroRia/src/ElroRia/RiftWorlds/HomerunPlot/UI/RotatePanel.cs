using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace ElroRia.RiftWorlds.HomerunPlot.UI
{
    /// <summary>
    /// The area over the hero model; dragging on it turns the model.
    /// </summary>
    public class RotatePanel : MonoBehaviour
    {
        public event Action<PointerEventData> OnDragAction;

        public void OnDrag(PointerEventData eventData)
        {
            if (OnDragAction != null)
            {
                OnDragAction(eventData);
            }
        }
    }
}
