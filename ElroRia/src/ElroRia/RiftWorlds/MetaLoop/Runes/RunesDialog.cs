/*
 * Dialog for viewing and managing one hero's runes: it shows the hero model and name, the equipped
 * rune slots, a list of rune sets, and a cells panel holding the runes of one chosen set.
 * SetupDialog looks up the child panels by path, and InitializeViewFromCore works out which hero
 * to show from the dialog context. The Register and UnRegister pairs hook the panel events and the
 * server response signals. Picking a set slides the set list out and the cells panel in, and
 * closing the cells reverses this, with input disabled while each animation runs. Equip, unequip,
 * power-up and sell responses all refresh the slots, set list and cells through
 * UpdateRunesAfterManipulation.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents;
using ElroRia.RiftWorlds.MetaLoop.HeroDetails.Common;
using ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.RiftWorldsClient;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.UI;
using System;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.Runes
{
	public class RunesDialog : BaseDialog
    {
        #region PROPERTIES

        #region Components

        /// <summary>
        /// Panels looked up by hierarchy path in SetupDialog; the view and update methods below
        /// assume they are already assigned.
        /// </summary>
        private HeroEquipedRunesController heroEquipedRunesController;
        private RunesSetsPanel runesSetsPanelController;
        private RunesCellsPanel runesCellsPanelController;
        private HeroModelUI heroModelUI;

        #endregion
        #region Hero VO

        /// <summary>
        /// Hero whose runes are shown, resolved in InitializeViewFromCore; its EquippedRunes list
        /// is indexed by the slot button index passed to OnEquippedRunePressed.
        /// </summary>
        private HeroVO selectedHeroVO;
        /// <summary>
        /// ConfigureSharedComponents moves this label's transform, so it must already be assigned
        /// when that method runs.
        /// </summary>
        private BaseLabel heroName;

        #endregion
        #region RunesButtons

        /// <summary>
        /// Rune type of the equipped slot whose info popup was opened, or -1 when none;
        /// UpdateEquipedRunes uses it to restore the slot highlight after every refresh.
        /// </summary>
        private int selectedEquipedRuneType = -1;
        /// <summary>
        /// Rune set shown in the cells panel, or -1 while the set list is showing;
        /// InitializeRunesCellsPanel does nothing for -1.
        /// </summary>
        private int currentSelectedRuneSetId = -1;

        #endregion
        #endregion
        #region METHODS
        #region Sharded Components

        /// <summary>
        /// After adding the title bar, currency bar and close button, the hero name label is moved
        /// to the last sibling, which makes Unity UI draw it after its siblings so it stays on top.
        /// </summary>
        protected override void ConfigureSharedComponents()
        {
            base.ConfigureSharedComponents();
            AddSharedComponent(DialogComponentTypes.TitleBar, showComponent: true);
            AddSharedComponent(DialogComponentTypes.CurrencyBar, showComponent: true);
            AddSharedComponent(DialogComponentTypes.CloseButton, showComponent: true);
            GetSharedComponent<TitleBar>(DialogComponentTypes.TitleBar).Configure("runes_title", TitleIcons.Hero);
            GetSharedComponent<CurrencyBarController>(DialogComponentTypes.CurrencyBar).Configure(CurrencyBars.SCShort, config: true);
            heroName.transform.SetAsLastSibling();
		}
        #endregion

        /// <summary>
        /// The string paths must match the dialog's child hierarchy; the rune set panel's Setup
        /// runs here and again in RegisterView.
        /// </summary>
        protected override void SetupDialog()
        {
            base.SetupDialog();
            heroEquipedRunesController = GetUIComponent<HeroEquipedRunesController>("UICanvas/EquippedRunesPanel");
            runesSetsPanelController = GetUIComponent<RunesSetsPanel>("UICanvas/RuneSetList");
            runesCellsPanelController = GetUIComponent<RunesCellsPanel>("UICanvas/RuneCellsPanel");
            heroName = GetUIComponent<BaseLabel>("UICanvas/HeroName");
            heroModelUI = GetUIComponent<HeroModelUI>("UICanvas/HeroModelPanel");
            runesSetsPanelController.Setup();
            runesCellsPanelController.Setup();
        }

        protected override void InitializeViewFromCore()
        {
            // With no context the first available hero is shown, and a new HeroContext is stored
            // because later handlers cast base.Context to HeroContext to read the hero id.
            if (base.Context == null)
            {
                selectedHeroVO = ServiceRegistry.Get<HeroService>().GetFirstAvailableHero();
                base.Context = new HeroContext(selectedHeroVO.Id);
            }
            else
            {
                selectedHeroVO = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(((HeroContext)base.Context).HeroId);
                // A context hero id that no longer resolves to a current player hero falls back to
                // the first available hero.
                if (selectedHeroVO == null || ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(selectedHeroVO.Id) == null)
                {
                    selectedHeroVO = ServiceRegistry.Get<HeroService>().GetFirstAvailableHero();
                }
            }
            UpdateHeroModel(selectedHeroVO.ConfigId);
            // The localization key is built from the config id, e.g. config id 12 gives
            // "hero_name_12".
            SetHeroName(global::Core.Localization.Localize.Text("hero_name_" + selectedHeroVO.ConfigId.ToString()));
            UpdateEquipedRunes();
            runesSetsPanelController.InitializeViewData();
            // Any rune info popup still open from earlier is closed so the dialog starts with no
            // slot info showing.
            CloseRuneInfoPopup();
        }

        protected override void RegisterCore()
        {
            // The same five handlers are removed in UnRegisterCore, so the two lists must be
            // changed together.
            SignalRegistry<SceneStates>.Get<ClosedPopupWindowSignal>().AddListener(OnPopupClosed);
            SignalRegistry<RuneVO>.Get<RuneEquipResponseSignal>().AddListener(OnRuneEquippedSuccess);
            SignalRegistry<RuneVO>.Get<RuneUnequipResponseSignal>().AddListener(OnRuneUnequippedSuccess);
            SignalRegistry<bool, RuneVO>.Get<RunePowerupResponseSignal>().AddListener(OnRunePowerUppedSuccess);
            SignalRegistry<int>.Get<RuneSellResponseSignal>().AddListener(OnRuneSellSuccess);
        }

        protected override void UnRegisterCore()
        {
            SignalRegistry<int>.Get<RuneSellResponseSignal>().RemoveListener(OnRuneSellSuccess);
            SignalRegistry<bool, RuneVO>.Get<RunePowerupResponseSignal>().RemoveListener(OnRunePowerUppedSuccess);
            SignalRegistry<RuneVO>.Get<RuneEquipResponseSignal>().RemoveListener(OnRuneEquippedSuccess);
            SignalRegistry<RuneVO>.Get<RuneUnequipResponseSignal>().RemoveListener(OnRuneUnequippedSuccess);
            SignalRegistry<SceneStates>.Get<ClosedPopupWindowSignal>().RemoveListener(OnPopupClosed);
        }

        protected override void RegisterView()
        {
            // Delegate.Combine appends the handlers to the panels' delegate fields; UnRegisterView
            // removes the same method groups with Delegate.Remove.
            heroEquipedRunesController.EquippedRunePressedEvent = (GenericAction<int>)Delegate.Combine(heroEquipedRunesController.EquippedRunePressedEvent, (GenericAction<int>)OnEquippedRunePressed);
            heroEquipedRunesController.EquippedRuneDropEvent = (GenericAction<int, EquipRuneButton>)Delegate.Combine(heroEquipedRunesController.EquippedRuneDropEvent, (GenericAction<int, EquipRuneButton>)OnEquippedRuneDroped);
            // The equipped-runes controller is set up only after its press and drop handlers are
            // attached.
            heroEquipedRunesController.Setup();
            runesSetsPanelController.Setup();
            runesSetsPanelController.RuneSetPressedEvent = (GenericAction<int>)Delegate.Combine(runesSetsPanelController.RuneSetPressedEvent, (GenericAction<int>)OnRuneSetPressed);
            runesCellsPanelController.ClosePressedEvent = (GenericAction)Delegate.Combine(runesCellsPanelController.ClosePressedEvent, (GenericAction)OnRunesCellsClosePressed);
        }

        protected override void UnRegisterView()
        {
            // Along with detaching handlers, both side panels drop their view data and the
            // equipped-runes controller is cleaned up.
            runesSetsPanelController.RuneSetPressedEvent = (GenericAction<int>)Delegate.Remove(runesSetsPanelController.RuneSetPressedEvent, (GenericAction<int>)OnRuneSetPressed);
            runesSetsPanelController.DestroyViewData();
            runesCellsPanelController.ClosePressedEvent = (GenericAction)Delegate.Remove(runesCellsPanelController.ClosePressedEvent, (GenericAction)OnRunesCellsClosePressed);
            runesCellsPanelController.DestroyViewData();
            heroEquipedRunesController.EquippedRunePressedEvent = (GenericAction<int>)Delegate.Remove(heroEquipedRunesController.EquippedRunePressedEvent, (GenericAction<int>)OnEquippedRunePressed);
            heroEquipedRunesController.EquippedRuneDropEvent = (GenericAction<int, EquipRuneButton>)Delegate.Remove(heroEquipedRunesController.EquippedRuneDropEvent, (GenericAction<int, EquipRuneButton>)OnEquippedRuneDroped);
            heroEquipedRunesController.Cleanup();
        }

        #region Hero Stuff

        private void UpdateHeroModel(int heroConfigId)
        {
            // The hero model is shown by config id with its shadow hidden.
            heroModelUI.SetHero(heroConfigId);
            heroModelUI.SetShadowVisibility(false);
        }

        private void SetHeroName(string name)
        {
            heroName.SetLabel(name);
        }

        #endregion

        #region Runes Cells

        private void OnRuneSetPressed(int runeSetId)
        {
            // Input stays disabled across both animations: the set list slides out, then its
            // selection is cleared, the cells panel is filled for the chosen set and slid in, and
            // only when that move-in completes is input enabled again.
            SetUserInteractionEnabled(enabled: false);
            currentSelectedRuneSetId = runeSetId;
            runesSetsPanelController.MoveOut(delegate
            {
                runesSetsPanelController.ResetSelection();
                InitializeRunesCellsPanel(currentSelectedRuneSetId);
                runesCellsPanelController.MoveIn(delegate
                {
                    SetUserInteractionEnabled(enabled: true);
                });
            });
        }

        private void InitializeRunesCellsPanel(int runeSetId)
        {
            // -1 means no set is chosen, in which case the cells panel keeps whatever it holds.
            if (runeSetId != -1)
            {
                runesCellsPanelController.InitializeViewData(runeSetId);
            }
        }

        private void UpdateRunesCellsPanel()
        {
            runesCellsPanelController.UpdateViewData(currentSelectedRuneSetId);
        }

        #endregion

        #region Handle Rune Info

        private void OnPopupClosed(SceneStates popupId)
        {
            // Only closing the rune info dialog clears the slot highlight; other popups are
            // ignored.
            if (popupId == SceneStates.RuneInfoDialog)
            {
                heroEquipedRunesController.ClearSelection();
            }
        }

        private void OnEquippedRunePressed(int runeButtonIndex)
        {
            // A filled slot stores its rune type and opens that rune's info; an empty slot resets
            // the stored type to -1, closes any info popup and clears the highlight.
            if (selectedHeroVO.EquippedRunes[runeButtonIndex] != null)
            {
                selectedEquipedRuneType = selectedHeroVO.EquippedRunes[runeButtonIndex].Type;
                ShowEquippedRuneInfoPopup(selectedHeroVO.EquippedRunes[runeButtonIndex].RuneId);
                return;
            }
            selectedEquipedRuneType = -1;
            CloseRuneInfoPopup();
            heroEquipedRunesController.ClearSelection();
        }

        private void ShowEquippedRuneInfoPopup(int runeId)
        {
            // Open rune info windows are closed first so at most one is showing, then a new one is
            // opened for this hero and rune in Equipped mode.
            SignalRegistry<SceneStates>.Get<CloseWindowsOfTypeSignal>().Dispatch(SceneStates.RuneInfoDialog);
            RuneInfoContext context = new RuneInfoContext(selectedHeroVO.Id, runeId, RuneDialogType.Equipped);
            SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.RuneInfoDialog, context);
        }

        private void CloseRuneInfoPopup()
        {
            SignalRegistry<SceneStates>.Get<CloseWindowsOfTypeSignal>().Dispatch(SceneStates.RuneInfoDialog);
        }

        #endregion

        #region Handle Close

        private void OnRunesCellsClosePressed()
        {
            // The set id is reset to -1 before the animation starts, so a refresh arriving
            // meanwhile will not rebuild the cells panel; input comes back only after the set list
            // has slid back in.
            SetUserInteractionEnabled(enabled: false);
            currentSelectedRuneSetId = -1;
            runesCellsPanelController.MoveOut(delegate
            {
                runesSetsPanelController.MoveIn(delegate
                {
                    SetUserInteractionEnabled(enabled: true);
                });
            });
        }

        #endregion

        #region Handle Drop

        private void OnEquippedRuneDroped(int runeId, EquipRuneButton equipButton)
        {
            // The hero id comes from base.Context rather than selectedHeroVO.
            HeroContext heroContext = (HeroContext)base.Context;
            RuneVO runeFromId = ServiceRegistry.Get<RuneService>().GetRuneFromId(runeId);
            // Only a drop onto a slot whose shape matches the rune's type opens the equip
            // confirmation window; a null button or a mismatch does nothing.
            if (equipButton != null && equipButton.IsShapeMatch(runeFromId.Type))
            {
                RuneOperationContext context = new RuneOperationContext(heroContext.HeroId, runeFromId.RuneId, RuneOperationType.Equip);
                Log.Info(LogCategory.UI, $"OnEquipPressed, hero={context.HeroId}, id={context.RuneId}");
                SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.RuneServiceConfirmDialog, context);
            }
        }

        private void OnRuneEquippedSuccess(RuneVO rune)
        {
            Log.Info(LogCategory.UI, $"OnRuneEquippedSuccess, id={rune.RuneId}, type={rune.Type}");
            // Reload rebuilds the cells panel for the current set, then the newly filled slot is
            // highlighted and animated.
            UpdateRunesAfterManipulation(reload: true);
            FlashEquippedRune(rune.Type);
        }

        private void FlashEquippedRune(int runeType)
        {
            // The slot is selected and input blocked until the move-in animation calls back into
            // OnFlashAnimationFinished.
            heroEquipedRunesController.Select(runeType);
            SetUserInteractionEnabled(enabled: false);
            heroEquipedRunesController.MoveInEquipedRune(runeType, OnFlashAnimationFinished);
        }

        private void OnFlashAnimationFinished()
        {
            SetUserInteractionEnabled(enabled: true);
        }

        private void OnRuneUnequippedSuccess(RuneVO rune)
        {
            Log.Info(LogCategory.UI, $"OnRuneUnequippedSuccess, id={rune.RuneId}, type={rune.Type}");
            // After the refresh, the info popup is closed as well, since it was opened for a rune
            // that has just left its slot.
            UpdateRunesAfterManipulation(reload: true);
            CloseRuneInfoPopup();
        }

        #endregion
        #region Handle Updates

        private void UpdateEquipedRunes()
        {
            // The hero's equipped runes are pushed to the slot view first, then the highlight is
            // restored for selectedEquipedRuneType or cleared when it is -1.
            heroEquipedRunesController.UpdateVisualData(selectedHeroVO.EquippedRunes);
            if (selectedEquipedRuneType != -1)
            {
                heroEquipedRunesController.Select(selectedEquipedRuneType);
            }
            else
            {
                heroEquipedRunesController.ClearSelection();
            }
        }

        private void UpdateRunesAfterManipulation(bool reload)
        {
            UpdateEquipedRunes();
            runesSetsPanelController.UpdateViewData();
            // Reload is true for equip, unequip and sell and re-initializes the cells panel for
            // the current set (skipped at -1); power-up passes false and only updates it.
            if (reload)
            {
                InitializeRunesCellsPanel(currentSelectedRuneSetId);
            }
            else
            {
                UpdateRunesCellsPanel();
            }
        }

        /// <summary>
        /// Runs whether or not isSuccess is true. When the rune is equipped, input is disabled here
        /// until the slot's move-in animation calls OnFlashAnimationFinished.
        /// </summary>
        private void OnRunePowerUppedSuccess(bool isSuccess, RuneVO runePowerUpped)
        {
            Log.Info(LogCategory.UI, $"OnRunePowerUppedSuccess={isSuccess}, id={runePowerUpped.RuneId}, type={runePowerUpped.Type}");
            UpdateRunesAfterManipulation(reload: false);
            HeroContext heroContext = (HeroContext)base.Context;
            // The equipped check uses the hero id stored in base.Context.
            if (ServiceRegistry.Get<RuneService>().IsRuneEquiped(heroContext.HeroId, runePowerUpped.RuneId))
            {
                FlashEquippedRune(runePowerUpped.Type);
            }
        }

        private void OnRuneSellSuccess(int runeId)
        {
            Log.Info(LogCategory.UI, "OnRuneSellSuccess");
            // All panels refresh with reload, so the cells panel for the current set is rebuilt
            // after the sale.
            UpdateRunesAfterManipulation(reload: true);
        }
        #endregion
        #endregion
    }
}
