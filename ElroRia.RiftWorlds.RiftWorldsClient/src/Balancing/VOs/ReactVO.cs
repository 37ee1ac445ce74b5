/*
 * Pairs a react asset path with its skill balancing objects, keyed by exact Type. Lookups match
 * only the Type used as key, so asking for a base or interface type finds nothing unless it was
 * stored under that key, and a miss throws.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Config;
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs
{
    public class ReactVO
    {
        public readonly string AssetPath;

        private readonly Dictionary<Type, ISkillBalancing> balancingLookup;

        public ReactVO(string assetPath, Dictionary<Type, ISkillBalancing> balancing)
        {
            balancingLookup = balancing;
            AssetPath = assetPath;
        }

        /// <summary>
        /// Pushes the same level to every stored balancing; with an empty map it does nothing.
        /// </summary>
        public void SetSkillLevel(int level)
        {
            foreach (ISkillBalancing value in balancingLookup.Values)
            {
                value.SetLevel(level);
            }
        }

        public ISkillBalancing GetBalancing(Type balancingType)
        {
            if (balancingLookup.TryGetValue(balancingType, out ISkillBalancing value))
            {
                return value;
            }
            throw new Exception($"[ReactConfiguration] The react balancing has no balancing of type {balancingType.Name}");
        }

        public TBalancingType GetBalancing<TBalancingType>() where TBalancingType : ISkillBalancing
        {
            // The cast succeeds because the entry was found under exactly this type's key.
            return (TBalancingType)GetBalancing(typeof(TBalancingType));
        }
    }
}
