/*
 * Builds a two-level serializable lookup of hero power-up costs from a nested dictionary, wrapping
 * each inner int-to-int map in an InnerHeroPowerUpCostsLookup.
 */
using System;
using Assets;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
  [Serializable]
  public class HeroPowerUpCostsLookup : SerializableDictionary<int, InnerHeroPowerUpCostsLookup>
  {
    public HeroPowerUpCostsLookup(Dictionary<int, Dictionary<int, Int32>> dictionary)
    {
      foreach(KeyValuePair<int,Dictionary<int,int>> entry in dictionary)
      {
        Add(entry.Key, new InnerHeroPowerUpCostsLookup(entry.Value));
      }
    }
  }
}
