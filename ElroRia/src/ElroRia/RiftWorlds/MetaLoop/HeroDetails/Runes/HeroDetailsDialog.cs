/*
 * Shows the details of one owned hero: name, role, stars, mana cost, level and XP, combat stats,
 * skills and a rotatable 3D model, plus favorite, upgrade, runes and story buttons. The BaseDialog
 * hooks find child components by path, add and remove signal and button listeners, and build the
 * view. InitializeViewFromCore takes the hero from the HeroContext, or falls back to the first
 * hero in the player's collection. Signals refresh the favorite display and the selected hero's
 * stats. Choosing a skill opens a tooltip, and background clicks and model drags close it.
 */
using Core.Localization;
using ElroRia.RiftWorlds.Audio;
using ElroRia.RiftWorlds.Audio.Managers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.HomerunPlot.Manager;
using ElroRia.RiftWorlds.HomerunPlot.UI;
using ElroRia.RiftWorlds.HomerunPlot.UI.Tooltips;
using ElroRia.RiftWorlds.HomerunUI.Dialog;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.MetaLoop.Common.DialogComponents;
using ElroRia.RiftWorlds.MetaLoop.Common.Helper;
using ElroRia.RiftWorlds.MetaLoop.Helpers;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals.Server;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.HomerunPlot.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.UI;
using ElroRia.RiftWorlds.UI.Tooltips;
using UnityEngine;
using UnityEngine.EventSystems;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes {
    
    public class HeroDetailsDialog : BaseDialog {
        HeroStatsController heroStatsController;
        HeroSkillsController heroSkillsController;
        HeroOverviewController heroOverviewController;
        SkillInfoTooltip skillInfoTooltip;
        BaseButton background;
        BaseButton upgradeButton;
        BaseButton favoriteButton;

        /// <summary>
        /// Child image that is active only while the shown hero is a favorite.
        /// </summary>
        private GameObject favoriteSelectedItem;

        private BaseButton storyInfoButton;
        private BaseButton runesButton;
        private HeroModelUI heroModelUI;
        private RotatePanel rotatePanel;
        /// <summary>
        /// The hero being shown; the favorite, stats and update handlers read it, so it must be set
        /// before any of them run.
        /// </summary>
        private HeroVO selectedHeroVO;

        protected override void ConfigureSharedComponents() {
            base.ConfigureSharedComponents();

            AddSharedComponent(DialogComponentTypes.TitleBar);
            AddSharedComponent(DialogComponentTypes.CurrencyBar);
            AddSharedComponent(DialogComponentTypes.BackButton);

            // These lookups return the components added just above, so they must come after the
            // AddSharedComponent calls.
            GetSharedComponent<TitleBar>(DialogComponentTypes.TitleBar).Configure("herodetails_title", TitleIcons.Hero);
            GetSharedComponent<CurrencyBarController>(DialogComponentTypes.CurrencyBar).Configure(CurrencyBars.SCShort, true);
        }

        protected override void SetupDialog() {
            base.SetupDialog();
            // Every path must match the dialog prefab's hierarchy, or the lookup gives nothing to
            // configure.
            heroOverviewController = GetUIComponent<HeroOverviewController>("UICanvas/OverviewPanel");
            heroStatsController = GetUIComponent<HeroStatsController>("UICanvas/HeroDetailsTabSelection/TabPanel1/StatsGroup");
            heroSkillsController = GetUIComponent<HeroSkillsController>("UICanvas/HeroDetailsTabSelection/TabPanel1/SkillsGroup");
            rotatePanel = GetUIComponent<RotatePanel>("UICanvas/RotatePanel");
            upgradeButton = GetUIComponent<BaseButton>("UICanvas/BottomBar/UpgradeButton");
            favoriteButton = GetUIComponent<BaseButton>("UICanvas/BottomBar/FavoriteButton");
            favoriteSelectedItem = GetGameObject("UICanvas/BottomBar/FavoriteButton/SelectedImage");
            storyInfoButton = GetUIComponent<BaseButton>("UICanvas/StoryInfoButton");
            runesButton = GetUIComponent<BaseButton>("UICanvas/BottomBar/RunesButton");

            skillInfoTooltip = GetUIComponent<SkillInfoTooltip>("UICanvas/HeroDetailsTabSelection/TabPanel1/SkillInfoTooltip");
            background = GetUIComponent<BaseButton>("UICanvas/BkgImage");
            heroModelUI = GetUIComponent<HeroModelUI>("UICanvas/HeroModelPanel");

            // The story button starts hidden, though RegisterView still adds its listener.
            storyInfoButton.gameObject.SetActive(false);
            
            
            // Passing null hides the tooltip, so the dialog opens with no skill details shown.
            ShowSkillInfo(null);
        }

        protected override void RegisterCore() {
            //signals
            SignalRegistry.Get<HeroSetFavoriteReceivedSignal>().AddListener(OnHeroSetFavoriteReceived);
            // This signal carries a hero id, and OnHeroUpdated ignores ids other than the selected
            // hero's.
            SignalRegistry<long>.Get<UpdateHeroStatsSignal>().AddListener(OnHeroUpdated);
        }

        protected override void UnRegisterCore() {
            // Removes the same method groups that RegisterCore added; delegates built from the
            // same instance method compare equal, so removal works.
            SignalRegistry.Get<HeroSetFavoriteReceivedSignal>().RemoveListener(OnHeroSetFavoriteReceived);
            SignalRegistry<long>.Get<UpdateHeroStatsSignal>().RemoveListener(OnHeroUpdated);
        }

        protected override void RegisterView() {
            upgradeButton.AddPressedListener(OnUpgradePressed);
            favoriteButton.AddPressedListener(OnPressedFavorite);
            storyInfoButton.AddPressedListener(OnStoryInfoPressed);
            background.AddPressedListener(OnBlockerClicked);
            heroSkillsController.SkillSelectedAction += OnSkillSelected;
            rotatePanel.OnDragAction += OnRotateHero;
            runesButton.AddPressedListener(OnRunesPressed);
        }

        protected override void UnRegisterView() {
            // Buttons drop all their pressed listeners at once, while the C# events need -= with
            // the same handler to unsubscribe.
            upgradeButton.RemoveAllPressedListeners();
            favoriteButton.RemoveAllPressedListeners();
            storyInfoButton.RemoveAllPressedListeners();
            background.RemoveAllPressedListeners();
            heroSkillsController.SkillSelectedAction -= OnSkillSelected;
            rotatePanel.OnDragAction -= OnRotateHero;
            runesButton.RemoveAllPressedListeners();
        }

        protected override void InitializeViewFromCore() {
            // With no context, the first hero is shown and a new HeroContext stores its Id, so the
            // upgrade and runes buttons still get a context.
            if (Context == null) {
                selectedHeroVO = GetFirstAvailableHero();
                Context = new HeroContext(selectedHeroVO.Id);
            }
            else {
                selectedHeroVO = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHero(((HeroContext)Context).HeroId);
                // An id that doesn't match one of the player's heroes falls back to the first
                // hero; Context itself isn't changed in that case.
                if (selectedHeroVO == null) {
                    selectedHeroVO = GetFirstAvailableHero();
                }
            }

            //load balancing configuration object
            
            var configuration = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(selectedHeroVO.ConfigId);
            HeroBalancingConfigurationVO balancingConfiguration = configuration.Balancing;

            //display hero overview panel
            heroOverviewController.SetHeroName(Localize.Text("hero_name_" + selectedHeroVO.ConfigId));
            heroOverviewController.SetRolePicture(balancingConfiguration.Type);
            heroOverviewController.SetStars(selectedHeroVO.StarValue);
            heroOverviewController.SetManacost(balancingConfiguration.BaseManaValue);

            // Shared with OnHeroUpdated, so stat refreshes don't rebuild the overview, skills or
            // model.
            UpdateSelectedHeroConfiguration();

            //display skills panel
            heroSkillsController.InitializeViewData(configuration);
            
            //display model in 3D viewport
            heroModelUI.SetHero(selectedHeroVO.ConfigId);

            //make sure the favorite status is displayed correctly
            UpdateFavorite();
        }

        private void UpdateSelectedHeroConfiguration() {

            var heroProgressionService = ServiceRegistry.Get<HeroProgressionDataService>();
            
            //display levels and experience
            if (selectedHeroVO.Level >= heroProgressionService.GetMaxLevelForStarValue(selectedHeroVO.StarValue)) {
                heroStatsController.SetXp(selectedHeroVO.Level, heroProgressionService.GetMaxLevelForStarValue(selectedHeroVO.StarValue), 1f);    
            }
            else {
                float current = selectedHeroVO.Xp;
                float required = heroProgressionService.GetRequiredXP(selectedHeroVO.StarValue, selectedHeroVO.Level + 1);
                // Both values are floats, so the fraction isn't truncated; for example, Xp 150
                // with 600 required for the next level gives 0.25.
                float percent = current / required;
                heroStatsController.SetXp(selectedHeroVO.Level, heroProgressionService.GetMaxLevelForStarValue(selectedHeroVO.StarValue), percent);
            }

            //load balancing configuration object
            var configuration = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(selectedHeroVO.ConfigId);
            HeroBalancingConfigurationVO balancingConfiguration = configuration.Balancing;
            
            //display hero stats
            HeroStatsVO stats = ServiceRegistry.Get<HeroStatsService>().GetHeroStats(selectedHeroVO);
            // Combines stats computed by HeroStatsService with the move speed tier, which comes
            // straight from the balancing config.
            HeroStatsDisplayVO displayStatsVO = new HeroStatsDisplayVO(
                                                HeroAttributeHelper.GetHitpoints(stats),
                                                balancingConfiguration.MoveSpeedTier,
                                                HeroAttributeHelper.GetDamagePerAttack(stats),
                                                HeroAttributeHelper.GetAbilityPower(stats),
                                                HeroAttributeHelper.GetAttackSpeed(stats),
                                                HeroAttributeHelper.GetDefense(stats),
                                                HeroAttributeHelper.GetResistance(stats),
                                                HeroAttributeHelper.GetCriticalChance(stats),
                                                HeroAttributeHelper.GetCriticalDamage(stats));
            heroStatsController.SetHeroStats(displayStatsVO);
            
        }


        /// <summary>
        /// Returns the first hero the collection enumerates, so the result depends on its order;
        /// the player must own at least one hero.
        /// </summary>
        private HeroVO GetFirstAvailableHero() {
            var heroCollection = ServiceRegistry.Get<HeroService>().GetCurrentPlayerHeroCollection();
            // The using block disposes the enumerator; the result of MoveNext isn't checked.
            using (var iterator = heroCollection.GetEnumerator()) {
                iterator.MoveNext();
                var entry = iterator.Current;
                return entry;
            }
        }

        private void OnPressedFavorite() {
            // Only sends the toggled value as a request; the button doesn't change until
            // HeroSetFavoriteReceivedSignal calls UpdateFavorite, which reads
            // selectedHeroVO.Favorite again.
            long heroId = selectedHeroVO.Id;
            // Toggle the favorite status
            bool favorite = !selectedHeroVO.Favorite;

            SignalRegistry<long, bool>.Get<HeroSetFavoriteRequestSignal>().Dispatch(heroId, favorite);
        }

        private void UpdateFavorite() {
            bool isFavorite = selectedHeroVO.Favorite;
            SetFavoriteButton(isFavorite);
            // The favorite flag also drives the lock state shown in the overview panel.
            heroOverviewController.SetLocked(isFavorite);
        }
        
        private void SetFavoriteButton(bool favorite) {
            // if favorite, enable follow image
            favoriteSelectedItem.SetActive(favorite);
        }
        
        /// <summary>
        /// The signal carries no hero id, so the favorite display refreshes on every receipt.
        /// </summary>
        private void OnHeroSetFavoriteReceived() {
            UpdateFavorite();
        }

        private void OnUpgradePressed() {
            // Passes the HeroContext on; the helper decides whether upgrading is unlocked before
            // it navigates.
            HeroUpgradeHelper.GotoHeroUpgradeIfUpgradeUnlocked(Context);
        }

        private void OnRunesPressed() {
            HeroUpgradeHelper.GotoRunesIfRunesUnlocked(Context);
        }
        

        private void OnStoryInfoPressed() {
            // Opens the story popup with a null transition context.
            SignalRegistry<SceneStates, TransitionContext>.Get<OpenWindowSignal>().Dispatch(SceneStates.HeroStoryPopup, null);
        }

        private void OnBlockerClicked() {
            // why is it needed to get out of tooltip mode?
            ClearTooltip();
        }

        /// <summary>
        /// Shared by background clicks and model rotation: it clears the skill highlight and hides
        /// the tooltip.
        /// </summary>
        private void ClearTooltip() {

            heroSkillsController.Deselect();
            ShowSkillInfo(null);
        }

        
        private void OnSkillSelected(SkillConfigurationVO skillConfiguration) {
            UIAudioManager.Instance.PlaySound(UISounds.Select);
            ShowSkillInfo(skillConfiguration);
        }

        private void ShowSkillInfo(SkillConfigurationVO skillConfiguration) {
            // The tooltip is active only for a non-null skill, so null hides it without filling it
            // in.
            skillInfoTooltip.gameObject.SetActive(skillConfiguration != null);
            if (skillConfiguration != null) {
                skillInfoTooltip.ShowSkillInfo(skillConfiguration);
            }
        }
        

        private void OnRotateHero(PointerEventData pointerEventData) {
            ClearTooltip();
            // One degree per pixel of horizontal drag, with the sign flipped: a drag of 10 pixels
            // to the right turns the model by -10°.
            var degrees = -pointerEventData.delta.x;
            heroModelUI.RotateHeroAroundY(degrees);
        }

        private void OnHeroUpdated(long heroId) {
            // The null check covers updates that come before a hero has been chosen.
            if (selectedHeroVO != null && selectedHeroVO.Id == heroId){
                UpdateSelectedHeroConfiguration();
            }
        }
    }
}
