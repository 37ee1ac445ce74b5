using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Tools.React.Scripts
{
    /// <summary>
    /// Links a hero model to its battle entity, for the hero's behaviour tree.
    /// </summary>
    public class HeroReactEntity : MonoBehaviour
    {
        public HeroAdapter Hero { get; private set; }

        public void Init(HeroAdapter hero)
        {
            Hero = hero;
        }
    }
}
