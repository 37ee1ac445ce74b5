using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.ResultScreen
{
    /// <summary>
    /// A star of the result screen; FullImage shows while it is active.
    /// </summary>
    public class ResultScreenStar : MonoBehaviour
    {
        public GameObject FullImage;

        public void SetActive(bool active)
        {
            if (FullImage != null)
            {
                FullImage.SetActive(active);
            }
        }
    }
}
