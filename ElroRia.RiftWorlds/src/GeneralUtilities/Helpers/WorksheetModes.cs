namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	public enum WorksheetModes
	{
		/// <summary>
		/// Horizontal is 0 and the default mode.
		/// </summary>
		Horizontal,
		Vertical,
		LookUp_Horizontal,
		LoopUp_Vertical,
		JsonMappingToVO,
		JsonDictionariesForInty32Keys,
	}
}
