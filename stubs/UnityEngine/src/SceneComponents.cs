// Stand-in for the Unity engine's scene and rendering components (Camera, Canvas, CanvasGroup, Animator, renderers,
// colliders, NavMeshAgent, ParticleSystem) and assets (Material, Sprite, ScriptableObject) (not the engine): only what
// this project calls. Nothing is drawn; the components keep the values they are given.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private Rect viewport = new Rect(0f, 0f, 1f, 1f);

        /// <summary>
        /// The first enabled camera on an active object.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in EngineLoop.Objects())
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null && camera.isActiveAndEnabled)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Normalized viewport rectangle (0 to 1).
        /// </summary>
        public Rect rect
        {
            get { return viewport; }
            set { viewport = value; }
        }

        /// <summary>
        /// Projects like an orthographic camera with one world unit per pixel, looking at the screen centre.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(local.x + Screen.width * 0.5f, local.y + Screen.height * 0.5f, local.z);
        }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }

        public float scaleFactor { get; set; } = 1f;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;

        public bool interactable { get; set; } = true;
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
        }

        public void SetTrigger(int id)
        {
        }

        public void SetBool(string name, bool value)
        {
        }

        public void SetBool(int id, bool value)
        {
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        public Material material { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class NavMeshAgent : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
    }

    public class Material : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class ScriptableObject : Object
    {
    }
}
