/*
 * Counts the quests in the Completed state and shows that count over the total; the label is
 * hidden when none are done.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;
using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    /// <summary>
    /// Tells how many quests of a list are completed.
    /// </summary>
    public class QuestLogCompletedInfoBar : BaseUI
    {
        public BaseLabel CompletedLabel;

        public void SetLabelVisible(bool visible)
        {
            if (CompletedLabel != null)
            {
                CompletedLabel.SetVisible(visible);
            }
        }

        public void UpdateData(List<KeyValuePair<int, QuestVO>> quests)
        {
            // With 5 quests of which 2 are Completed, the label reads 2/5 and is shown. With none
            // completed it is hidden, and an empty list gives 0/0, hidden. A null list throws at
            // the foreach.
            int completed = 0;
            foreach (KeyValuePair<int, QuestVO> quest in quests)
            {
                if (quest.Value.State == QuestStates.Completed)
                {
                    completed++;
                }
            }
            if (CompletedLabel != null)
            {
                CompletedLabel.SetLabel("{0}/{1}", completed, quests.Count);
            }
            SetLabelVisible(completed > 0);
        }
    }
}
