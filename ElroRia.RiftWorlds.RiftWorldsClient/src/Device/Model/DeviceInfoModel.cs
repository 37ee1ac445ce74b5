/*
 * Holds one snapshot of device, screen, CPU, GPU, platform and advertising information plus a
 * persistent account hash. Properties are filled from outside through internal setters, except
 * AndroidId and PlatformId, which are public. Only the account hash is set here, in the
 * constructor, either read from local key-value storage or generated and saved. ToString renders
 * most fields as a multi-line report and converts the screen diagonal to centimetres with
 * InchesToCentimeters.
 */
using System.Text;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Provider.Helper;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using Elroria.Core.Tracking;
using ElroRia.RiftWorlds.GeneralUtilities.MathHelper;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Device.Model
{
    public class DeviceInfoModel : BaseModel
    {
        /// <summary>
        /// Key under which the account hash is kept in ILocalKeyValueStorageProvider; changing it
        /// makes existing installs generate a fresh hash.
        /// </summary>
        public const string AccountHashPreferenceKey = "AccountHash";

        //the formula: PixelSize = DPI * InchSize
        public const float InchesToCentimeters = 2.54f;
        /// <summary>
        /// Rounded reciprocal of InchesToCentimeters: 2.54 × 0.393701 ≈ 1.0000005.
        /// </summary>
        public const float CentimetersToInches = 0.393701f;

        /// <summary>
        /// Within this class it is assigned only by UpdateAccountHash during construction.
        /// </summary>
        public string AccountHash { get; internal set; }

        public string AdvertisingIdentifier { get; internal set; }

        public bool AdvertisingIdentifierTrackingEnabled { get; internal set; }

        public string AndroidId { get; set; }

        public string ProductModel { get; internal set; }

        public string ProductBrand { get; internal set; }

        public string ProductName { get; internal set; }

        public string ProductManufacturer { get; internal set; }

        public string AndroidDevice { get; internal set; }

        public DeviceType DeviceCategory { get; internal set; }
        
        public string DeviceLanguage { get; internal set; }

        public string CPUArchitecture { get; internal set; }

        public int CPUProcessorCount { get; internal set; }

        public int CPUMemorySize { get; internal set; } //in Megabytes : this is the total VIRTUAL MEMORY (RAM) = amount of memory available to the process that our GAME resides

        public int CPUMemoryFreeSize { get; internal set; } //in Megabytes : Amount of FREE VIRTUAL MEMORY (RAM) for GAME
        /// <summary>
        /// This value is specific for desktop platform i.e apollo 64 or 32bits. IT IS NOT 64 OR 32bit Desktop OS!!!
        /// </summary>
        public bool Is64Bit { get; internal set; }

        public RVector2 Resolution { get; internal set; } //screen resolution in pixels

        /// <summary>
        /// Holds horizontal and vertical density separately, and ToString prints both to three
        /// decimals as PPI.
        /// </summary>
        public RVector2 DPIVector { get; internal set; }

        public float DPI { get; internal set; } //technically PPI = Pixels Per INCH (pixels per 1 inch). It's an indicator for screen resolution/sharpness/clarity
        public RVector2 ScreenSizeCm { get; internal set; } //physical screen size in centimeters

        public float ScreenDiagonalInches { get; internal set; } //this gives the diagonal resolution - you don't need width&height! Common value is 3.0

        public string GPUName { get; internal set; }

        public string GPUVendor { get; internal set; }

        public string GPUVersion { get; internal set; }

        public int GPUMemorySize { get; internal set; } //in Megabytes

        public bool IsMultiThreadedRendering { get; internal set; }

        public int ShaderLevel { get; internal set; }

        public int SupportedRenderTargetCount { get; internal set; }

        public string OS { get; internal set; }

        public string OSVersion { get; internal set; }

        public PlatformType PlatformId { get; set; }

        public StoreType StoreId { get; internal set; }

        public int TimezoneId { get; internal set; }

        /// <summary>
        /// Construction has side effects: it touches local storage and, on a first run with no
        /// stored hash, writes one.
        /// </summary>
        public DeviceInfoModel()
        {
            UpdateAccountHash();
        }

        /// <summary>
        /// Reads the stored hash when the key exists. Otherwise it creates one with TrackingHelper,
        /// stores it under AccountHashPreferenceKey and saves, so later instances read the same
        /// value.
        /// </summary>
        private void UpdateAccountHash()
        {
            //get accountHash from the local storage
            ILocalKeyValueStorageProvider storageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            if (storageProvider.HasKey(AccountHashPreferenceKey))
            {
                AccountHash = storageProvider.GetString(AccountHashPreferenceKey, "");
            }
            else
            {
                //generate a new random AccountHash
                AccountHash = TrackingHelper.GenerateAccountHash().ToString();

                //save it locally
                storageProvider.SetString(AccountHashPreferenceKey, AccountHash);
                // Save follows SetString so the new hash is written out before it is logged.
                storageProvider.Save();
                Log.Info(LogCategory.Core, LogPriority.Temprorary,
                         "Generated new accounthash: " + AccountHash);
            }
        }

        /// <summary>
        /// Each entry after the header is preceded by AppendLine, so the result has no trailing
        /// line break. AccountHash, the advertising fields, AndroidId, DeviceCategory,
        /// CPUMemoryFreeSize, Is64Bit, SupportedRenderTargetCount and OS are not printed.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Device Model Stats [v]");
            builder.AppendLine().AppendFormat("ProductModel: {0}.", ProductModel);
            builder.AppendLine().AppendFormat("AndroidDevice: {0}.", AndroidDevice);
            builder.AppendLine().AppendFormat("ProductBrand: {0}.", ProductBrand);
            builder.AppendLine().AppendFormat("ProductName: {0}.", ProductName);
            builder.AppendLine().AppendFormat("ProductManufacturer: {0}.", ProductManufacturer);
            builder.AppendLine().AppendFormat("DeviceLanguage: {0}.", DeviceLanguage);
            builder.AppendLine().AppendFormat("StoreId: {0}.", StoreId);
            builder.AppendLine().AppendFormat("PlatformId: {0}.", PlatformId);
            builder.AppendLine().AppendFormat("TimezoneId: {0}.", TimezoneId);
            builder.AppendLine().AppendFormat("OSVersion: {0}.", OSVersion);
            builder.AppendLine().AppendFormat("CPUArchitecture: {0}.", CPUArchitecture);
            builder.AppendLine().AppendFormat("CPUProcessorCount: {0}.", CPUProcessorCount);
            builder.AppendLine().AppendFormat("CPUMemorySize: {0}.", CPUMemorySize);
            // Pixel counts print with default formatting, while the density and physical-size
            // lines below fix three or two decimals.
            builder.AppendLine().AppendFormat("Screen Size: {0}x{1} Pixels", Resolution.x, Resolution.y);
            builder.AppendLine().AppendFormat("DPIVector: {0:F3}x{1:F3} PPI", DPIVector.x, DPIVector.y);
            builder.AppendLine().AppendFormat("DPI: {0:F3}", DPI);
            // The diagonal appears twice, in inches and converted with 2.54; for example, 22.95
            // inches prints as 22.95", 58.29 cm.
            builder.AppendLine().AppendFormat("Screen Diagonal (physical): {0:F2}\", {1:F2} cm", ScreenDiagonalInches, ScreenDiagonalInches * InchesToCentimeters);
            builder.AppendLine().AppendFormat("Screen Size (physical): {0:F2}x{1:F2} cm", ScreenSizeCm.x, ScreenSizeCm.y);
            builder.AppendLine().AppendFormat("GPUName: {0}.", GPUName);
            builder.AppendLine().AppendFormat("GPUVendor: {0}.", GPUVendor);
            builder.AppendLine().AppendFormat("GPUVersion: {0}.", GPUVersion);
            builder.AppendLine().AppendFormat("GPUMemorySize: {0}.", GPUMemorySize);
            builder.AppendLine().AppendFormat("IsGPUMultiThreaded: {0}.", IsMultiThreadedRendering);
            builder.AppendLine().AppendFormat("ShaderLevel: {0}.", ShaderLevel);

            return builder.ToString();
        }
    }
}
