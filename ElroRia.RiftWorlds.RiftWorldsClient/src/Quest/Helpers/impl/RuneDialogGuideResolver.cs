/*
 * Guides the player toward the rune screen by naming HeroLobby as the target dialog and building a
 * HeroContext for the available leader of the current active team, together with that team's hero
 * ids. The condition parameter is ignored, and the services are looked up when GetContext runs.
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
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Enums;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.impl
{
    /// <summary>
    /// Resolves where the player has to go in order to guide him to the Rune screen.
    /// </summary>
    public class RuneDialogGuideResolver : SceneOnlyGuideResolver
    {
        public RuneDialogGuideResolver()
            : base(DialogNames.HeroLobby)
        {
        }

        public override TransitionContext GetContext(int conditionParameter)
        {
            var team = ServiceRegistry.Get<TeamService>().GetCurrentActiveTeam();
            var activeHero = ServiceRegistry.Get<HeroService>().GetAvailableLeaderOfActiveTeam();
            // Differs from the hero upgrade resolver only in the dialog and in this explicit Rune
            // state, which replaces HeroContext's default Stats state.
            return new HeroContext(activeHero.Id, team.HeroIds, HeroDetailsState.Rune);
        }
    }
}
