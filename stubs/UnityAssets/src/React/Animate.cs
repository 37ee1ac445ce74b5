// Stand-in for the React asset's Animate component (React.Animation; not the asset): only what this project calls.
using UnityEngine;

namespace React.Animation
{
    public class Animate : MonoBehaviour
    {
        /// <summary>
        /// Nothing is animated here, so there is nothing to stop.
        /// </summary>
        public void StopAllAnimations()
        {
        }
    }
}
