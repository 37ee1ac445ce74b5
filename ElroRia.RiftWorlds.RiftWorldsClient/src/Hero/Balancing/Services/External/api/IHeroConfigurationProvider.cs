/*
 * Returns hero configurations in a Dictionary keyed by int, the same type as
 * IBalanceEntity.ConfigurationId.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services.External.api
{
    public interface IHeroConfigurationProvider
    {
        #region '=== PUBLIC METHODS ==='

        Dictionary<int, HeroConfigurationVO> GetHeroConfigurations();

        #endregion
    }
}
