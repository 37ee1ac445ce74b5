/*
 * Scrolling list of result screen rewards whose cells show their button and move their label. The
 * cast requires every cell from the base to be a ScrollListRewardCellView.
 */
using UnityEngine;
using UnityEngine.UI;
using ElroRia.RiftWorlds.Communication.Manage;
using EnhancedUI.EnhancedScroller;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.MetaLoop.TeamSelection;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
    public class HintListController : ScrollListController<Assets.Scripts.MetaLoop.ResultScreen.Reward>
    {
        public override EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            var cellView = (ScrollListRewardCellView) base.GetCellView(scroller, dataIndex, cellIndex);
            cellView.ShowButton(true);
            cellView.UpdateLabelPosition(true);
            return cellView;
        }
    }
}
