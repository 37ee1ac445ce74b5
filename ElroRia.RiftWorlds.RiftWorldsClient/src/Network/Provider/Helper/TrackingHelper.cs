using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Provider.Helper
{
	/// <summary>
	/// Identifiers that tracking and the login send along.
	/// </summary>
	public static class TrackingHelper
	{
		/// <summary>
		/// A new random hash that names this installation's account.
		/// </summary>
		public static Guid GenerateAccountHash()
		{
			return Guid.NewGuid();
		}
	}
}
