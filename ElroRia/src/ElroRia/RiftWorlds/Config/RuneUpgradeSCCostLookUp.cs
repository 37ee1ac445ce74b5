/*
 * Builds a two-level serializable lookup of rune upgrade SC costs from a nested int-to-int
 * dictionary, wrapping each inner map in an InnerRuneUpgradeSCCostLookUp.
 */
using System;
using Assets;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Config
{
    [Serializable]
    public class RuneUpgradeSCCostLookUp : SerializableDictionary<int, InnerRuneUpgradeSCCostLookUp>
    {
        public RuneUpgradeSCCostLookUp(Dictionary<int, Dictionary<int, Int32>> dictionary)
        {
            foreach (KeyValuePair<int, Dictionary<int, Int32>> entry in dictionary)
            {
                Add(entry.Key, new InnerRuneUpgradeSCCostLookUp(entry.Value));
            }
        }
    }
}
