namespace ElroRia.RiftWorlds.Communication.Config
{
	/// <summary>
	/// One module's set-up. The context runs the hooks entry by entry, in the order below; a module
	/// overrides only the hooks it needs.
	/// </summary>
	public abstract class GameConfigEntry
	{
		public virtual void SetupSignalCommandBindings()
		{
		}

		public virtual void SetupConfigurationServiceBindings()
		{
		}

		public virtual void SetupModelBindings()
		{
		}

		public virtual void SetupServicesBindings()
		{
		}

		public virtual void SetupServerCommandBindings()
		{
		}

		public virtual void SetupEntityUpdateBindings()
		{
		}

		public virtual void SetupNetworkStatusUpdateBindings()
		{
		}

		public virtual void SetupNetworkErrorBindings()
		{
		}
	}
}
