using UnityEngine;

namespace ElroRia.RiftWorlds.UI
{
    /// <summary>
    /// A button with a selected state, shown by its "Selected" child.
    /// </summary>
    public class CheckButton : BaseButton
    {
        public void SetSelected(bool selected)
        {
            Transform selectedImage = transform.Find("Selected");
            if (selectedImage != null)
            {
                selectedImage.gameObject.SetActive(selected);
            }
        }
    }
}
