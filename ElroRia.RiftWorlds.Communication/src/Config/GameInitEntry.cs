namespace ElroRia.RiftWorlds.Communication.Config
{
	using Commands;

	/// <summary>
	/// A command bound to the start-up signal, so it runs when the application starts.
	/// </summary>
	public abstract class GameInitEntry : Command
	{
	}
}
