using System.Collections.Generic;
using DG.Tweening;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    /// <summary>
    /// The quest log's bar with the details of the selected quest; it slides up from below the
    /// screen (anchored y 0 shown, minus its height hidden).
    /// </summary>
    public class QuestLogBottomBar : BaseUI
    {
        private const float slideTime = 0.3f;

        public BaseLabel ProgressLabel;

        public void SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }

        public void SlideIn()
        {
            SetVisible(true);
            RectTransform rect = this.rectTransform();
            rect.DOAnchorPosY(0f, slideTime);
        }

        public void SlideOut()
        {
            RectTransform rect = this.rectTransform();
            rect.DOAnchorPosY(-rect.sizeDelta.y, slideTime);
        }

        public void UpdateView(KeyValuePair<int, QuestVO> quest)
        {
            if (ProgressLabel != null)
            {
                ProgressLabel.SetLabel(quest.Value.Progress.ToString());
            }
        }
    }
}
