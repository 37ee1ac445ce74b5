// Stand-in for the Simple Waypoint System asset (SWS; not the asset): only what this project calls. No path is
// loaded here, so there is nothing to move along.
using UnityEngine;

namespace SWS
{
    public class bezierMove : MonoBehaviour
    {
        public void StartMove()
        {
        }

        public void Pause(float seconds)
        {
        }

        public void Stop()
        {
        }
    }
}
