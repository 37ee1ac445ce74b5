/*
 * Fills the registered DeviceInfoModel with values read from the registered device information
 * provider, then logs it. Execute looks up the model and the provider, then passes both to five
 * helpers. Each helper copies one group of values onto the model: product, OS, screen, CPU and
 * GPU. The helpers only assign properties and never read from the model, so their order does not
 * change the values stored. The log line runs last, so it shows every value assigned here.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Context.Commands
{
  internal class UpdateDeviceInformationCommand : Command
  {
    public override void Execute()
    {
      // Both lookups run on each Execute. If a different provider is registered later, the next
      // run reads from that provider.
      DeviceInfoModel deviceInfoModel = ModelRegistry.Get<DeviceInfoModel>();
      IDeviceInformationProvider deviceInformationProvider =
          ExternalDependenciesRegistry.Get<IDeviceInformationProvider>();

      InitProductInfo(deviceInfoModel, deviceInformationProvider);
      InitOSInfo(deviceInfoModel, deviceInformationProvider);
      InitScreenInfo(deviceInfoModel, deviceInformationProvider);
      InitCPUInfo(deviceInfoModel, deviceInformationProvider);
      InitGPUInfo(deviceInfoModel, deviceInformationProvider);

      // The model's ToString output is logged under the MODELS category after all five helpers
      // have run.
      Log.Info(LogCategory.MODELS, 1, deviceInfoModel.ToString());
    }

    /// <summary>
    /// Copies product identity, Android identifiers, device category, language and store from the
    /// provider.
    /// </summary>
    private void InitProductInfo(
        DeviceInfoModel deviceInfoModel,
        IDeviceInformationProvider deviceInformationProvider)
    {
      deviceInfoModel.ProductModel = deviceInformationProvider.GetProductModel();
      deviceInfoModel.ProductBrand = deviceInformationProvider.GetProductBrand();
      deviceInfoModel.ProductName = deviceInformationProvider.GetProductName();
      deviceInfoModel.ProductManufacturer = deviceInformationProvider.GetProductManufacturer();
      deviceInfoModel.AndroidDevice = deviceInformationProvider.GetAndroidDevice();
      deviceInfoModel.AndroidId = deviceInformationProvider.GetAndroidId();
      deviceInfoModel.DeviceCategory = deviceInformationProvider.GetDeviceCategory();
      deviceInfoModel.DeviceLanguage = deviceInformationProvider.GetDeviceLanguage();
      // StoreId receives the value returned by GetStoreType.
      deviceInfoModel.StoreId = deviceInformationProvider.GetStoreType();
    }

    private void InitOSInfo(
        DeviceInfoModel deviceInfoModel,
        IDeviceInformationProvider deviceInformationProvider)
    {
      deviceInfoModel.TimezoneId = deviceInformationProvider.GetTimezoneId();
      deviceInfoModel.PlatformId = deviceInformationProvider.GetPlatformId();
      deviceInfoModel.OS = deviceInformationProvider.GetOperatingSystem();
      deviceInfoModel.OSVersion = deviceInformationProvider.GetOperatingSystemVersion();
    }

    /// <summary>
    /// Copies the screen values as the provider reports them. No unit conversion or validation
    /// happens here.
    /// </summary>
    private void InitScreenInfo(
        DeviceInfoModel deviceInfoModel, IDeviceInformationProvider deviceInformationProvider)
    {
      deviceInfoModel.DPI = deviceInformationProvider.GetDPI();
      deviceInfoModel.DPIVector = deviceInformationProvider.GetDPIVector();
      deviceInfoModel.Resolution = deviceInformationProvider.GetResolution();
      deviceInfoModel.ScreenSizeCm = deviceInformationProvider.GetScreenSizeCm();
      deviceInfoModel.ScreenDiagonalInches = deviceInformationProvider.GetScreenDiagonalInches();
    }

    /// <summary>
    /// Copies CPU architecture, processor count, memory sizes and the 64-bit flag.
    /// </summary>
    private void InitCPUInfo(
        DeviceInfoModel deviceInfoModel, IDeviceInformationProvider deviceInformationProvider)
    {
      deviceInfoModel.CPUArchitecture = deviceInformationProvider.GetCPUArchitecture();
      deviceInfoModel.CPUProcessorCount = deviceInformationProvider.GetCPUProcessorCount();
      deviceInfoModel.CPUMemorySize = deviceInformationProvider.GetCPUMemorySize();
      deviceInfoModel.CPUMemoryFreeSize = deviceInformationProvider.GetCPUMemoryFreeSize();
      deviceInfoModel.Is64Bit = deviceInformationProvider.Is64Bit();
    }

    /// <summary>
    /// Copies GPU identity, memory, multithreaded rendering flag, shader level and render target
    /// count.
    /// </summary>
    private void InitGPUInfo(
        DeviceInfoModel deviceInfoModel, IDeviceInformationProvider deviceInformationProvider)
    {
      deviceInfoModel.GPUName = deviceInformationProvider.GetGPUName();
      deviceInfoModel.GPUVendor = deviceInformationProvider.GetGPUVendor();
      deviceInfoModel.GPUVersion = deviceInformationProvider.GetGPUVersion();
      deviceInfoModel.GPUMemorySize = deviceInformationProvider.GetGPUMemorySize();
      deviceInfoModel.IsMultiThreadedRendering = deviceInformationProvider.IsMultiThreadedRendering();
      deviceInfoModel.ShaderLevel = deviceInformationProvider.GetShaderLevel();
      deviceInfoModel.SupportedRenderTargetCount = deviceInformationProvider.GetSupportedRenderTargetCount();
    }
  }
}
