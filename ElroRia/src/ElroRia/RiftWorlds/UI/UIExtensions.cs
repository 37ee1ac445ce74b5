/*
 * Gives any component its transform as a RectTransform, or null for a plain Transform.
 */
using UnityEngine;

namespace ElroRia.RiftWorlds.UI
{
    public static class UIExtensions
    {
        public static RectTransform rectTransform(this Component component)
        {
            return component.transform as RectTransform;
        }
    }
}
