using UnityEngine;

namespace React
{
    /// <summary>
    /// Lets behaviour trees zoom the camera onto a target and back.
    /// </summary>
    public class ReactCameraManager : MonoBehaviour
    {
        public float FieldOfView { get; private set; }
        public bool Focused { get; private set; }

        public void FocusTarget(float fov)
        {
            FieldOfView = fov;
            Focused = true;
        }

        public void RemoveFocusTarget()
        {
            Focused = false;
        }
    }
}
