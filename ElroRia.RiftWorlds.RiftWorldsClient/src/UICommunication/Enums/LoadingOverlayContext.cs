namespace ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.Enums
{
	/// <summary>
	/// A context class for setup information for the UI  
	/// </summary>
	public class LoadingOverlayContext
	{
		/// <summary>
		/// Only code in the same assembly can change the state; everyone else starts from the
		/// Simple state set below.
		/// </summary>
		public LoadingOverlayStates LoadingOverlayState { get; internal set; }
		
		public LoadingOverlayContext()
		{
			LoadingOverlayState = LoadingOverlayStates.Simple;
		}
	}
}
