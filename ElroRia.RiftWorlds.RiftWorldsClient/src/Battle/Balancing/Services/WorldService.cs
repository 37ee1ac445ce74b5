/*
 * Resolves world entities by world type or by numeric id. The type-keyed dictionary is built
 * lazily on the first lookup from the registered world configuration provider, wrapping each
 * configuration in a WorldEntity. Both lookups share that dictionary and return an
 * InvalidWorldEntity placeholder instead of null when nothing matches.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Entities.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services.External.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Balancing.Services
{
    public class WorldService : BaseService
    {
        /// <summary>
        /// Null until Initialize runs; afterwards it holds one entity per distinct world type.
        /// </summary>
        private IDictionary<Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds, IWorldEntity> worldEntities;
        
        public IWorldEntity GetWorld(Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds worldType)
        {
            Initialize();

            if (!worldEntities.TryGetValue(worldType, out var worldEntity))
            {
                // A miss yields a placeholder that carries the requested type and logs a warning.
                worldEntity = new InvalidWorldEntity{ WorldType = worldType };
                Log.Warning(LogCategory.PlayerData, 1, string.Format("[WorldService] World '{0}' could not be found!", worldType));
            }
            
            return worldEntity;
        }

	    public IWorldEntity GetWorldById(int worldId)
	    {
		    Initialize();

		    // Linear scan over all worlds in which the first entity with a matching Id wins; a
		    // miss returns a placeholder with that Id and, unlike GetWorld, logs nothing.
		    IWorldEntity result = new InvalidWorldEntity() {Id = worldId};
		    foreach (var world in worldEntities.Values)
		    {
			    if (world.Id == worldId)
			    {
				    result = world;
				    break;
			    }
		    }

		    return result;
		}

		private void Initialize()
		{
			if (worldEntities == null)
			{
				var worldConfigurations = ExternalDependenciesRegistry.Get<IWorldConfigurationProvider>().GetWorlds();

				worldEntities = new Dictionary<Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.Worlds, IWorldEntity>(worldConfigurations.Count);
				for (var index = 0; index < worldConfigurations.Count; index++)
				{
					var worldConfigurationVo = worldConfigurations[index];
					// Indexer assignment rather than Add, so a repeated world type replaces the
					// earlier entry instead of throwing.
					worldEntities[worldConfigurationVo.WorldType] = new WorldEntity(worldConfigurationVo);
				}
			}
		}
    }
}
