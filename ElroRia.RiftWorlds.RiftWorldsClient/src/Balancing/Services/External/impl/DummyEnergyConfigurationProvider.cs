/*
 * Supplies a fixed energy table for three energy types and builds a new dictionary on each call.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using Com.Elroria.Riftworlds.Protobuf.Data;

using EnergyTypes = Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.EnergyTypes; 

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl {
    public class DummyEnergyConfigurationProvider : ExternalService, IEnergyConfigurationProvider {
        public Dictionary<EnergyTypes, EnergyConfigurationVO> GetEnergyConfigurations() {
            // CostPerBattle is never set, so it stays 0 for all three entries, and
            // GetEnergyCostPerBattle in EnergyConfigurationService reports a cost of 0. PvE and
            // PvP share rate 900 with amount 1 but have limits 30 and 5. EternalEnergy has rate
            // 86400 and amount 25, which equals its limit of 25, so a single regeneration step
            // fills it from empty.
            return new Dictionary<EnergyTypes, EnergyConfigurationVO> {
                {
                    EnergyTypes.PvEEnergy, new EnergyConfigurationVO {
                        Type = EnergyTypes.PvEEnergy,
                        Limit = 30,
                        RegenerationAmount = 1,
                        RegenerationRate = 900f
                    }
                }, {
                    EnergyTypes.PvPEnergy, new EnergyConfigurationVO {
                        Type = EnergyTypes.PvPEnergy,
                        Limit = 5,
                        RegenerationAmount = 1,
                        RegenerationRate = 900f
                    }
                }, {
                    EnergyTypes.EternalEnergy, new EnergyConfigurationVO {
                        Type = EnergyTypes.EternalEnergy,
                        Limit = 25,
                        RegenerationAmount = 25,
                        RegenerationRate = 86400f
                    }
                }
            };
        }
    }
}
