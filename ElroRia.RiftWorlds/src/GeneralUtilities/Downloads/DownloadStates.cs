namespace ElroRia.RiftWorlds.GeneralUtilities.Downloads
{
	/// <summary>
	/// Defines the different states of the Web Request.
	/// </summary>
	public enum DownloadStates
	{
		/// <summary>
		/// Idle is 0, so a fresh default value reads as Idle.
		/// </summary>
		Idle,
		WaitingForServerResponse,
		TransferringData,
		Finished,
		Failed
	}
}
