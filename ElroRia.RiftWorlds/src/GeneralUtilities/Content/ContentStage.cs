namespace ElroRia.RiftWorlds.GeneralUtilities.Content
{
	public enum ContentStage
	{
		/// <summary>
		/// Initial is 0, so a default value means Initial.
		/// </summary>
		Initial,
		EarlyGame,
		MidGame,
		Everything,
		// Names used by code from other versions; an alias keeps the existing value.
		INITIAL = Initial,
		EARLY = EarlyGame,
		MIDDLE = MidGame,
		MID = MidGame,
		EVERYTHING = Everything,
		Complete = Everything,
		Required = Everything,
		// The stage a player has once the tutorial is over: all content.
		Operational = Everything,
	}

}
