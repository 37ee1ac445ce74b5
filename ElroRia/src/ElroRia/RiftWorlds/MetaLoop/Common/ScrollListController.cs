/*
 * Acts as the EnhancedScroller's delegate: it answers the scroller's requests for the row count,
 * the row height and the view for each visible row from the data list. UpdateData, SelectItem and
 * UnSelect change state and then reload, so every visible cell is rebuilt. The selection is
 * remembered by value, not by index.
 */
using System;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.Common
{
    /// <summary>
    /// Fills its scroller with one CellView copy per data row. A press on a row's button is passed to
    /// ButtonClickCallBack with the row; the selected row's cell shows as selected.
    /// </summary>
    [RequireComponent(typeof(EnhancedScroller))]
    public class ScrollListController<T> : BaseUI, IEnhancedScrollerDelegate
    {
        public EnhancedScroller myScroller;
        /// <summary>
        /// The cell prefab.
        /// </summary>
        public EnhancedScrollerCellView CellView;

        /// <summary>
        /// UpdateData keeps the list by reference, not as a copy, so later changes to it appear on
        /// the next reload.
        /// </summary>
        protected List<T> data = new List<T>();

        /// <summary>
        /// This flag is kept apart from selectedItem because default(T) can be a real item, such as
        /// 0 for int, which would otherwise mark that row as selected.
        /// </summary>
        private bool hasSelection;
        private T selectedItem;

        public GenericAction<T> ButtonClickCallBack { get; set; }

        protected override void Awake()
        {
            base.Awake();
            if (myScroller == null)
            {
                myScroller = GetComponent<EnhancedScroller>();
            }
            myScroller.Delegate = this;
            if (CellView == null)
            {
                // On the engine stand-in the cell prefab is not there: a blank one carries the view of this list's rows.
                Type rowView = Array.Find(GetType().Assembly.GetTypes(), type => type.BaseType == typeof(ScrollListCellView<T>)) ?? typeof(ScrollListCellView<T>);
                // rowView is the first type in this assembly that derives directly from
                // ScrollListCellView<T>, or that class itself when none does; a subclass further
                // down the hierarchy is not matched.
                CellView = (EnhancedScrollerCellView)BlankPrefab.Create(rowView.Name, rowView, null);
                CellView.gameObject.SetActive(false);
            }
        }

        protected virtual void Start()
        {
        }

        public void UpdateData(List<T> newData)
        {
            data = newData;
            myScroller.ReloadData();
        }

        public void SelectItem(T item)
        {
            hasSelection = true;
            selectedItem = item;
            myScroller.ReloadData();
        }

        public virtual void UnSelect()
        {
            hasSelection = false;
            selectedItem = default(T);
            myScroller.ReloadData();
        }

        #region IEnhancedScrollerDelegate
        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            // Null data counts as zero rows.
            return data == null ? 0 : data.Count;
        }

        public virtual float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            // Every row gets the prefab's height.
            return CellView.GetComponent<RectTransform>().sizeDelta.y;
        }

        public virtual EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            EnhancedScrollerCellView view = scroller.GetCellView(CellView);
            ScrollListCellView<T> cellView = view as ScrollListCellView<T>;
            if (cellView != null)
            {
                T item = data[dataIndex];
                cellView.UpdateView(item);
                cellView.SetSelected(hasSelection && EqualityComparer<T>.Default.Equals(item, selectedItem));
                if (cellView.Button != null)
                {
                    // The scroller reuses cells, so the earlier row's listener is removed first;
                    // otherwise one press would fire callbacks for several rows. The lambda
                    // captures this row's item.
                    cellView.Button.RemoveAllPressedListeners();
                    cellView.Button.AddPressedListener(() => ButtonClickCallBack.Fire(item));
                }
            }
            return view;
        }
        #endregion IEnhancedScrollerDelegate
    }
}
