/*
 * Fills one scroll-list cell from a WorldmapLevel. The level index and name id go into the two
 * labels, and the Locked progress value toggles the overlay and the button. The progress also
 * picks how many star images show, and the primary reward's icon becomes the reward sprite.
 * UpdateView sets each of these on every call, so no value from an earlier level stays on the
 * cell.
 */
using System;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using EnhancedUI;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.Worldmap;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.UI;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

namespace ElroRia.RiftWorlds.MetaLoop.Quest
{
    public class LevelListItemView : ScrollListCellView<WorldmapLevel>
    {
        public BaseLabel LevelNumberText;
        public BaseLabel LevelNameText;
        public Image RewardImage;
        public Image BackgroundImage;
        public Image DisabledImage;
        /// <summary>
        /// Entries past index 2 always stay hidden because stars is at most 3; with fewer than
        /// three entries, a higher count simply shows all of them.
        /// </summary>
        public Image[] starsImage;
        
        /// <summary>
        /// Locked marks a locked level: its overlay shows and the button is disabled.
        /// </summary>
        public override void UpdateView(WorldmapLevel level)
        {
            LevelNumberText.SetLabel(level.LevelIndex.ToString());
            LevelNameText.SetLabel(level.LevelNameId);

            if (level.Progress == PvEBattleProgress.Locked)
            {
                DisabledImage.gameObject.SetActive(true);
                Button.SetEnabled(false);
            }
            else
            {
                // Every progress other than Locked, including all won states, enables the button.
                DisabledImage.gameObject.SetActive(false);
                Button.SetEnabled(true);
            }

            // Unlocked, Locked and any other value give 0 stars; WonInTimeWithoutLoss gives 3.
            int stars = 0;
            switch(level.Progress)
            {
                case PvEBattleProgress.Unlocked:
                    stars = 0;
                    break;
                case PvEBattleProgress.Won:
                    stars = 1;
                    break;
                case PvEBattleProgress.WonInTime:
                    stars = 2;
                    break;
                case PvEBattleProgress.WonInTimeWithoutLoss:
                    stars = 3;
                    break;                    
            }

            // Star i is shown when stars is at least i + 1, e.g. WonInTime (2) shows stars 0 and 1.
            for (int i = 0; i < starsImage.Length; i++)
            {
                starsImage[i].gameObject.SetActive(stars >= i + 1);
            }
            
            // The sprite is replaced on every call, with no null check on PrimaryReward before
            // GetIcon.
            RewardImage.sprite = level.PrimaryReward.GetIcon();
        }
    }
}
