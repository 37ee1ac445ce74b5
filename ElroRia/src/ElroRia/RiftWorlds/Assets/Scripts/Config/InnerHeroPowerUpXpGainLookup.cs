/*
 * Serializable int-to-int dictionary forming the inner level of HeroPowerUpXpGainLookup, built
 * through the base constructor.
 */
using System;
using Assets;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
  [Serializable]
  public class InnerHeroPowerUpXpGainLookup : SerializableDictionary<int, int>
  {
    public InnerHeroPowerUpXpGainLookup(Dictionary<int, int> dictionary) : base(dictionary) {}
  }
}
