/*
 * Camera control: culling can be set by raw mask, by one layer index or by layer names, and the
 * background switches between black and skybox.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External
{
    public interface ICameraProvider
    {
        void SetCameraCullingMask(int cullingMask);

        void SetCameraCullingMaskByIndex(int layerIndex);

        void SetVisibleLayers(params string[] layerNames);

        void ResetCameraCullingMask();

        void SetBlackBackground();

        void SetSkyboxBackground();
    }
}
