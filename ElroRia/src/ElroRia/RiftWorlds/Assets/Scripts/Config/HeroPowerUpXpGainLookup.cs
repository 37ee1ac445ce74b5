/*
 * Builds a two-level serializable lookup of hero power-up XP gains from a nested dictionary,
 * wrapping each inner int-to-int map in an InnerHeroPowerUpXpGainLookup.
 */
using System;
using Assets;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
  [Serializable]
  public class HeroPowerUpXpGainLookup : SerializableDictionary<int, InnerHeroPowerUpXpGainLookup>
  {
    public HeroPowerUpXpGainLookup(Dictionary<int, Dictionary<int, Int32>> dictionary)
    {
      foreach (KeyValuePair<int,Dictionary<int,int>> entry in dictionary)
      {
        Add(entry.Key, new InnerHeroPowerUpXpGainLookup(entry.Value));
      }
    }
  }
}
