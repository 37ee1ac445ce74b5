namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	/// <summary>
	/// Enum containing all possible scene ids. Don't change the number or boil and elite farming will break!
	/// </summary>
	public enum SceneNames
	{
		/// <summary>
		/// Invalid is 0, the default of an unset field. Every later id follows declaration order.
		/// </summary>
		Invalid,
		InitializationScreen,
		MainMetaLoop,
		IceWorldStart,
		IceWorldMid,
		IceWorldEnd,
		FireWorldStart,
		FireWorldMid,
		FireWorldEnd,
		OrcWorldStart,
		OrcWorldMid,
		OrcWorldEnd,
		SkyWorldStart,
		SkyWorldMid,
		SkyWorldEnd,
		ForestWorldStart,
		ForestWorldMid,
		ForestWorldEnd,
		CreatorsWorldStart,
		CreatorsWorldMid,
		CreatorsWorldBeforeEnd,
		CreatorsWorldEnd,
		BattlePlayground,
		// Names used by code from other versions; an alias keeps the existing value.
		InitScreen = InitializationScreen,
		META = MainMetaLoop,
		WorldView = MainMetaLoop,
		PvPPrepScreen = MainMetaLoop,
		GiantsKeep = MainMetaLoop,
		Playground = BattlePlayground,
	}
}
