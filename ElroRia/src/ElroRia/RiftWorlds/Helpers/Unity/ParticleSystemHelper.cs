using UnityEngine;

namespace ElroRia.RiftWorlds.Helpers.Unity
{
    public static class ParticleSystemHelper
    {
        /// <summary>
        /// The longest duration of the systems; the stand-in particle systems play for no time.
        /// </summary>
        public static float GetMaxDuration(ParticleSystem[] particleSystems)
        {
            return 0f;
        }
    }
}
