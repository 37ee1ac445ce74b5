/*
 * Shows the current guide quest as a single item. It slides in when a different quest or quest
 * state arrives and slides out when its button is pressed. UpdateView rebinds the button to the
 * given quest and records its id and state, and SlideInWhenNewDataAvailable compares them with the
 * last loaded pair. Pressing the button either starts guiding to the quest after the slide-out
 * time or sends a reward collect request at once.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Quests;
using System.Collections.Generic;
using DG.Tweening;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using ElroRia.RiftWorlds.UI;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    public class GuideQuestItemView : QuestItemView
    {
        private const float slideTime = 0.4f;
        private RectTransform rectTransform;

        /// <summary>
        /// Set as soon as a slide starts, not when the tween completes.
        /// </summary>
        private bool isActive;
        private int currentQuestDisplayed;
        private QuestStates currentQuestDisplayedState;
        private int lastQuestLoaded;
        private QuestStates lastQuestLoadedState;

        private bool hasData;

        protected override void Awake()
        {
            base.Awake();
            rectTransform = GetComponent<RectTransform>();
        }

        public override void UpdateView(KeyValuePair<int, QuestVO> quest)
        {
            hasData = true;
            base.UpdateView(quest);

            // All listeners are removed first so the button acts only on the quest from this
            // update.
            CollectButton.RemoveAllPressedListeners();
            CollectButton.AddPressedListener(() => OnPressedStart(quest.Value));
            SetButtonLabel(quest);
            CollectButton.GetComponent<BaseButton>().enabled = true;
            CollectButton.GetComponent<UnityEngine.UI.Button>().enabled = true;

            currentQuestDisplayed = quest.Key;
            currentQuestDisplayedState = quest.Value.State;
            SlideInWhenNewDataAvailable();
        }

        public virtual bool IsActive()
        {
            return isActive;
        }

        public virtual void SlideIn()
        {
            if (hasData == false)
            {
                return; //no slide-in for first time load of data (empty view)
            }
            SetVisible(true);
            rectTransform.DOAnchorPosY(0, slideTime);
            isActive = true;
        }

        public virtual void SlideOut()
        {
            // Moves the anchored Y to the item's own height, so the item ends offset by its full
            // height from the shown position at 0.
            rectTransform.DOAnchorPosY(rectTransform.sizeDelta.y, slideTime);
            isActive = false;
        }

        protected virtual void SlideInWhenNewDataAvailable()
        {
            // For example, quest 12 shown as Started and then updated to a later state slides in
            // again. The same id and state updated twice slides in only the first time.
            if (currentQuestDisplayed != lastQuestLoaded ||
                currentQuestDisplayedState != lastQuestLoadedState)
            {
                SlideIn();
                lastQuestLoaded = currentQuestDisplayed;
                lastQuestLoadedState = currentQuestDisplayedState;
            }
        }

        protected override void SetButtonLabel(KeyValuePair<int, QuestVO> quest)
        {
            base.SetButtonLabel(quest);

            // States up to Started start the quest and later states collect the reward;
            // OnPressedStart uses the same split.
            if (quest.Value.State <= QuestStates.Started)
            {
                this.collectButtonLabel.SetLabel("quests_button_start");
            }
            else
            {
                this.collectButtonLabel.SetLabel("quests_button_collect");
            }
        }

        protected virtual void OnPressedStart(QuestVO quest)
        {
            SlideOut();

            if (quest.State <= QuestStates.Started)
            {
                var timeService = ServiceRegistry.Get<TimedActionService>();
                // Guiding is delayed by slideTime, so it happens after the 0.4 second slide-out
                // tween.
                timeService.Add(new GameTimedAction(() => ProcessPressStartAction(quest), slideTime, false));
            }
            else
            {
                // Collecting is dispatched at once with the quest id, without waiting for the
                // slide-out.
                CollectQuestRewardRequestSignal signal = SignalRegistry<int>.Get<CollectQuestRewardRequestSignal>();
                signal.Dispatch(quest.Id);
            }
        }

        protected virtual void ProcessPressStartAction(QuestVO quest)
        {
            var guideQuestService = ServiceRegistry.Get<GuideQuestService>();
            guideQuestService.GuideToQuest(quest.Id);
        }
    }
}
