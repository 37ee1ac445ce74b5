using ElroRia.RiftWorlds.Communication.Entity;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager;
using UnityEngine;

namespace ElroRia.RiftWorlds.MetaLoop.WM
{
    /// <summary>
    /// The one window manager of the running game: knows the current scene and keeps the window
    /// stack.
    /// </summary>
    public class GameWindowManager : MonoBehaviour
    {
        public static GameWindowManager Instance { get; private set; }

        private readonly WindowStackManager windowStack = new WindowStackManager();
        private IRegistryEntity currentScene;

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        /// <summary>
        /// The id of the window on top of the stack (the default state while the stack is empty).
        /// </summary>
        public SceneStates GetCurrentSceneState()
        {
            WindowDescriptor descriptor = windowStack.GetCurrentDescriptor();
            return descriptor != null ? descriptor.Id : default(SceneStates);
        }

        public void SetCurrentScene(IRegistryEntity sceneDialog)
        {
            currentScene = sceneDialog;
        }
    }
}
