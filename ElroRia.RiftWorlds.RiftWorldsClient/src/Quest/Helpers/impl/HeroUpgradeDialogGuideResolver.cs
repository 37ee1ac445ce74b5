/*
 * Guides the player toward upgrading a hero by naming TeamLobby as the target dialog and building
 * a HeroContext. The context holds the available leader of the current active team together with
 * that team's hero ids, and keeps HeroContext's default details state. The condition parameter is
 * ignored. The team and hero services are looked up when GetContext runs, so the context reflects
 * whichever team is active at that moment.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Collections;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.RiftWorldsClient.PvE.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.impl
{
    /// <summary>
    /// Resolves where the player has to go in order to guide him to the Hero Level up screen.
    /// </summary>
    public class HeroUpgradeDialogGuideResolver : SceneOnlyGuideResolver
    {
        public HeroUpgradeDialogGuideResolver() : base(DialogNames.TeamLobby)
        {
        }

        public override TransitionContext GetContext(int conditionParameter)
        {
            var team = ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam();
            var activeHero = ServiceRegistry.Get<HeroService>().GetAvailableLeaderOfActiveTeam();
            return new HeroContext(activeHero.Id, team.HeroIds);
        }
    }
}
