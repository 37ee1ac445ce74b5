/*
 * Holds a React asset path and a lookup of skill balancing objects keyed by their type.
 * SetSkillLevel pushes one level into every stored balancing. GetBalancing fetches a balancing by
 * type and throws when none is stored.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs
{
    public class ReactVO
    {
        public readonly string AssetPath;
        /// <summary>
        /// The dictionary passed to the constructor is stored by reference, so later changes to it
        /// show up here.
        /// </summary>
        private readonly Dictionary<Type, ISkillBalancing> balancingLookup;

        public ReactVO(string assetPath, Dictionary<Type, ISkillBalancing> balancing)
        {
            balancingLookup = balancing;
            AssetPath = assetPath;
        }

        public void SetSkillLevel(int level)
        {
            foreach (var balancing in balancingLookup.Values)
            {
                balancing.SetLevel(level);
            }
        }

        public ISkillBalancing GetBalancing(Type balancingType)
        {
            ISkillBalancing balancingResult;
            if (balancingLookup.TryGetValue(balancingType, out balancingResult))
            {
                return balancingResult;
            }

            throw new Exception(string.Format("[ReactConfiguration] The react balancing has no balancing of type {0}", balancingType.Name));
        }

        public TBalancingType GetBalancing<TBalancingType>() where TBalancingType : ISkillBalancing
        {
            // A missing key throws inside the non-generic overload. A stored value that is not
            // TBalancingType fails at this cast.
            return (TBalancingType) GetBalancing(typeof(TBalancingType));
        }
    }
}
