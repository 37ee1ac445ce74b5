/*
 * Shared base for result screen dialogs. SetupDialog looks up the reward list, the win and lose
 * backgrounds, two hero containers and three star widgets, and it must run before the helpers.
 * Subclasses then call SetTitle, SetHeroModel and SetStars to show the outcome. The reward list
 * registers and unregisters with the dialog's own core registration.
 */
using UnityEngine;
using UnityEngine.UI;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.CoreLoop.Battle.React.Triggers;
using ElroRia.RiftWorlds.Assets;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers;
using ElroRia.RiftWorlds.Assets.Scripts.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.MetaLoop.ResultScreen;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;


namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
    public class BaseResultScreenDialog : BaseDialog
    {
        /// <summary>
        /// Star widgets are looked up as "ResultScreenStar (0)" to "ResultScreenStar (2)".
        /// </summary>
        private const int totalNumberOfStars = 3;

        protected RewardListController rewardListController;

        protected Image looserBG;
        private Image winnerBG;
        protected GameObject winnerPanel;
        protected GameObject starGroup;
        private ResultScreenStar[] stars;

        protected bool alreadyInitialized;
        private Transform heroContainerWinner;
        private Transform heroContainerLoser;

        protected override void SetupDialog()
        {
            base.SetupDialog();

            rewardListController = GetUIComponent<RewardListController>("UICanvas/Rewards/RewardsList/Controller");

            winnerBG = GetUIComponent<Image>("UICanvas/WinBG");
            looserBG = GetUIComponent<Image>("UICanvas/LooseBG");
            winnerPanel = GetGameObject("UICanvas/Rewards");

            // These paths have no "UICanvas/" prefix, unlike the other lookups.
            heroContainerWinner = GetGameObject("HeroContainerWinner").transform;
            heroContainerLoser = GetGameObject("HeroContainerLoser").transform;

            starGroup = GetGameObject("UICanvas/StarGroup");

            stars = new ResultScreenStar[totalNumberOfStars];
            for (int i = 0; i < stars.Length; i++)
            {
                stars[i] = GetUIComponent<ResultScreenStar>("UICanvas/StarGroup/ResultScreenStar (" + i + ")"); 
            }
        }

        protected override void RegisterCore()
        {
            base.RegisterCore();
            rewardListController.RegisterCore();
        }

        protected override void UnRegisterCore()
        {
            base.UnRegisterCore();
            rewardListController.UnRegisterCore();
        }

        protected void SetTitle(bool winning)
        {
            // Exactly one of the two backgrounds is active at a time.
            winnerBG.gameObject.SetActive(winning);
            looserBG.gameObject.SetActive(!winning);
        }

        protected void SetHeroModel(HeroConfigurationVO config, bool winning)
        {
            CharacterConfigurator characterModel = HeroGameObjectFactory.Create(config, true);
            // The spawned model's animation triggers are turned off, and its pose is set directly
            // below.
            characterModel.GetComponentInChildren<AnimationTrigger>().DisableAllTriggers = true;

            // A winner is placed in the winner container playing Idle. A loser goes in the other
            // container with the stunned bool set and the Stun state playing. SetParent with false
            // keeps the model's local transform values.
            if(winning)
            {
                characterModel.transform.SetParent(heroContainerWinner,false);
                characterModel.AnimatorStateController.PlayState(HeroAnimationStates.Idle);
            }
            else
            {
                characterModel.transform.SetParent(heroContainerLoser,false);
                characterModel.Animator.SetBool(HeroAnimatorParameters.StunnedBool, true);
                characterModel.AnimatorStateController.PlayState(HeroAnimationStates.Stun);
            }
        }

        /// <summary>
        /// Only turns stars on and never off. For example, 2 lights stars 0 and 1. The number must
        /// be 0..3, because anything above the array length throws.
        /// </summary>
        protected void SetStars(int number)
        {
            for (int i = 0; i < number; i++ )
            {
                stars[i].SetActive(true);
            }
        }
    }
} // namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
