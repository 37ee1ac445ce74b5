/*
 * Device fact queries grouped as product identity, device, platform, screen, CPU and GPU, with
 * memory statistics inherited from IMemoryUsageStats.
 */
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Services;
using Elroria.Core.Tracking;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Device.External
{
    public interface IDeviceInformationProvider : IMemoryUsageStats
    {
        #region '=== PUBLIC METHODS ==='

        string GetProductModel();
        string GetProductBrand();
        string GetProductName();
        string GetProductManufacturer();
        /// <summary>
        /// These two getters are Android-specific by name yet declared for every implementer, so
        /// non-Android implementations must still return some string.
        /// </summary>
        string GetAndroidDevice();
        string GetAndroidId();

        //Device
        DeviceType GetDeviceCategory();
        string GetDeviceLanguage();
        StoreType GetStoreType();
        int GetTimezoneId();

        //Platform
        PlatformType GetPlatformId();
        string GetOperatingSystem();
        string GetOperatingSystemVersion();
        float GetDPI();
        /// <summary>
        /// Returns a two-component RVector2, unlike the scalar GetDPI, so density can be reported
        /// per axis.
        /// </summary>
        RVector2 GetDPIVector();

        //Screen
        RVector2 GetResolution();
        RVector2 GetScreenSizeCm();
        /// <summary>
        /// Screen size comes both as an RVector2 in centimetres and as a float diagonal in inches,
        /// so the units differ.
        /// </summary>
        float GetScreenDiagonalInches();

        //CPU
        string GetCPUArchitecture();
        int GetCPUProcessorCount();
        int GetCPUMemorySize();
        int GetCPUMemoryFreeSize();
        bool Is64Bit();

        //GPU
        string GetGPUName();
        string GetGPUVendor();
        string GetGPUVersion();
        int GetGPUMemorySize();
        bool IsMultiThreadedRendering();
        int GetShaderLevel();
        int GetSupportedRenderTargetCount();

        // Ids
        void RequestAdvertisingIdentifier();

        #endregion
    }
}
