using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Context
{
	/// <summary>
	/// Context to go to the game page and directly opening the gacha page
	/// </summary>
	public class GachaContext : TransitionContext
	{
		/// <summary>
		/// Holds the gacha config id passed to the constructor.
		/// </summary>
		public int SelectedGachaTicket { get; private set; }

		/// <summary>
		/// The id is stored as given, with no check.
		/// </summary>
		public GachaContext(int gachaConfigId)
		{
			SelectedGachaTicket = gachaConfigId;
		}
	}
}
