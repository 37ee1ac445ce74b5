using UnityEngine;

namespace ElroRia.RiftWorlds.UI
{
    /// <summary>
    /// A text label; nothing is drawn here, the label keeps its text.
    /// </summary>
    public class BaseLabel : MonoBehaviour
    {
        public string Text { get; private set; }

        public void SetLabel(string text)
        {
            Text = text;
        }

        public void SetLabel(string format, params object[] args)
        {
            Text = string.Format(format, args);
        }

        public void SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }
    }
}
