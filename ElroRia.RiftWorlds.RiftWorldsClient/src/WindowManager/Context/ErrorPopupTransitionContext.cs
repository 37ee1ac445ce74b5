using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context
{
	/// <summary>
	/// General error transition context. Used by all popup controller that show general informations.
	/// </summary>
	public class ErrorPopupTransitionContext : TransitionContext
	{
		/// <summary>
		/// The message is shown as given; null is stored without a check.
		/// </summary>
		public string CustomErrorMessage { get; private set; }
		public bool ShowQuitButton { get; private set; }

		/// <summary>
		/// Private, so any caller has to give a message and the quit-button choice.
		/// </summary>
		private ErrorPopupTransitionContext() { }

		public ErrorPopupTransitionContext(string customErrorMessage, bool showQuitButton)
		{
			CustomErrorMessage = customErrorMessage;
			ShowQuitButton = showQuitButton;
		}
	}
}
