using DG.Tweening;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Common
{
    /// <summary>
    /// The runes of one rune set; it slides in from the right and out to the right, like the rune
    /// sets panel does to the left. Its close button ("CloseButton" child) raises ClosePressedEvent.
    /// </summary>
    public class RunesCellsPanel : BaseUI
    {
        private const float duration = 0.44f;

        public GenericAction ClosePressedEvent;

        private BaseButton closeButton;

        public int RuneSetId { get; private set; }

        public void Setup()
        {
            closeButton = GetUIComponent<BaseButton>("CloseButton");
            if (closeButton != null)
            {
                closeButton.AddPressedListener(() => ClosePressedEvent.Fire());
            }
        }

        public void InitializeViewData(int runeSetId)
        {
            RuneSetId = runeSetId;
        }

        public void UpdateViewData(int runeSetId)
        {
            RuneSetId = runeSetId;
        }

        public void DestroyViewData()
        {
            RuneSetId = -1;
        }

        public void MoveIn(GenericAction onMoveInFinished)
        {
            gameObject.SetActive(true);
            this.rectTransform().DOAnchorPos(new Vector2(0, 0), duration).SetEase(Ease.InOutCubic).OnComplete(() => onMoveInFinished.Fire());
        }

        public void MoveOut(GenericAction onMoveOutFinished)
        {
            this.rectTransform().DOAnchorPos(new Vector2(Screen.width / 2, 0), duration).SetEase(Ease.InOutCubic).OnComplete(() =>
            {
                gameObject.SetActive(false);
                onMoveOutFinished.Fire();
            });
        }
    }
}
