/*
 * Supplies cell views for a scrolling list of world map levels by taking the base controller's
 * cell for each index.
 */
using EnhancedUI;
using EnhancedUI.EnhancedScroller;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.Worldmap;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    public class LevelListController : ScrollListController<WorldmapLevel>
    {
        public override EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            // The cast throws if the cell is not a LevelListItemView.
            LevelListItemView cellView = (LevelListItemView)base.GetCellView(scroller, dataIndex, cellIndex);
            return cellView;
        }
    }
}
