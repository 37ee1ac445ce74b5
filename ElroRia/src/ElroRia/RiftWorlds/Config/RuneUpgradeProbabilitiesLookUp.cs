/*
 * Builds a two-level serializable lookup of rune upgrade probabilities from a nested int-to-float
 * dictionary, wrapping each inner map in an InnerRuneUpgradeProbabilitiesLookUp under its outer
 * key.
 */
using System;
using Assets;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Config
{
    [Serializable]
    public class RuneUpgradeProbabilitiesLookUp : SerializableDictionary<int, InnerRuneUpgradeProbabilitiesLookUp>
    {
        public RuneUpgradeProbabilitiesLookUp(Dictionary<int, Dictionary<int, float>> dictionary)
        {
            foreach (KeyValuePair<int, Dictionary<int, Single>> entry in dictionary)
            {
                Add(entry.Key, new InnerRuneUpgradeProbabilitiesLookUp(entry.Value));
            }
        }
    }
}
