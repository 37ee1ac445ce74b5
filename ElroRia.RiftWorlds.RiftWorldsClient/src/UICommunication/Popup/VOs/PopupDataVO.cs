using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Popup.VOs
{
    /// <summary>
    /// View Object specifically for PopupDialog use
    /// </summary>
    public class PopupDataVO
    {
        public string Title { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Callback stored for the popup; it may be left null.
        /// </summary>
        public Action Action { get; set; }
    }
}
