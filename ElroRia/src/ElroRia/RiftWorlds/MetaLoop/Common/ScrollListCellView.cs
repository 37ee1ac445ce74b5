using EnhancedUI.EnhancedScroller;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.Common
{
    /// <summary>
    /// One row of a ScrollListController: shows an item; its Button selects the row.
    /// </summary>
    public class ScrollListCellView<T> : EnhancedScrollerCellView
    {
        /// <summary>
        /// Shown while the row is selected; may be null.
        /// </summary>
        public GameObject SelectedBackground;
        public BaseButton Button;

        protected virtual void Awake()
        {
            if (Button == null)
            {
                Button = GetComponent<BaseButton>();
            }
        }

        public virtual void UpdateView(T item)
        {
        }

        public virtual void SetSelected(bool selected)
        {
            if (SelectedBackground != null)
            {
                SelectedBackground.SetActive(selected);
            }
        }
    }
}
