/*
 * Serializable presentation data for a hero: healthbar position, prefab path, bounds size and
 * offset, and a scaling factor.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs
{
    [Serializable]
    public class HeroExternalsConfigurationVO
    {
        public RVector3 PositionHealthbar;

        [AssetPath(AssetTypes.Prefab, true)] 
        public string PathPrefab;

        public RVector3 BoundsSize;
        public RVector3 BoundsOffset;
        /// <summary>
        /// Defaults to 1 when not set, while the other fields keep their type defaults.
        /// </summary>
        public float DropPhaseScalingFactor = 1f;
    }

}
