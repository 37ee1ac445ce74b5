/*
 * Loads all move speed configurations once, at construction, into a dictionary keyed by SpeedTier.
 * Lookups read only that dictionary. Unlike the energy service, a missing tier is treated as fatal
 * and throws.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;

using MoveSpeed = ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Helpers.MoveSpeeds; 

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services
{
    public class MoveSpeedConfigurationService : BaseService
    {
        private readonly Dictionary<MoveSpeed, MoveSpeedConfigurationVO> speedConfigs;

        public MoveSpeedConfigurationService() {
            this.speedConfigs = new Dictionary<MoveSpeed, MoveSpeedConfigurationVO>();

            MoveSpeedConfigurationVO[] moveSpeedBalancing = ExternalDependenciesRegistry.Get<IMoveSpeedConfigurationProvider>().LoadMoveSpeedConfigurations();

            for( int i = 0; i < moveSpeedBalancing.Length; i++ ) {
                // Dictionary.Add throws ArgumentException if two configurations share a SpeedTier,
                // so the provider's array must have unique tiers or the service cannot be
                // constructed.
                this.speedConfigs.Add(
                    moveSpeedBalancing[i].SpeedTier,
                    moveSpeedBalancing[i]
                );
            }
        }

        public MoveSpeedConfigurationVO GetMoveSpeedConfiguration(MoveSpeed speed) {
            MoveSpeedConfigurationVO speedConfiguration;

            if (this.speedConfigs.TryGetValue(speed, out speedConfiguration)) {
                return speedConfiguration;
            }
            // An unknown tier throws a plain Exception with no logging or fallback value, so
            // callers must either pass only tiers present in the balancing data or catch the
            // exception.
            throw new Exception(string.Format("[MoveSpeedConfigurationService] No balancing data for the speed tier '{0}' found!", speed.ToString()));
        }
    }
}
