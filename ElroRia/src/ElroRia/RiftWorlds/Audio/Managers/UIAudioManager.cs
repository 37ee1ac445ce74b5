using UnityEngine;

namespace ElroRia.RiftWorlds.Audio.Managers
{
    /// <summary>
    /// Plays the UI sounds; there is no audio output here, so the last sound played is kept.
    /// </summary>
    public class UIAudioManager : MonoBehaviour
    {
        public static UIAudioManager Instance { get; private set; }

        public UISounds LastSound { get; private set; }

        private void Awake()
        {
            Instance = this;
        }

        public void PlaySound(UISounds sound)
        {
            LastSound = sound;
        }
    }
}
