/*
 * Reports the host platform, the platform's name as a path, and a fixed bundle identifier.
 */
using System;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Platform.External
{
	public class CorePlatformProvider : ExternalService, IPlatformProvider
	{
		private Platforms currentPlatform;

		/// <summary>
		/// Detects the platform once and caches it; Unknown marks the not-yet-detected state.
		/// </summary>
		public Platforms GetCurrentPlatform()
		{
			if (currentPlatform == Platforms.Unknown)
			{
				switch (Environment.OSVersion.Platform)
				{
				// Each detected case stores its result before returning, so later calls skip the
				// switch.
				case PlatformID.MacOSX:
					currentPlatform = Platforms.OSXIntel64;
					return currentPlatform;
				case PlatformID.Unix:
					currentPlatform = Platforms.Linux64;
					return currentPlatform;
				}
				// Any platform id other than MacOSX or Unix, Windows ones included, falls back to
				// Windows64.
				currentPlatform = Platforms.Windows64;
			}
			return currentPlatform;
		}

		public string GetCurrentPlatformPath()
		{
			return GetCurrentPlatform().ToString();
		}

		public string GetBundleIdentifier()
		{
			return "com.windows.riftworlds";
		}
	}
}
