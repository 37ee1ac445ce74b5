using ElroRia.RiftWorlds.Audio;
using ElroRia.RiftWorlds.Audio.Managers;
using UnityEngine.UI;

namespace ElroRia.RiftWorlds.UI
{
    /// <summary>
    /// The game's standard button: plays the button sound and can be switched off.
    /// </summary>
    public class BaseButton : AbstractButton
    {
        protected override void OnDefaultAction()
        {
            if (UIAudioManager.Instance != null)
            {
                UIAudioManager.Instance.PlaySound(UISounds.Button);
            }
        }

        public void SetEnabled(bool enabled)
        {
            this.enabled = enabled;
            Button button = GetComponent<Button>();
            if (button != null)
            {
                button.enabled = enabled;
            }
        }
    }
}
