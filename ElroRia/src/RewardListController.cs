/*
 * Runs a scrolling list of reward items, and each cell can show an action button. Pressing that
 * button sends the player to the gacha window for ticket and improve rewards, or starts a rune
 * sale for rune rewards by opening the sell modal. RuneSell remembers which rune was offered. When
 * RuneSellResponseSignal fires, which RegisterCore subscribes to, OnRuneSellSuccess drops that
 * rune's item from the list and refreshes it, and in horizontal lists it also resizes the scroller
 * to fit.
 */
using EnhancedUI.EnhancedScroller;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes;
using ElroRia.RiftWorlds.MetaLoop.TeamSelection;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.MetaLoop.Common.Rune;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using UnityEngine;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services;

public class RewardListController : ScrollListController<RewardListItem>
{
    private RuneVO soldRune;

    protected override void Awake()
    {
        base.Awake();

        ButtonClickCallBack = new GenericAction<RewardListItem>(OnRewardButtonClick);
    }

    public override EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        // The configured cell prefab must be a ScrollListRewardCellView, or this cast throws.
        ScrollListRewardCellView cellView = (ScrollListRewardCellView)(base.GetCellView(scroller, dataIndex, cellIndex));

        var rewardListItem = data[dataIndex];

        cellView.ShowButton(rewardListItem.ShowActionButton);
        cellView.UpdateLabelPosition(rewardListItem.ShowActionButton);

        return cellView;
    }

    public override float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        // Every cell takes the prefab's size along the scroll axis, which is height for vertical
        // lists and width otherwise, so all rows are the same size.
        return scroller.scrollDirection == EnhancedScroller.ScrollDirectionEnum.Vertical ? CellView.GetComponent<RectTransform>().sizeDelta.y : CellView.GetComponent<RectTransform>().sizeDelta.x;
    }

    // this centers the elements if they are not enough to fill the whole size of the list
    public void CenterElements(int maxNumberOfElements = 4)
    {
        float cellWidth = CellView.GetComponent<RectTransform>().sizeDelta.x;
        int cellNumber = data.Count;
        
        float requiredSpace = cellNumber * cellWidth;
        float maximumAvailableSpace = maxNumberOfElements * cellWidth;

        // Example: with cells 100 wide and a limit of 4, two items give a width of 200, while six
        // items are capped at 400 and the rest scroll. With no items the width becomes 0.
        float reducedWidth = Mathf.Min(requiredSpace, maximumAvailableSpace);

        RectTransform rectTransform = myScroller.GetComponent<RectTransform>();
        rectTransform.sizeDelta = new Vector2(reducedWidth, rectTransform.sizeDelta.y);

        myScroller.ReloadData();
    }

    #region Signals

    public void RegisterCore()
    {
        SignalRegistry<int>.Get<RuneSellResponseSignal>().AddListener(OnRuneSellSuccess);
    }

    public void UnRegisterCore()
    {
        SignalRegistry<int>.Get<RuneSellResponseSignal>().RemoveListener(OnRuneSellSuccess);
    }

    #endregion


    #region events

    private void OnRewardButtonClick(RewardListItem rewardListItem)
    {
        Log.Info(LogCategory.Rune, 5, $"get reward with id: {rewardListItem.RewardItem.ItemId}");

        if (rewardListItem.RewardItem.RewardType == RewardTypes.Ticket ||
            rewardListItem.RewardItem.RewardType == RewardTypes.Improve)
        {
            // Window history is cleared before the gacha window opens; reward types other than
            // ticket, improve and rune do nothing here.
            SignalRegistry.Get<ClearWindowHistorySignal>().Dispatch();
            SignalRegistry<SceneStates, TransitionContext>.
                Get<OpenWindowSignal>().Dispatch(SceneStates.GachaWindow, null);
        }
        else if (rewardListItem.RewardItem.RewardType == RewardTypes.Rune)
        {
            RuneSell(rewardListItem.RewardItem.Rune);
        }
    }

    private void RuneSell(RuneVO rune)
    {
        var runeSellCost = ServiceRegistry.Get<RunesConfigurationService>().GetRuneSellCost(rune);
        // The context uses hero id 0 and carries the configured sell cost and the current PvE
        // battle id to the sell modal.
        var runeContext = new RuneOperationContext(0, rune.RuneId, RuneOperationType.Sell, runeSellCost,
            ModelRegistry.Get<BattleModel>().PvEBattleId);

        Log.Info(LogCategory.Rune, 1, $"OnSellPressed, hero={runeContext.HeroId}, type={runeContext.RuneId}");

        // Kept so OnRuneSellSuccess can tell which list item to remove, since the modal reports
        // back only through the signal.
        soldRune = rune;

        SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>()
            .Dispatch(SceneStates.RuneSellModalWindow, runeContext);
    }

    private void OnRuneSellSuccess(int runeId)
    {
        Log.Info(LogCategory.Rune, 1, $"OnRuneSellSuccess");  

        int indexToRemove = -1;
        for(int i = 0; i < data.Count; i++)
        {
            // Matches runes with ==, and the loop does not stop at a hit, so if several items
            // match, only the last one is removed.
            if (data[i].RewardItem.RewardType == RewardTypes.Rune && data[i].RewardItem.Rune == soldRune)
            {
                indexToRemove = i;
            }
        }
        if(indexToRemove != -1)
        {
            data.RemoveAt(indexToRemove);
        }            

        // The list is refreshed even when nothing matched.
        UpdateData(data);

        if (myScroller.scrollDirection == EnhancedScroller.ScrollDirectionEnum.Horizontal)
        {
            CenterElements();
        }
    }

    #endregion
}
