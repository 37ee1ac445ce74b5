/*
 * Moves its object in a straight line toward TargetPosition plus an offset (one unit up unless
 * overridden) at Speed units per second. On arrival it snaps onto the point, clears isMoving and
 * calls OnTargetReached, which by default destroys the object.
 */
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Components
{
    /// <summary>
    /// Flies its object, once fired, at Speed to the target point (TargetPosition plus the
    /// projectile offset); OnTargetReached ends the flight and the component.
    /// </summary>
    public class ProjectileComponent : BaseBattleComponent
    {
        public float Speed = 10f;
        public Vector3 TargetPosition;

        protected bool isMoving;

        protected void Fire()
        {
            isMoving = true;
        }

        protected override void DeltaUpdate(float deltaTime)
        {
            Vector3 target = TargetPosition + GetProjectileOffset();
            Vector3 way = target - transform.position;
            float distance = Vector3.Distance(target, transform.position);
            float step = Speed * deltaTime;
            // Snapping when this frame's step covers the rest prevents overshoot and a
            // zero-distance division; e.g. Speed 10 and deltaTime 0.1 give step 1, so at distance
            // 0.8 it lands on target.
            if (distance <= step)
            {
                transform.position = target;
                isMoving = false;
                OnTargetReached();
            }
            else
            {
                // Scaling way by step/distance gives a move exactly step long.
                transform.position = transform.position + way * (step / distance);
            }
        }

        protected virtual void OnTargetReached()
        {
            DestroySelf();
        }

        protected virtual Vector3 GetProjectileOffset()
        {
            return Vector3.up;
        }
    }
}
