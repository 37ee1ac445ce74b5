using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Components
{
    /// <summary>
    /// Base of the components that act on a battle target; they advance once a frame (DeltaUpdate)
    /// until they destroy themselves.
    /// </summary>
    public class BaseBattleComponent : MonoBehaviour
    {
        public ITarget Target { get; set; }

        private void Update()
        {
            DeltaUpdate(Time.deltaTime);
        }

        public virtual void Reset()
        {
        }

        protected virtual void DeltaUpdate(float deltaTime)
        {
        }

        protected void DestroySelf()
        {
            Destroy(this);
        }
    }
}
