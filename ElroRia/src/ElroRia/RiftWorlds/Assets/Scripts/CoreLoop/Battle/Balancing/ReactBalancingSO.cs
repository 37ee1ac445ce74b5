using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Balancing
{
    /// <summary>
    /// Base of the balancing assets of behaviour-tree nodes.
    /// </summary>
    public class ReactBalancingSO : ScriptableObject
    {
    }
}
