/*
 * Transition context for popup dialogs that adds a close-button flag. The button is shown by
 * default unless a subclass or caller passes false.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context
{
    using UICommunication.WindowManager;

    public class PopupDialogTransitionContext : TransitionContext
    {
        public bool ShowCloseButton { get; set; }

        public PopupDialogTransitionContext() : this(true)
        {
        }

        /// <summary>
        /// Passes false to TransitionContext's constructor, whatever the button flag is.
        /// </summary>
        public PopupDialogTransitionContext(bool showCloseButton) : base(false)
        {
            ShowCloseButton = showCloseButton;
        }
    }
}
