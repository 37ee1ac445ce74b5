/*
 * Serves energy balancing values for each energy type. The first lookup copies the provider's
 * table into a cache keyed by the enum's byte value, and later lookups read only that cache. The
 * cost, regeneration rate and regeneration amount getters all go through GetEnergyConfiguration.
 * An unknown type therefore logs an error and gives zero values instead of throwing.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs;
using ElroRia.RiftWorlds.Communication;

using EnergyTypes = Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.EnergyTypes; 

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services {
    public class EnergyConfigurationService : BaseService {
        private Dictionary<byte, EnergyConfigurationVO> energyConfigurations;

        public EnergyConfigurationVO GetEnergyConfiguration(EnergyTypes type) {
            // The cache is filled only once, so changes the provider makes after the first call
            // are never seen here.
            if (this.energyConfigurations == null) {
                Dictionary<EnergyTypes, EnergyConfigurationVO> balancing = ExternalDependenciesRegistry.Get<IEnergyConfigurationProvider>().GetEnergyConfigurations();
                this.energyConfigurations = new Dictionary<byte, EnergyConfigurationVO>(balancing.Count);

                foreach (KeyValuePair<EnergyTypes, EnergyConfigurationVO> balance in balancing) {
                    // Keys are stored as the enum cast to byte, and lookups cast the same way, so
                    // both sides must use the same conversion.
                    this.energyConfigurations[(byte) balance.Key] = balance.Value;
                }
            }

            EnergyConfigurationVO configuration;

            if (!this.energyConfigurations.TryGetValue((byte) type, out configuration)) {
                Log.Error(LogCategory.Data, 1, string.Format("[EnergyConfigurationService] No balancing data for the energy type '{0}' found!", type));
                // A missing type gets a new, uncached VO that only sets Type. CostPerBattle,
                // RegenerationRate and RegenerationAmount then read as 0, and the error is logged
                // again on every call.
                configuration = new EnergyConfigurationVO {
                    Type = type
                };
            }
            return configuration;
        }

        public EnergyCostVO GetEnergyCostPerBattle(EnergyTypes type) {
            EnergyCostVO cost = new EnergyCostVO(this.GetEnergyConfiguration(type).CostPerBattle, type);
            return cost;
        }

        public float GetEnergyRegenerationRate(EnergyTypes type) {
            return this.GetEnergyConfiguration(type).RegenerationRate;
        }

        public int GetEnergyRegenerationAmount(EnergyTypes type) {
            return this.GetEnergyConfiguration(type).RegenerationAmount;
        }
    }
}
