/*
 * Turns this object every frame so that its forward and up axes match the camera's, which keeps
 * flat art facing the view.
 */
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets
{
    public class LookToCameraBillboard : MonoBehaviour
    {
        [SerializeField]
        public Camera Cam;

        private void Awake()
        {
        }

        private void Start()
        {
            // If no camera is set in the inspector, the main camera is used instead.
            if (Cam == null)
                Cam = Camera.main;

            UpdateBillboard();
        }
        
        private void Update()
        {
            UpdateBillboard();
        }

        private void UpdateBillboard()
        {
            transform.LookAt(transform.position + Cam.transform.rotation * Vector3.forward,
                Cam.transform.rotation * Vector3.up);
        }
    }
}
