/*
 * Supplies device facts for a Windows desktop build, mostly as fixed values: product fields report
 * PC, GPU fields report N/A or zero, resolution is 1920x1080 at 96 DPI, and memory is 1024 MB.
 * Only OS name and version, processor count, process bitness, language, platform id and timezone
 * are read from the running environment or registries. Screen size and diagonal are derived from
 * the fixed resolution and DPI. The advertising identifier request answers through
 * SetAdvertisingIdentifierSignal instead of returning a value.
 */
using System;
using Elroria.Core.Tracking;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;
using ElroRia.RiftWorlds.RiftWorldsClient.Context.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Device.External {
	public class WindowsDeviceInformationProvider : ExternalService, IDeviceInformationProvider, IMemoryUsageStats
    {
        public string GetProductModel()
        {
            return "PC";
        }

        public string GetProductBrand()
        {
            return "PC";
        }

        public string GetProductName()
        {
            return "PC";
        }

        public string GetProductManufacturer()
        {
            return "PC";
        }

        public string GetAndroidDevice()
        {
			return "";
        }

        public string GetAndroidId()
        {
			return "";
        }

        public string GetOperatingSystem()
        {
			// Yields the PlatformID enum name, for example Win32NT on Windows NT-based systems.
			return Environment.OSVersion.Platform.ToString();
        }

        public string GetOperatingSystemVersion()
        {
			return Environment.OSVersion.Version.ToString();
        }

        #region Display

        public float GetDPI()
        {
			return 96.0f;
        }

	    public RVector2 GetDPIVector()
	    {
			return new RVector2(96.0f, 96.0f);
	    }

        public RVector2 GetResolution()
        {
			return new RVector2(1920.0f, 1080.0f);
        }

        public RVector2 GetScreenSizeCm()
        {
			// 1920 / 96 = 20 inches and 1080 / 96 = 11.25 inches, and multiplying by 2.54 gives
			// 50.8 x 28.575 cm.
			var resolution = GetResolution();
			var dpi = GetDPIVector();
			return new RVector2(resolution.x / dpi.x, resolution.y / dpi.y) * 2.54f;
        }

        public float GetScreenDiagonalInches()
        {
			var screenSize = GetScreenSizeCm();

			// The centimetres are converted back to inches (50.8 cm ≈ 20 in, 28.575 cm ≈ 11.25
			// in), so the Pythagorean diagonal is sqrt(400 + 126.5625) ≈ 22.95 inches.
			var widthInInches = System.Math.Pow(screenSize.x * 0.393701f, 2);
			var heightInInches = System.Math.Pow(screenSize.y * 0.393701f, 2);

			return (float)System.Math.Sqrt(widthInInches + heightInInches);
        }

        #endregion

        #region CPU

        public string GetCPUArchitecture()
        {
			return "x64";
        }

        public int GetCPUProcessorCount()
        {
			return Environment.ProcessorCount;
        }

        public int GetCPUMemorySize()
        {
			return 1024; //1GB
        }

        public int GetCPUMemoryFreeSize()
        {
			return 1024; //1GB
        }

        public MemorySampleVO GetMemoryUsageStats()
        {
            var result = new MemorySampleVO();
            // Total and Free both come out as 1024 here, so Used is 0.
            result.Total = GetGPUMemorySize();
            result.Free = GetCPUMemoryFreeSize();
            result.Used = result.Total - result.Free;

            return result;
        }

        public bool Is64Bit()
        {
			// Pointer size reflects the process, not the OS, so a 32-bit process on 64-bit Windows
			// returns false.
			return IntPtr.Size == 8;
        }

        #endregion

        #region GPU

        public string GetGPUName()
        {
			return "N/A";
        }

        public string GetGPUVendor()
        {
			return "N/A";
        }

        public string GetGPUVersion()
        {
			return "N/A";
        }

        public int GetGPUMemorySize()
        {
			return 1024;
        }

        public bool IsMultiThreadedRendering()
        {
			return false;
        }

        public int GetShaderLevel()
        {
			return 0;
        }

        public int GetSupportedRenderTargetCount()
        {
			return 0;
        }

        #endregion

        public void RequestAdvertisingIdentifier()
        {
			// Answers through the signal with the literal text "null" and false, and nothing is
			// queried from the platform.
			SignalRegistry<string, bool>
				.Get
				<SetAdvertisingIdentifierSignal>().Dispatch("null", false);
        }

        public DeviceType GetDeviceCategory()
        {
            return DeviceType.Desktop;
        }

        public string GetDeviceLanguage()
        {
            return System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
        }

        public StoreType GetStoreType()
        {
			return StoreType.Desktop;
        }

        public PlatformType GetPlatformId()
        {
			// The initial value is overwritten in every branch: Android and iOS map one to one,
			// while Windows64 and any unlisted value fall through to Windows.
			var platform = PlatformType.Windows;
			var localPlatform = ExternalDependenciesRegistry.Get<IPlatformProvider>().GetCurrentPlatform();
			switch (localPlatform)
			{
				case Platforms.Android: platform = PlatformType.Android;
					break;
				case Platforms.iOS: platform = PlatformType.iOS;
					break;
				case Platforms.Windows32FacebookArcade: platform = PlatformType.Web;
					break;
				case Platforms.Windows64:
				default:
					platform = PlatformType.Windows;
					break;
			}
		    return platform;
        }

        public int GetTimezoneId()
        {
            // The UTC offset in whole hours, truncated toward zero, is shifted by 13: UTC+1 gives
            // 14, UTC-5 gives 8, and UTC+5:30 gives 5.5, which truncates to 5, so 18.
            return (int)(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalHours) + 13;
        }
	}
}
