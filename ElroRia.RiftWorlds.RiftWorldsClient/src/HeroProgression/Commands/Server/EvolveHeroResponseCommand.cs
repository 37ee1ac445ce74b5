/*
 * Handles the server's reply to an evolve request and shows the LimitBreakPopup comparing the
 * hero's base stats before and after. The old stats come from the star and level held in
 * HeroProgressionModel. The new stats use the star and level from the first modified hero in the
 * response, falling back to the model's values when either is null. Both stat sets are computed
 * before the model is overwritten with the new star and level and its food heroes are cleared.
 */
using Com.Elroria.Riftworlds.Protobuf.Data;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Entities.Hero;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context;

namespace ElroRia.RiftWorlds.RiftWorldsClient.HeroProgression.Commands.Server
{
    internal class EvolveHeroResponseCommand : AGameServerMessageCommand<EvolveHeroResponse>
    {
        public override void HandleResponse()
        {
            HeroProgressionModel heroProgressionModel = ModelRegistry.Get<HeroProgressionModel>();
            SignalRegistry.Get<HeroUpgradedSignal>().Dispatch();

            // Assumes the response lists at least one modified hero, and reads only index 0.
            HeroProto heroProto = MessageObject.Deltas.Heroes.HeroesModified[0];

            // The hero is looked up by the id stored in the model, not by an id taken from
            // heroProto.
            var heroId = heroProgressionModel.HeroToUpgrade;
            var heroVO = Communication.ServiceRegistry.Get<Hero.Service.HeroService>().GetCurrentPlayerHero(heroId);

            // Example: the response sets StarValue to 4 and leaves Level null, and the model holds
            // star 3, level 20. The new stats then use star 4, level 20.
            var upgradedStar = heroProto.StarValue ?? heroProgressionModel.HeroStarToUpgrade;
            var upgradedLevel = heroProto.Level ?? heroProgressionModel.HeroLevelToUpgrade;
            var newHeroStatsVO =
                Communication.ServiceRegistry.Get<Hero.Service.HeroStatsService>()
                    .GetBaseHeroStats(heroVO.ConfigId, upgradedStar, upgradedLevel);
            // This must run before the model is updated below, because it reads the pre-upgrade
            // star and level from the model.
            var oldHeroStatsVO =
                Communication.ServiceRegistry.Get<Hero.Service.HeroStatsService>()
                    .GetBaseHeroStats(heroVO.ConfigId, heroProgressionModel.HeroStarToUpgrade,
                        heroProgressionModel.HeroLevelToUpgrade);


            heroProgressionModel.ClearFoodHeroes();
            heroProgressionModel.HeroStarToUpgrade = upgradedStar;
            heroProgressionModel.HeroLevelToUpgrade = upgradedLevel;


            HeroStatsContext heroStatsContext =
                new HeroStatsContext(oldHeroStatsVO, newHeroStatsVO, heroVO.ConfigId);
            SignalRegistry<GeneralUtilities.Helpers.PopupNames, UICommunication.WindowManager.TransitionContext>.Get<WindowManager.Signals.OpenPopupSignal>()
                .Dispatch(GeneralUtilities.Helpers.PopupNames.LimitBreakPopup, heroStatsContext);
        }
    }
}
