/*
 * Fills the PvP result screen from the runtime PvP model once the core side is ready, then sends
 * the player back to the PvP home screen when Next is pressed. SetupDialog looks up the labels and
 * button by path, and RegisterView and UnRegisterView pair the Next listener.
 * InitializeViewFromCore reads the battle outcome and result to set the title, stars, score,
 * player name, leader hero model, rewards and rank labels. The alreadyInitialized flag from the
 * base class makes that fill run only once per dialog instance.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.UI;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.PvP.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;

namespace ElroRia.RiftWorlds.Assets
{
    public class PvPResultScreenDialog : BaseResultScreenDialog
    {
        private BaseLabel scoreLabel;
        private BaseLabel nameLabel;
        private BaseButton buttonNext;
        private BaseLabel rankUpLabel;
        private BaseLabel rankDownLabel;

        private string test;

        protected override void SetupDialog()
        {
            base.SetupDialog();
            this.scoreLabel = GetUIComponent<BaseLabel>("UICanvas/BottomBar/ScoreLabel");
            this.nameLabel = GetUIComponent<BaseLabel>("UICanvas/NameLabel");
            this.buttonNext = GetUIComponent<BaseButton>("UICanvas/NextButton");
            this.rankUpLabel = GetUIComponent<BaseLabel>("UICanvas/RankInfo/VictoryLabel");
            this.rankDownLabel = GetUIComponent<BaseLabel>("UICanvas/RankInfo/DefeatLabel");
        }

        protected override void RegisterView()
        {
            base.RegisterView();
            buttonNext.AddPressedListener(OnPressedNext);
        }

        protected override void UnRegisterView()
        {
            base.UnRegisterView();
            buttonNext.RemovePressedListener(OnPressedNext);
        }

        protected override void InitializeViewFromCore()
        {
            base.InitializeViewFromCore();

            // This guard keeps repeated core initialization from rebuilding the rewards or the
            // hero model, while base.InitializeViewFromCore above it still runs on every call.
            if (alreadyInitialized)
                return;

            alreadyInitialized = true;
            PvPRuntimeModel pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
            var hasPlayerWon = pvpModel.BattleOutcome == PvPBattleOutcomes.Won;

            SetTitle(hasPlayerWon);
            // The star count is fixed at three, but the star group is shown only on a win, so a
            // loss shows no stars.
            int numberOfStars = 3;
            starGroup.SetActive(hasPlayerWon);
            SetStars(numberOfStars);

            // score is the rank points
            this.scoreLabel.SetLabel("pvp_points", new object[] { pvpModel.BattleResult.CurrentPlayerRank.Amount.ToString() });

            PlayerService playerService = ServiceRegistry.Get<PlayerService>();
            this.nameLabel.SetLabel(playerService.GetCurrentPlayer().Name);

            // The leader hero config id is a long in the rank data and is narrowed to int for the
            // configuration lookup.
            long leaderHeroId = pvpModel.BattleResult.CurrentPlayerRank.LeaderHeroConfigId;
            var heroConfigService = ServiceRegistry.Get<HeroConfigurationService>();

            var hero = heroConfigService.GetHeroConfiguration((int)leaderHeroId);
            SetHeroModel(hero, hasPlayerWon);

            this.winnerPanel.SetActive(hasPlayerWon);

            // Rewards are loaded into the list only on a win.
            if (hasPlayerWon)
            {
                var rewards = RewardHelper.CreateRewardItemsListFromVO(pvpModel.BattleResult.Reward, true);
                this.rewardListController.UpdateData(rewards);
            }

            ShowRankChangeInformation(hasPlayerWon);
            SetUserInteractionEnabled(true);
        }

        private void ShowRankChangeInformation(bool hasPlayerWon)
        {
            PvPRuntimeModel pvpModel = ModelRegistry.Get<PvPRuntimeModel>();
            PvPBattleResultVO battleResult = pvpModel.BattleResult;

            // A lower or equal rank number counts as improved, so keeping the same rank is treated
            // as an improvement.
            bool hasRankImproved = battleResult.CurrentPlayerRank.Rank <= battleResult.PreviousPlayerRank.Rank;

            // Rank labels show only when the outcome and the rank move agree. A win with rank 10
            // to 8 shows VictoryLabel, and a loss with 10 to 12 shows DefeatLabel. A win with 8 to
            // 10, or a loss with 12 to 10, hides both labels.
            if ((hasRankImproved && !hasPlayerWon) ||
                (!hasRankImproved && hasPlayerWon))
            {
                this.rankUpLabel.SetVisible(false);
                this.rankDownLabel.SetVisible(false);
            }
            else
            {
                this.rankUpLabel.SetVisible(hasRankImproved);
                this.rankDownLabel.SetVisible(!hasRankImproved);
            }
        }

        private void OnPressedNext()
        {
            // Opens the PvP home screen with no transition context.
            DispatchCoreSignal<OpenWindowSignal, SceneStates, TransitionContext>(SceneStates.PvPHomeScreen, null);
        }
    }
}
