using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.UI;
using UnityEngine;
using UnityEngine.UI;

namespace ElroRia.RiftWorlds.MetaLoop.TeamSelection
{
    /// <summary>
    /// A reward row: icon, amount and, for rewards with an action, a button with the action's text.
    /// </summary>
    public class ScrollListRewardCellView : ScrollListCellView<RewardListItem>
    {
        public Image RewardImage;
        public BaseLabel AmountLabel;
        public BaseLabel ButtonLabel;

        /// <summary>
        /// How far the amount label moves down when the button is shown.
        /// </summary>
        private const float labelOffset = 20f;

        public override void UpdateView(RewardListItem item)
        {
            if (RewardImage != null)
            {
                RewardImage.sprite = item.RewardItem.GetIcon();
            }
            if (AmountLabel != null)
            {
                AmountLabel.SetLabel(item.RewardItem.Amount.ToString());
            }
            if (ButtonLabel != null)
            {
                ButtonLabel.SetLabel(item.ButtonText());
            }
        }

        public void ShowButton(bool show)
        {
            if (Button != null)
            {
                Button.gameObject.SetActive(show);
            }
        }

        public virtual void UpdateLabelPosition(bool moveLabelDown)
        {
            if (AmountLabel != null)
            {
                RectTransform label = AmountLabel.rectTransform();
                if (label != null)
                {
                    label.anchoredPosition = new Vector2(label.anchoredPosition.x, moveLabelDown ? -labelOffset : 0f);
                }
            }
        }
    }
}
