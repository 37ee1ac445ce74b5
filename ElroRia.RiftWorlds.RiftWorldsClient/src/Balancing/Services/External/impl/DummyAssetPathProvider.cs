/*
 * An external service that implements the asset path provider for dialog, popup and scene names.
 * Each of the three overloads returns string.Empty whatever key it is given, so a caller never
 * receives an actual path from this provider.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.impl
{
	public class DummyAssetPathProvider : ExternalService, IAssetPathProvider<DialogNames>, IAssetPathProvider<PopupNames>, IAssetPathProvider<SceneNames>
	{
		#region Implementation of IAssetPathProvider<DialogNames>

		public string GetAssetPath(DialogNames key)
		{
			return string.Empty;
		}

		#endregion

		#region Implementation of IAssetPathProvider<PopupNames>

		public string GetAssetPath(PopupNames key)
		{
			return string.Empty;
		}

		#endregion

		#region Implementation of IAssetPathProvider<SceneNames>

		public string GetAssetPath(SceneNames key)
		{
			return string.Empty;
		}

		#endregion
	}
}
