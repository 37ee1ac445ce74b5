using System.Collections.Generic;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Config
{
    /// <summary>
    /// The languages the game ships, by language key (e.g. "en_US") with their display names.
    /// </summary>
    public class LanguagesSO : ScriptableObject
    {
        public Dictionary<string, string> Languages;
    }
}
