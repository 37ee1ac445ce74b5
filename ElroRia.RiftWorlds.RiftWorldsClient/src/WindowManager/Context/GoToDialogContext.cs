using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context
{
    /// <summary>
    /// context needed by the TransitionController to go to a dialog
    /// </summary>
	public class GoToDialogContext : TransitionContext
	{
		public DialogNames DialogName { get; private set; }
		public TransitionContext TransitionContext { get; private set; }

		/// <summary>
		/// Wraps a second context that is handed on to the target dialog after navigation.
		/// </summary>
		public GoToDialogContext(DialogNames dialog, TransitionContext context)
            : base()
		{
			DialogName = dialog;
			// May be null; it is stored without a check.
			TransitionContext = context;
		}

	}
}
