using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Stadium.Scripts
{
    /// <summary>
    /// The battle field of the running battle; its heroes face the way the field is turned.
    /// </summary>
    public class BattleFieldScene : MonoBehaviour
    {
        public static BattleFieldScene Current { get; private set; }

        private void Awake()
        {
            Current = this;
        }

        public Quaternion GetCurrentLocationRotation()
        {
            return transform.rotation;
        }
    }
}
