/*
 * Implements ICameraProvider with methods that all do nothing, so camera calls from battle code
 * have no effect when this provider is registered.
 */
using ElroRia.RiftWorlds.Communication.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External
{
	public class DummyCameraProvider : ExternalService, ICameraProvider
	{
		public void SetCameraCullingMask(int cullingMask) {}
		public void SetCameraCullingMaskByIndex(int layerIndex) {}
		public void ResetCameraCullingMask() {}
		public void SetBlackBackground() {}
		public void SetSkyboxBackground() {}
		public void SetVisibleLayers(params string[] layerNames) {}
	}
}
