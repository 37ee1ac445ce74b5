using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Quest.Helpers.Context
{
    /// <summary>
    /// Encapsulates information used to guide a player.
    /// </summary>
    /// <Description>
    /// It gets passed in the quest condition signal and encapsulates information to display by how the
    /// player should be guide through the game.
    /// </Description>
    public class HeroContext : TransitionContext
    {
        /// <summary>
        /// Carried into the transition so the target screen can open this hero within the given
        /// collection.
        /// </summary>
        public long HeroId;                
        public IReadyOnlyList<long> HeroCollection;
        public HeroDetailsState HeroDetailsState;

        public HeroContext(long heroId, IReadyOnlyList<long> heroCollection)
        {
            this.HeroId = heroId;            
            this.HeroCollection = heroCollection;
            // The details view opens on Stats unless a state is given.
            this.HeroDetailsState = HeroDetailsState.Stats;
        }

        public HeroContext(long heroId, IReadyOnlyList<long> heroCollection, HeroDetailsState heroDetailsState)
            : this(heroId, heroCollection)
        {
            this.HeroDetailsState = heroDetailsState;
        }
    }
}
