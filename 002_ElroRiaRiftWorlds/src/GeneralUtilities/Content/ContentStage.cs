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
		Everything
	}

}
