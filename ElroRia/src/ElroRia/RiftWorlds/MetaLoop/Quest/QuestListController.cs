/*
 * Scrolling list of quest id / QuestVO pairs for one quest type. RequestData sends a log request
 * for that type once. When QuestLogUpdatedSignal fires, the list rebuilds from QuestModel and
 * updates the completed bar and the empty label. A collect button sends the quest id as a reward
 * request, and the reward response opens the reward popup and requests fresh data. Clicking a row
 * toggles selection and reports it through selectEvent. Updates and rewards only arrive between
 * RegisterCore and UnRegisterCore, which the owning dialog calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;
using EnhancedUI.EnhancedScroller;
using ElroRia.RiftWorlds.MetaLoop.Common;

namespace ElroRia.RiftWorlds.MetaLoop.Quest 
{
    public class QuestListController : ScrollListController<KeyValuePair<int, QuestVO>>
	{
        /// <summary>
        /// Set by subclasses in Awake, for example to Monthly. It decides what RequestData asks for
        /// and which quests OnQuestLogUpdated reads.
        /// </summary>
        public QuestTypes questType;

		private QuestLogCompletedInfoBar completedInfoBar;
		private UI.BaseLabel noDataAvailableLabel;
        
		/// <summary>
		/// Key of the selected quest; -1 means nothing is selected.
		/// </summary>
		private int selectedQuest;
        private bool hasRegisteredCore;
        /// <summary>
        /// True once a request has been sent. It is cleared only after a reward arrives, so
        /// switching back to a tab does not send a second request.
        /// </summary>
        private bool useCachedData;
		
        protected override void Awake()
        {
            base.Awake();
         
            completedInfoBar = GetUIComponent<QuestLogCompletedInfoBar>("CompletedInfoBar");
            noDataAvailableLabel = GetUIComponent<UI.BaseLabel>("NoDataAvailableLabel");

            ButtonClickCallBack = OnQuestItemButtonClick;
		}

        protected override void Start()
        {
            base.Start();
            completedInfoBar.SetLabelVisible(false);
            noDataAvailableLabel.SetVisible(false);
        }

        #region EnhancedScroller
        public override EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
		{
            QuestItemView cellView = base.GetCellView(scroller, dataIndex, cellIndex) as QuestItemView;

            UI.BaseButton button = cellView.CollectButton;
            // Cells are reused by the scroller, so old listeners are dropped first; otherwise a
            // reused cell would also collect for the rows it showed before. The lambda reads
            // data[dataIndex] when the button is pressed.
            button.RemoveAllPressedListeners();
            button.AddPressedListener(() =>
            {
                OnPressedCollect(data[dataIndex]);
            });
			return cellView;
		}
		#endregion EnhancedScroller

        public void RegisterCore()
        {
            // The flag makes both methods safe to repeat: a second RegisterCore does not add the
            // handlers twice, and UnRegisterCore does nothing when they are not attached.
            if (!hasRegisteredCore)
            {
                SignalRegistry.Get<QuestLogUpdatedSignal>().AddListener(OnQuestLogUpdated);
                SignalRegistry<RewardVO>.Get<CollectQuestRewardResponseSignal>().AddListener(OnQuestRewardReceived);
                hasRegisteredCore = true;
            }
        }

        public void UnRegisterCore()
        {
            if (hasRegisteredCore)
            {
                SignalRegistry.Get<QuestLogUpdatedSignal>().RemoveListener(OnQuestLogUpdated);
                SignalRegistry<RewardVO>.Get<CollectQuestRewardResponseSignal>().RemoveListener(OnQuestRewardReceived);
                hasRegisteredCore = false;
            }
        }

        private event GenericAction<KeyValuePair<int, QuestVO>> selectEvent;
        public virtual void AddSelectedItemListener(GenericAction<KeyValuePair<int, QuestVO>> handler)
        {
            selectEvent += handler;
        }

        public virtual void RemoveSelectedItemListener(GenericAction<KeyValuePair<int, QuestVO>> handler)
        {
            selectEvent -= handler;
        }

        public void RequestData()
        {
            // Example: the first call sends [questType] and sets the flag, and later calls do
            // nothing until OnQuestRewardReceived clears it.
            if (!useCachedData)
            {
                List<QuestTypes> types = new List<QuestTypes>();
                types.Add(questType);
                SignalRegistry<IList<QuestTypes>>.Get<GetQuestLogRequestSignal>().Dispatch(types);

                useCachedData = true;
            }
        }

		#region DataModel

		private void OnQuestLogUpdated()
		{
			QuestModel model = ModelRegistry.Get<QuestModel>();

			IEnumerable <KeyValuePair<int, QuestVO>> quests = model.GetQuestsOfType(questType);
			if (quests != null)
			{
                // The quests are copied into a list so they can be counted. An empty list shows
                // the "no data" label and still clears the rows.
                List<KeyValuePair<int, QuestVO>> orderedQuests = new List<KeyValuePair<int, QuestVO>>(quests);
                noDataAvailableLabel.SetVisible(orderedQuests.Count == 0);
				UpdateData(orderedQuests);
                completedInfoBar.UpdateData(orderedQuests);
            }
        }
		#endregion DataModel

		#region Callbacks

		private void OnQuestItemButtonClick(KeyValuePair<int, QuestVO> quest)
		{
			// Clicking the already selected quest deselects it and sends the (-1, null) pair that
			// the dialog treats as "hide details".
			if (selectedQuest == quest.Key)
			{
				UnSelect();
				selectedQuest = -1;
				selectEvent.Fire(new KeyValuePair<int, QuestVO>(-1, null)); // deselect signal
			}
			else
			{
				selectedQuest = quest.Key;
				SelectItem(quest);
                selectEvent.Fire(quest);
			}
		}

        public override void UnSelect()
        {
            base.UnSelect();
            selectedQuest = -1;
        }

        private void OnPressedCollect(KeyValuePair<int, QuestVO> quest)
        {
            SignalRegistry<int>.Get<CollectQuestRewardRequestSignal>().Dispatch(quest.Key);
        }

        private void OnQuestRewardReceived(RewardVO reward)
        {
            RewardContext rewardContext = new RewardContext(RiftWorldsClient.Reward.Helpers.Enums.RewardPopupTypes.Quest, reward, true);
            SignalRegistry<SceneStates, TransitionContext>.Get<RiftWorldsClient.WindowManager.Signals.OpenWindowSignal>().Dispatch(SceneStates.RewardPopup, rewardContext);
            // The reward changes the quest state, so the cache is dropped and the log for this
            // type is requested again.
            useCachedData = false;
            RequestData();
        }
		#endregion Callbacks
	}
}
