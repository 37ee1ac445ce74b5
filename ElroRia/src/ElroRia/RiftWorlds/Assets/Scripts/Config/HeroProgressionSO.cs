using ElroRia.RiftWorlds.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    /// <summary>
    /// Hero progression tables, keyed by star value first: the attribute modifier and the XP
    /// needed per level, the XP a food hero gives per its level, the power-up price per food
    /// hero's star value, and the price of each evolution.
    /// </summary>
    public class HeroProgressionSO : ScriptableObject
    {
        public EvolutionCostsVO[] EvolutionCosts;
        public HeroAttributeProgressionLookup AttributeProgression;
        public HeroRequiredXpProgressionLookUp RequiredXpProgression;
        public HeroPowerUpXpGainLookup PowerUpXpGain;
        public HeroPowerUpCostsLookup PowerUpCosts;
    }
}
