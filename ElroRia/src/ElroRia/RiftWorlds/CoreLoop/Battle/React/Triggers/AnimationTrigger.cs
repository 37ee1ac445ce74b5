using UnityEngine;

namespace ElroRia.RiftWorlds.CoreLoop.Battle.React.Triggers
{
    /// <summary>
    /// Starts a hero's animations from its behaviour tree; DisableAllTriggers stops that.
    /// </summary>
    public class AnimationTrigger : MonoBehaviour
    {
        public bool DisableAllTriggers;
    }
}
