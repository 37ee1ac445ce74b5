/*
 * Fills one quest row from a key and quest pair: the progress text, and the collect button, which
 * is shown only in the Completed state. The button's label is looked up once in Awake, after the
 * base class has looked up its button. Subclasses can override SetButtonLabel to change that
 * label's text.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;
using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    /// <summary>
    /// One quest row: its progress and a collect button that is shown once the quest is completed.
    /// </summary>
    public class QuestItemView : ScrollListCellView<KeyValuePair<int, QuestVO>>
    {
        public BaseButton CollectButton;
        public BaseLabel ProgressLabel;

        protected BaseLabel collectButtonLabel;

        protected override void Awake()
        {
            base.Awake();
            if (CollectButton != null)
            {
                collectButtonLabel = CollectButton.GetComponentInChildren<BaseLabel>();
            }
        }

        public override void UpdateView(KeyValuePair<int, QuestVO> quest)
        {
            if (ProgressLabel != null)
            {
                ProgressLabel.SetLabel(quest.Value.Progress.ToString());
            }
            // CollectButton must be assigned, since it has no null check here as ProgressLabel
            // does.
            CollectButton.gameObject.SetActive(quest.Value.State == QuestStates.Completed);
            SetButtonLabel(quest);
        }

        protected virtual void SetButtonLabel(KeyValuePair<int, QuestVO> quest)
        {
            if (collectButtonLabel != null)
            {
                collectButtonLabel.SetLabel("quests_button_collect");
            }
        }

        protected void SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }
    }
}
