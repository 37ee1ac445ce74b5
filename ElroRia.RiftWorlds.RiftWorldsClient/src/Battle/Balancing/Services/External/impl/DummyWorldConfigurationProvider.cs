/*
 * Builds one world configuration for each value of the Worlds enum, carrying only the world type,
 * so the world lookup has an entry for every defined world without any other configuration data.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.impl
{
    public class DummyWorldConfigurationProvider : ExternalService, IWorldConfigurationProvider
    {
        /// <summary>
        /// Implemented explicitly, so it is reachable only through IWorldConfigurationProvider.
        /// Enum.GetValues returns values in ascending order of their underlying numbers, so an enum
        /// with three members yields three VOs in that order.
        /// </summary>
        IReadyOnlyList<WorldConfigurationVO> IWorldConfigurationProvider.GetWorlds()
        {
            var worlds = (Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds[])Enum.GetValues(typeof(Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds));
            var worldConfigurations = new WorldConfigurationVO[worlds.Length];

            for (var index = 0; index < worlds.Length; index++)
            {
                var worldType = worlds[index];
                worldConfigurations[index] = new WorldConfigurationVO
                {
                    WorldType = worldType
                };
            }

            return worldConfigurations.AsReadOnly();
        }
    }
}
