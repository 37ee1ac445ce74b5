/*
 * Shows one tab panel at a time, found by child name, and reports the chosen tab to its listeners;
 * notification counts are only stored, in an array that grows on demand.
 */
using System;
using UnityEngine;

namespace ElroRia.RiftWorlds.UI
{
    /// <summary>
    /// Tabs with one panel each, the children "TabPanel1", "TabPanel2", ...; only the selected panel
    /// is active. The notification tags keep their counts.
    /// </summary>
    public class BaseTabControl : MonoBehaviour
    {
        private event Action<int> tabSelected;
        private int[] notificationTags = new int[0];

        public int SelectedId { get; private set; }

        public void AddTabSelectedListener(Action<int> listener)
        {
            tabSelected += listener;
        }

        public void RemoveTabSelectedListener(Action<int> listener)
        {
            tabSelected -= listener;
        }

        public void SelectTab(int id, bool notify)
        {
            SelectedId = id;
            // Walks TabPanel1, TabPanel2, ... up to the first missing name, so a gap ends the
            // walk. With id 1, TabPanel2 is activated and the rest are deactivated; an id out of
            // range deactivates them all.
            for (int i = 0; ; i++)
            {
                Transform panel = transform.Find("TabPanel" + (i + 1));
                if (panel == null)
                {
                    break;
                }
                panel.gameObject.SetActive(i == id);
            }
            // Listeners fire even when the id was already selected.
            if (notify && tabSelected != null)
            {
                tabSelected(id);
            }
        }

        public void SetNotificationTagNumber(int tabId, int count)
        {
            // With an empty array, tabId 3 resizes it to length 4 and leaves tabs 0 to 2 at 0; a
            // negative tabId throws.
            if (tabId >= notificationTags.Length)
            {
                Array.Resize(ref notificationTags, tabId + 1);
            }
            notificationTags[tabId] = count;
        }
    }
}
