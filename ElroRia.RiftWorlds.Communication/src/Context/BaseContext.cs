namespace ElroRia.RiftWorlds.Communication.Context
{
	using Config;

	/// <summary>
	/// Starting a context instantiates its core components, maps its bindings, runs what follows
	/// the bindings, then starts the application. With autoStartContext the constructor starts it.
	/// </summary>
	public abstract class BaseContext : IContext
	{
		private readonly GameConfig gameConfig;

		protected BaseContext(bool autoStartContext, GameConfig gameConfig)
		{
			this.gameConfig = gameConfig;
			if (autoStartContext)
			{
				StartContext();
			}
		}

		public virtual IContext StartContext()
		{
			InstantiateCoreComponents(gameConfig);
			MapBindings();
			PostBindings();
			StartApplication();
			return this;
		}

		public abstract void StartApplication();

		/// <summary>
		/// The registries are static, so the base has nothing to create.
		/// </summary>
		protected virtual void InstantiateCoreComponents(GameConfig config)
		{
		}

		protected virtual void MapBindings()
		{
		}

		protected virtual void PostBindings()
		{
		}
	}
}
