using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    /// <summary>
    /// The guide quests on the home screen.
    /// </summary>
    public class GuideQuestControl : MonoBehaviour
    {
        public void SlideInQuests()
        {
            foreach (GuideQuestItemView item in GetComponentsInChildren<GuideQuestItemView>())
            {
                item.SlideIn();
            }
        }
    }
}
