// Stand-in for the EnhancedScroller asset (EnhancedUI.EnhancedScroller; not the asset): only what this project calls,
// plus the delegate its list controllers implement. Cells are not laid out: ReloadData shows one cell view per
// data row under the scroller, reusing the views of the previous load.
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);

        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);

        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;

        public int cellIndex;

        public int dataIndex;

        public virtual void RefreshCellView()
        {
        }
    }

    public class EnhancedScroller : MonoBehaviour
    {
        public enum ScrollDirectionEnum
        {
            Vertical,
            Horizontal
        }

        public ScrollDirectionEnum scrollDirection;

        private readonly List<EnhancedScrollerCellView> shown = new List<EnhancedScrollerCellView>();
        private readonly List<EnhancedScrollerCellView> recycled = new List<EnhancedScrollerCellView>();

        public IEnhancedScrollerDelegate Delegate { get; set; }

        /// <summary>
        /// Hands out a recycled view made from the same prefab, or a new copy of it.
        /// </summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            EnhancedScrollerCellView cellView = recycled.Find(view => view.cellIdentifier == cellPrefab.cellIdentifier);
            if (cellView != null)
            {
                recycled.Remove(cellView);
            }
            else
            {
                cellView = Instantiate(cellPrefab);
            }
            cellView.transform.SetParent(transform, false);
            return cellView;
        }

        /// <summary>
        /// Asks the delegate for the rows again and shows one cell view for each.
        /// </summary>
        public void ReloadData(float scrollPositionFactor = 0f)
        {
            foreach (EnhancedScrollerCellView view in shown)
            {
                view.gameObject.SetActive(false);
                recycled.Add(view);
            }
            shown.Clear();
            if (Delegate == null)
            {
                return;
            }
            int count = Delegate.GetNumberOfCells(this);
            for (int i = 0; i < count; i++)
            {
                EnhancedScrollerCellView view = Delegate.GetCellView(this, i, i);
                view.dataIndex = i;
                view.cellIndex = i;
                view.gameObject.SetActive(true);
                shown.Add(view);
            }
        }

        /// <summary>
        /// Every row is shown already, so there is nothing to scroll to.
        /// </summary>
        public void JumpToDataIndex(int dataIndex, float scrollerOffset = 0f, float cellOffset = 0f)
        {
        }
    }
}
