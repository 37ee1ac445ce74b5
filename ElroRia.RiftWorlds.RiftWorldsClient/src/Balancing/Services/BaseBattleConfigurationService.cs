using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Shop.VOs;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Pve;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
    /// <summary>
    /// Lazily builds lookup tables of worlds, zones, battles and waves from the provider of type
    /// TConfigurationProviderType.
    /// </summary>
    public abstract class BaseBattleConfigurationService<TConfigurationProviderType> : BaseService, IBattleConfigurationProvider
        where TConfigurationProviderType : class, IBaseBattleConfigurationProvider
    {
        /// <summary>
        /// Holds all world variables by their ID.
        /// </summary>
        protected Dictionary<Worlds, WorldConfigurationVO> worldConfigurations;

        /// <summary>
        /// Holds all Zones by their ID.
        /// </summary>
        protected Dictionary<int, ZoneConfigurationVO> zoneConfigurations;

        /// <summary>
        /// Holds all battle configurations by their ID.
        /// </summary>
        protected Dictionary<int, BattleConfigurationVO> battleConfigurations;

        /// <summary>
        /// Holds all wave configurations by their ID.
        /// </summary>
        protected Dictionary<int, WaveConfigurationVO> waveConfigurations;

        /// <summary>
        /// True if this instance of the <see cref="BaseBattleConfigurationService{TConfigurationProviderType}"/> has been initialized.
        /// </summary>
        private bool isInitialized;

        #region Constructor And Initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.BaseBattleConfigurationService`1"/> class.
        /// </summary>
        public BaseBattleConfigurationService()
        {
            isInitialized = false;
        }

        /// <summary>
        /// Gets the configuration of the current world.
        /// </summary>
        /// <value>The current world configuration.</value>
        public WorldConfigurationVO GetWorldConfiguration (Worlds world)
        {
            // make sure the service was properly initialized
            Initialize();

            WorldConfigurationVO worldConfiguration = null;
            // Logs an error and returns null when the world is unknown.
            if (!worldConfigurations.TryGetValue(world, out worldConfiguration))
            {
                Log.Error(LogCategory.ServiceLayer, 1,
                    string.Format("[{0}] No battle configuration found for type '{1}'!",
                                  GetType().Name, world));
            }

            return worldConfiguration;
        }

        /// <summary>
        /// Gets all configured zone ids.
        /// </summary>
        /// <returns>The all zones ids.</returns>
        public List<int> GetAllZonesIds()
        {
            // make sure the service was properly initialized
            Initialize();

            List<int> zoneIds = new List<int>();
            // Ids come in dictionary order, which is not guaranteed to match configuration order.
            foreach (KeyValuePair<Worlds, WorldConfigurationVO> pair in worldConfigurations)
            {
                for (int i = 0; i < pair.Value.Zones.Length; i++)
                {
                    zoneIds.Add(pair.Value.Zones[i].Id);
                }
            }

            return zoneIds;
        }

        /// <summary>
        /// Gets the zone configuration of the given world and difficulty.
        /// </summary>
        /// <returns>The zone configuration or <code>null</code> if none matches.</returns>
        /// <param name="world">World.</param>
        /// <param name="difficulty">Difficulty.</param>
        public ZoneConfigurationVO GetZoneConfiguration(Worlds world, PvEDifficulties difficulty)
        {
            // make sure the service was properly initialized
            Initialize();

            WorldConfigurationVO worldConfiguration = GetWorldConfiguration(world);
            if (worldConfiguration != null)
            {
                for (int i = 0; i < worldConfiguration.Zones.Length; i++)
                {
                    ZoneConfigurationVO zoneConfiguration = worldConfiguration.Zones[i];
                    // When several zones share a difficulty, the first match in the Zones array
                    // wins.
                    if (zoneConfiguration.Difficulty == difficulty)
                    {
                        return zoneConfiguration;
                    }
                }
            }

            // zone not exists
            Log.Error(LogCategory.ServiceLayer, 1,
                          string.Format("[{0}] No zone configuration found for world '{1}' and difficulty '{2}'!",
                                        GetType().Name, world, difficulty));
            return null;
        }

        /// <summary>
        /// Gets a zone configuration by id.
        /// </summary>
        /// <returns>The zone configuration or <code>null</code>if the id is invalid.</returns>
        /// <param name="zoneId">Zone identifier.</param>
        public ZoneConfigurationVO GetZoneConfiguration(int zoneId)
        {
            // make sure the service was properly initialized
            Initialize();

            ZoneConfigurationVO zoneConfiguration = null;
            // Logs an error and returns null when the id is unknown.
            if (!zoneConfigurations.TryGetValue(zoneId, out zoneConfiguration))
            {
                Log.Error(LogCategory.ServiceLayer, 1,
                          string.Format("[{0}] No zone configuration found for id '{1}'!",
                                        GetType().Name, zoneId));
            }
            return zoneConfiguration;
        }

        /// <summary>
        /// Gets the battles of the given zone.
        /// </summary>
        /// <returns>The battles by zone.</returns>
        /// <param name="zoneId">The zone id.</param>
        public BattleConfigurationVO[] GetBattlesOfZone(int zoneId)
        {
            // make sure the service was properly initialized
            Initialize();

            // An unknown id logs twice, once here and once in GetZoneConfiguration.
            ZoneConfigurationVO zoneConfiguration = GetZoneConfiguration(zoneId);
            if (zoneConfiguration != null)
            {
                return zoneConfiguration.Battles;
            }

            Log.Error(LogCategory.ServiceLayer, 1,
                      string.Format("[{0}] Battles could not be found because the zone '{1}' is invalid!",
                                    GetType().Name, zoneId));

            return null;
        }

        /// <summary>
        /// Tries to get a battle config and returns true if the request was successful.
        /// </summary>
        /// <returns>The successful.</returns>
        /// <param name="battleId">Battle identifier.</param>
        /// <param name="battleConfiguration">Battle configuration.</param>
        public bool TryGetBattleById(int battleId, out BattleConfigurationVO battleConfiguration)
        {
            // make sure the service was properly initialized
            Initialize();

            // Unlike GetBattleById, a missing id is reported only through the return value, with
            // nothing logged.
            return battleConfigurations.TryGetValue(battleId, out battleConfiguration);
        }

        /// <summary>
        /// Gets a battle configuration by id.
        /// </summary>
        /// <returns>The battle configuration or <code>null</code> if the id is invalid.</returns>
        /// <param name="battleId">Battle identifier.</param>
        public BattleConfigurationVO GetBattleById(int battleId)
        {
            // Relies on TryGetBattleById for initialization.
            BattleConfigurationVO battleConfiguration = null;
            if (!TryGetBattleById(battleId, out battleConfiguration))
            {
                Log.Error(LogCategory.ServiceLayer, 1,
                          string.Format("[{0}] No battle configuration found for id '{1}'!",
                                        GetType().Name, battleId));
            }
            return battleConfiguration;
        }

        /// <summary>
        /// Gets the previous battle by battle identifier.
        /// </summary>
        /// <returns>The previous battle by identifier.</returns>
        /// <param name="battleId">Battle identifier.</param>
        public BattleConfigurationVO GetPreviousBattleById(int battleId)
        {
            // make sure the service was properly initialized
            Initialize();

            // Finds the battle whose first unlockable battle is this one; if several qualify, the
            // first in dictionary order wins.
            foreach (BattleConfigurationVO otherBattleConfiguration in battleConfigurations.Values)
            {
                // the other battle is the previous one if its first unlockable battle is this battle
                if (otherBattleConfiguration.UnlockableBattles.Length > 0
                    && otherBattleConfiguration.UnlockableBattles[0] == battleId)
                {
                    // found previous battle
                    if (otherBattleConfiguration.World == Worlds.Invalid)
                    {
                        // return null for battles without a world which are tutorial battles
                        return null;
                    }
                    else
                    {
                        return otherBattleConfiguration;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets a wave config by Id.
        /// </summary>
        /// <param name="waveId">Wave identifier.</param>
        public WaveConfigurationVO GetWaveById(int waveId)
        {
            // make sure the service was properly initialized
            Initialize();

            WaveConfigurationVO waveConfiguration = null;
            if (!waveConfigurations.TryGetValue(waveId, out waveConfiguration))
            {
                Log.Error(LogCategory.ServiceLayer, 1,
                          string.Format("[{0}] No wave configuration found for id '{1}'!",
                                        GetType().Name, waveId));
            }
            return waveConfiguration;
        }

        /// <summary>
        /// Determines whether the given battle is assigned to the given zone.
        /// </summary>
        /// <returns><c>true</c> if the given battle is assigned to the zone, <c>false</c> otherwis.</returns>
        /// <param name="battleConfig">Battle in zone.</param>
        /// <param name="zoneConfiguration">Zone configuration.</param>
        public bool IsBattleInZone(BattleConfigurationVO battleConfig, ZoneConfigurationVO zoneConfiguration)
        {
            // Compares references, not ids, so a copy with the same id does not count as being in
            // the zone.
            bool retval = false;
            for (int i = 0; i < zoneConfiguration.Battles.Length; i++)
            {
                BattleConfigurationVO battle = zoneConfiguration.Battles[i];
                if ((object)battle == (object)battleConfig)
                {
                    retval = true;
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Gets the cost of the given battle.
        /// </summary>
        /// <returns>The cost VO.</returns>
        /// <param name="battleConfiguration">The battle configuration.</param>
        public CostVO GetBattleCost(BattleConfigurationVO battleConfiguration)
        {
            // make sure the service was properly initialized
            Initialize();

            EnergyVO energyVO = new EnergyVO();
            energyVO.Amount = battleConfiguration.Energy;

            return new CostVO()
            {
                Energy = energyVO,
            };
        }

        /// <summary>
        /// Initializes all VOs
        /// </summary>
        protected void Initialize()
        {
            // The flag is set before loading, so if a duplicate key makes Add throw, later calls
            // find half-filled tables and never try again.
            if (isInitialized)
            {
                return;
            }
            else
            {
                isInitialized = true;
            }
            worldConfigurations = new Dictionary<Worlds, WorldConfigurationVO>();
            zoneConfigurations = new Dictionary<int, ZoneConfigurationVO>();
            battleConfigurations = new Dictionary<int, BattleConfigurationVO>();
            waveConfigurations = new Dictionary<int, WaveConfigurationVO>();

            // get provider
            var provider = GetProvider();
            // setup worlds and pve game configs
            {
                IEnumerable<WorldConfigurationVO> debugWorldConfig = provider.LoadWorldConfigurations();
                foreach (WorldConfigurationVO worldConfig in debugWorldConfig)
                {
                    // Duplicate world types, zone ids, battle ids or wave ids across the provider
                    // data throw on Add.
                    worldConfigurations.Add(worldConfig.WorldType, worldConfig);
                    for (int j = 0; j < worldConfig.Zones.Length; j++)
                    {
                        ZoneConfigurationVO zoneConfig = worldConfig.Zones[j];
                        zoneConfigurations.Add(zoneConfig.Id, zoneConfig);

                        for (int k = 0; k < zoneConfig.Battles.Length; k++)
                        {
                            battleConfigurations.Add(zoneConfig.Battles[k].Id, zoneConfig.Battles[k]);
                        }
                    }
                }
            }

            // setup waves
            {
                // Fetches the same provider a second time from the registry.
                var provider2 = GetProvider();
                IEnumerable<WaveConfigurationVO> debugWaveConfig = provider2.LoadWaveConfigurations();
                foreach (WaveConfigurationVO waveConfig in debugWaveConfig)
                {
                    waveConfigurations.Add(waveConfig.Id, waveConfig);
                }
            }
        }
        #endregion

        /// <summary>
        /// Finds the correct implementation of the configuration provider for balancing settings.
        /// </summary>
        /// <returns>The configuration provider implementation.</returns>
        private TConfigurationProviderType GetProvider ()
        {
            return ExternalDependenciesRegistry.Get<TConfigurationProviderType>();
        }
    }
}
