/*
 * Shows one world's battles for the current difficulty as a scrollable list and starts the chosen
 * battle. SetupDialog looks up the views. RegisterCore takes the WorldmapLevelSelectContext, and
 * InitializeViewFromCore builds the list, sets the difficulty buttons and slides the panel in.
 * Picking a difficulty writes it to PvEProgressService and rebuilds the list from that service.
 * The play button dispatches the selected battle and then the start signal with the active team
 * id. The selected level and the zone it indexes into are kept in fields, and each rebuild
 * replaces both.
 */
using DG.Tweening;
using EnhancedUI.EnhancedScroller;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.Worldmap;
using ElroRia.RiftWorlds.Audio;
using ElroRia.RiftWorlds.Audio.Managers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes;
using ElroRia.RiftWorlds.MetaLoop.Quest;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Balancing;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Signals.Flow;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.UI;
using System.Collections.Generic;
using UnityEngine;
using Log=ElroRia.RiftWorlds.GeneralUtilities.Logging.Log;

namespace ElroRia.RiftWorlds.MetaLoop.Worldmap
{
    /// <summary>
    /// Popup listing one island's levels for the current difficulty; the player picks a difficulty
    /// and a level, and the play button starts that level's battle with the team chosen for battle.
    /// </summary>
    public class WorldMapLevelsListPopupDialog : BaseDialog
    {
        /// <summary>
        /// Slide-in time in seconds for the panel tween in MoveIn.
        /// </summary>
        private const float moveInDuration = 0.33f;
        private const float moveOutDuration = 0.25f;

        private RectTransform popupContainer;
        private Vector2 popupOrigPos;
        private BaseButton backButton;
        private BaseButton yesButton;

        private LevelListController levelListController;
        private BaseButton islandClickArea;
        
        private WorldmapLevelSelectContext worldMapLevelContext;
        private WorldmapLevel selectedWorldmapLevel;
        private IPvEAdventureZoneEntity currentZone;

        /// <summary>
        /// Maps each difficulty to its toggle button so that listeners, selection and enabled state
        /// can all be handled by looping over one table.
        /// </summary>
        private Dictionary<PvEDifficulties, CheckButton> difficultyButtons;

        #region DialogFunctions

        protected override void SetupDialog()
        {
            base.SetupDialog();
            
            popupContainer = GetUIComponent<RectTransform>("UICanvas/Background");
            // The resting position is saved once here, so MoveIn can offset from it and tween back
            // to it on every opening.
            popupOrigPos = popupContainer.anchoredPosition;
            yesButton = GetUIComponent<BaseButton>("UICanvas/Background/PlayButton");
            backButton = GetUIComponent<BaseButton>("UICanvas/BackButton");
            levelListController = GetUIComponent<LevelListController>("UICanvas/Background/LevelsScroll/ScrollRect/Controller");
            islandClickArea = GetUIComponent<BaseButton>("UICanvas/IslandClickArea");

            difficultyButtons = new Dictionary<PvEDifficulties, CheckButton>();
            difficultyButtons.Add(PvEDifficulties.Easy, GetUIComponent<CheckButton>("UICanvas/Background/DifficultyContainer/EasyButton"));
            difficultyButtons.Add(PvEDifficulties.Normal, GetUIComponent<CheckButton>("UICanvas/Background/DifficultyContainer/NormalButton"));
            difficultyButtons.Add(PvEDifficulties.Hard, GetUIComponent<CheckButton>("UICanvas/Background/DifficultyContainer/HardButton"));
        }

        protected override void RegisterCore()
        {
            if (Context != null)
            {
                // The cast throws if Context is of another type. A null Context leaves the field
                // unset, but later steps read World and OnClosePopup from it.
                worldMapLevelContext = (WorldmapLevelSelectContext)Context;
            }
        }

        protected override void UnRegisterCore()
        {
        }

        protected override void RegisterView()
        {
            yesButton.AddPressedListener(OnYesPressed);
            backButton.AddPressedListener(OnClosePressed);
            islandClickArea.AddPressedListener(OnClosePressed);

            foreach (var difficultyToButton in difficultyButtons)
            {
                var difficulty = difficultyToButton.Key;
                // The local copy is captured, so each button's listener selects its own
                // difficulty.
                difficultyToButton.Value.AddPressedListener(() => OnDifficultySelected(difficulty));
            }
        }

        protected override void UnRegisterView()
        {
            backButton.RemoveAllPressedListeners();
            yesButton.RemoveAllPressedListeners();
            islandClickArea.RemoveAllPressedListeners();

            foreach (var difficultyToButton in difficultyButtons)
            {
                difficultyToButton.Value.RemoveAllPressedListeners();
            }
        }

        protected override void InitializeViewFromCore()
        {
            // The click callback is assigned before the list is filled, so the rows created by
            // UpdateData can report clicks.
            levelListController.ButtonClickCallBack = OnLevelButtonPressed;
            
            InitializeLevelsList();
            UpdateDifficultyButtonEnabled();
            UpdateDifficultyButtonSelected();
            
            SetUserInteractionEnabled(false);
            MoveIn();
            SetUserInteractionEnabled(true);
        }

        #endregion

        #region Popup Transitions

        private void MoveIn()
        {
            // DOComplete finishes any tween still running on the panel before its position is
            // reset, so two tweens never fight over it.
            popupContainer.DOComplete();
            // Starts the panel half a screen width to the right. Screen.width / 2 is integer
            // division, so a width of 1081 gives an offset of 540.
            popupContainer.anchoredPosition = popupOrigPos + new Vector2(Screen.width / 2, 0);
            popupContainer.DOAnchorPos(popupOrigPos, moveInDuration).SetEase(Ease.OutCubic);
        }

        #endregion

        #region Click Handlers

        private void OnClosePressed()
        {
            // The context's close callback fires before the window-close signal is dispatched.
            worldMapLevelContext.OnClosePopup.Fire();
            SignalRegistry.Get<CloseWindowSignal>().Dispatch();
        }

        private void OnYesPressed()
        {
            if (selectedWorldmapLevel != null)
            {
                Log.Info(LogCategory.SCREENS, 4, "OnNodePressed="+selectedWorldmapLevel.BattleId);
                // BattleId holds the list index, not a battle id, so the battle is read from the
                // listed zone at that index.
                var firstBattleInCurrentLevel = currentZone.Battles[selectedWorldmapLevel.BattleId];
                
                UIAudioManager.Instance.PlaySound(UISounds.Button);
                SignalRegistry<IPvEBattleEntity>.Get<SetPvEBattleSignal>().Dispatch(firstBattleInCurrentLevel);
                // The start signal carries only the team id; the battle itself went out in the
                // previous signal.
                SignalRegistry<int>.Get<StartPvEBattleSignal>().Dispatch(ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam().Id);
            }
        }

        #endregion

        private void InitializeLevelsList()
        {
            var currentWorld = worldMapLevelContext.World;
            // The difficulty is read from the service each time, so a rebuild after
            // SetCurrentDifficulty lists that difficulty's zone.
            var currentDifficulty = ServiceRegistry.Get<PvEProgressService>().GetCurrentDifficulty();
            currentZone = ServiceRegistry.Get<PvEWorldsService>().GetWorld(currentWorld).GetZone(currentDifficulty);

            var levelList = new List<WorldmapLevel>();
            // The selection is cleared first. If every battle is locked it stays null, the list
            // selects and scrolls to nothing, and the play button does nothing.
            selectedWorldmapLevel = null;
            for (int i = 0; i < currentZone.Battles.Count; i++)
            {
                var battle = currentZone.Battles[i];
                // The battle's primary reward is shown; a battle with no reward rows shows the
                // helper's default.
                ABaseRewardEntity primaryReward = battle.Reward.GetPrimaryReward();

                // The display number is i+1 and the BattleId slot gets i, so the first battle
                // shows as level 1 with index 0.
                var level = new WorldmapLevel(i+1,
                    i,
                    battle.Name.LocaKeys[0],
                    battle.ProgressState, 
                    RewardHelper.GetRewardByPossibleReward(primaryReward != null ? primaryReward.PossibleRewardConfiguration : null));

                levelList.Add(level);
                // Each unlocked battle overwrites the selection, so the last one wins. For states
                // Completed, Open, Locked, the battle at index 1 ends up selected.
                if (battle.ProgressState != PvEBattleProgress.Locked)
                {
                    selectedWorldmapLevel = level;
                }
            }
			                    // The list data is replaced whole on each call, including rebuilds
			                    // after a difficulty change.
			                    levelListController.UpdateData(levelList);
            if (selectedWorldmapLevel != null)
            {
                levelListController.SelectItem(selectedWorldmapLevel);
                // BattleId equals the row's position in levelList, so it works as the data index
                // to scroll to.
                levelListController.myScroller.JumpToDataIndex(selectedWorldmapLevel.BattleId, 0.75f, 0.5f);
            }
        }

        private void OnLevelButtonPressed(WorldmapLevel level)
        {
            UIAudioManager.Instance.PlaySound(UISounds.Select);
            selectedWorldmapLevel = level;
            // Only the highlight and the field change here; the battle starts only when the play
            // button is pressed.
            levelListController.SelectItem(level);
        }

        private void OnDifficultySelected(PvEDifficulties newDifficulty)
        {
            ServiceRegistry.Get<PvEProgressService>().SetCurrentDifficulty(newDifficulty);
            // Rebuilding also moves the selection to the last unlocked battle of the new
            // difficulty and replaces currentZone, so play uses that zone.
            InitializeLevelsList();
            UpdateDifficultyButtonSelected();
        }

        private void UpdateDifficultyButtonSelected()
        {
            // Exactly one button is marked selected: the one matching the service's current
            // difficulty.
            var selectedDifficulty = ServiceRegistry.Get<PvEProgressService>().GetCurrentDifficulty();
            foreach (var difficultyToButton in difficultyButtons)
            {
                var checkButton = difficultyToButton.Value;
                var difficulty = difficultyToButton.Key;
                if (difficulty == selectedDifficulty)
                {
                    checkButton.SetSelected(true);
                }
                else
                {
                    checkButton.SetSelected(false);
                }
            }
        }

        private void UpdateDifficultyButtonEnabled()
        {
            var currentWorld = worldMapLevelContext.World;

            foreach (var difficultyToButton in difficultyButtons)
            {
                var checkButton = difficultyToButton.Value;
                var difficulty = difficultyToButton.Key;
                // Lock state is checked per world and difficulty. This runs only on
                // initialization, so a difficulty change does not refresh it.
                var isLocked = ServiceRegistry.Get<PvEProgressService>().IsDifficultyLocked(currentWorld, difficulty);
                if (!isLocked)
                {
                    checkButton.SetEnabled(true);
                }
                else
                {
                    checkButton.SetEnabled(false);
                }
            }
        }
    }
}
