/*
 * Drives a panel that lists every configured rune set with how many runes of each the player
 * holds, and slides it in and out horizontally. Setup must run first: it finds the list controller
 * and puts the panel at its resting position. UpdateViewData then rebuilds the list and rewires
 * the click callback. A click plays a sound, logs the id, marks the item selected and raises
 * RuneSetPressedEvent with the set id.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using ElroRia.RiftWorlds.Audio;
using ElroRia.RiftWorlds.Audio.Managers;
using ElroRia.RiftWorlds.Balancing;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.UI;
using ElroRia.RiftWorlds.UI.Helpers;
using ElroRia.RiftWorlds.UI.Model.Enums;
using UnityEngine;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services;

namespace ElroRia.RiftWorlds.MetaLoop.Runes
{
    public class RunesSetsPanel : BaseUI
    {
        /// <summary>
        /// Tween length in seconds, shared by MoveIn and MoveOut.
        /// </summary>
        private const float duration = 0.44f;

        public GenericAction<int> RuneSetPressedEvent;

        private RuneSetListController runeSetListController;

        public void Setup()
        {
            this.runeSetListController = GetUIComponent<RuneSetListController>("LevelsScroll/ScrollRect/Controller");

            MoveReset();
        }

        public void InitializeViewData()
        {
            UpdateViewData();
        }

        public void UpdateViewData()
        {
            // Detaches the click handler before CreateViewData assigns it again and pushes fresh
            // items.
            this.DestroyViewData();
            this.CreateViewData();
        }

        public void DestroyViewData()
        {
            this.runeSetListController.ButtonClickCallBack = null;
        }

        public void MoveIn(GenericAction onMoveInFinished)
        {
            this.gameObject.SetActive(true);
            this.rectTransform().DOAnchorPos(new Vector2(0, 0), duration).SetEase(Ease.InOutCubic).OnComplete(() =>
            {
                if (onMoveInFinished != null)
                {
                    ((GenericAction)onMoveInFinished).Fire();
                }
            });
        }

        public void MoveOut(GenericAction onMoveOutFinished)
        {
            // Slides left by half the screen width in pixels, for example to -540 on a 1080-wide
            // screen. The panel is deactivated only once the tween completes, so the slide stays
            // visible.
            this.rectTransform().DOAnchorPos(new Vector2(-Screen.width/2, 0), duration).SetEase(Ease.InOutCubic).OnComplete(() => 
            {
                this.gameObject.SetActive(false);
                if (onMoveOutFinished != null)
                {
                    ((GenericAction)onMoveOutFinished).Fire();
                }
            });
        }

        public void ResetSelection()
        {
            this.runeSetListController.UnSelect();
        }

        private void MoveReset()
        {
            this.rectTransform().anchoredPosition = Vector2.zero;
        }

        private void CreateViewData()
        {
            runeSetListController.ButtonClickCallBack = OnRuneSetItemPressed;

            List<RuneSetItem> runeSetsItemList = new List<RuneSetItem>();

            var runeSets = ServiceRegistry.Get<RuneSetConfigurationService>().GetRuneSetVOs();
            var runeCounts = ServiceRegistry.Get<RuneService>().GetRuneCounts();

            for(var i = 0; i < runeSets.Count; ++i) 
            {
                var curSet = runeSets[i];

                int curSetCount;
                // Sets the player owns no runes of are absent from the counts dictionary; they are
                // listed with a count of zero rather than skipped.
                if(!runeCounts.TryGetValue(curSet.Id, out curSetCount))
                {
                    curSetCount = 0;
                }

                var runeSetItem = new RuneSetItem(curSet.Id, curSetCount);
                runeSetsItemList.Add(runeSetItem); 
            }

            // Orders items by ascending set id, so the list order does not depend on the order the
            // configuration service returns.
            runeSetsItemList.Sort(delegate(RuneSetItem rune1, RuneSetItem rune2) { return rune1.RuneSetId.CompareTo(rune2.RuneSetId); });

            runeSetListController.UpdateData(runeSetsItemList);

        }
		
        private void OnRuneSetItemPressed(RuneSetItem runeSet)
        {
            UIAudioManager.Instance.PlaySound(UISounds.Select);

            var runeSetId = runeSet.RuneSetId;
            Log.Info(LogCategory.UI, 1, string.Format("RuneSet pressed={0})", runeSetId));
            runeSetListController.SelectItem(runeSet);
            // Marks the item selected in the list controller before raising the event with the set
            // id.
            RuneSetPressedEvent.Fire(runeSetId);
        }
    }
}
