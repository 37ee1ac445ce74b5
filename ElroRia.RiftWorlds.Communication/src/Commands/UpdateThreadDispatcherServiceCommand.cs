namespace ElroRia.RiftWorlds.Communication.Commands
{
	using Services;

	/// <summary>
	/// Bound to the per-frame update: runs the actions other threads queued for the main thread.
	/// </summary>
	public class UpdateThreadDispatcherServiceCommand : Command
	{
		public override void Execute()
		{
			ThreadDispatcherService dispatcher = ServiceRegistry.Get<ThreadDispatcherService>();
			if (dispatcher != null)
			{
				dispatcher.Update();
			}
		}
	}
}
