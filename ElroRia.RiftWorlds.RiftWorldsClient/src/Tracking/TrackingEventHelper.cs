/*
 * Fills tracking events with shared client context and sends them through the registered tracking
 * provider. Each public Track method asks the provider for an event object and passes it through
 * SetupEvent. SetupEvent probes the object for optional field interfaces and fills only the ones
 * it implements, reading from the version, device, session and localization models. The Track
 * method then sets the event's own fields and hands the event back to the provider. Because
 * event-specific assignments come after SetupEvent, they override any shared field of the same
 * name. Connection tracking keeps static state across timer callbacks, so a short series of
 * Connection events is sent on a timer and then switched off.
 */
using System;
using System.Globalization;
using Core.Net;
using Elroria.Core.Tracking;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.External;
using TrackingThrift.Helpers.Interfaces.Aggregated;
using TrackingThrift.Helpers.Interfaces.Base;
using TrackingThrift.Helpers.Interfaces.Fields;
using TrackingThrift.Helpers.Interfaces.OldFields;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Version.Model;
using ElroRia.Riftworlds.Tracking;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Model;
using ShopLoaded = Elroria.Core.Tracking.ShopLoaded;
using ShopType = Elroria.Core.Tracking.ShopType;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tracking
{
    /// <summary>
    /// Static, so PlayerId and the connection-tracking counters are shared by every caller for the
    /// life of the process.
    /// </summary>
    public static class TrackingEventHelper
    {
        /// <summary>
        /// Game id written into the INGZ block by SetupINGZ and into both composite identifier
        /// strings below.
        /// </summary>
        private const int RiftWorldsGameId = 33;
        /// <summary>
        /// Param type paired with the caller's value in each ShopClick event built by
        /// TrackShopClick.
        /// </summary>
        private const string tabParamType = "TAB";
        /// <summary>
        /// Assigned from elsewhere in the assembly; until then it holds the default 0, and every
        /// event built before that carries player id 0.
        /// </summary>
        public static long PlayerId { get; internal set; }

        /// <summary>
        /// Dash-joined game, network, instance and player id. With no VersionInfoModel registered,
        /// branch index 0 and player 1234, it yields "33-72-251-1234".
        /// </summary>
        public static string GNIP
        {
            get { return string.Format("{0}-{1}-{2}-{3}", RiftWorldsGameId, GetNetworkId(), GetInstanceId(), PlayerId); }
        }

        /// <summary>
        /// Carries the same four values as GNIP in reverse order, tagged p, i, n and g. The doubled
        /// braces in the format string are escapes, so the GNIP example gives
        /// "{p:1234,i:251,n:72,g:33}".
        /// </summary>
        public static string PING
        {
            get { return string.Format("{{p:{0},i:{1},n:{2},g:{3}}}", PlayerId, GetInstanceId(), GetNetworkId(), RiftWorldsGameId); }
        }

        /// <summary>
        /// Fallback ids indexed by the integer value of BranchHelper.Current, used only when the
        /// version model lacks server values. Both arrays hold five entries, so the branch value
        /// must lie in 0..4 or the lookup throws IndexOutOfRangeException.
        /// </summary>
        private static int[] DefaultInstanceId;
        private static int[] DefaultZoneId;

        /// <summary>
        /// Runs before the first access to any static member, so the fallback tables exist before
        /// GNIP, PING or SetupEvent can read them. Positions pair up across the two arrays: branch
        /// index 2, for example, gives instance 253 and zone 693.
        /// </summary>
        static TrackingEventHelper()
        {
            DefaultInstanceId = new int[]
            {
	        251,
	        252, 253, 2,
	        1
        };

            DefaultZoneId = new int[]
            {
	        719,
	        719, 693,
	        717,
            718
        };
        }

        /// <summary>
        /// Each cast uses "as", so an event that lacks an interface passes null and the matching
        /// Setup method skips it; only the fields the event declares get filled. New and legacy
        /// variants of the same field are set independently, so an event implementing both receives
        /// both. Several steps dereference ModelRegistry results without a null check, so those
        /// models must be registered before the first event is built.
        /// </summary>
        internal static void SetupEvent(ITrackingEventId trackingEvent)
        {
            SetupINGZ(trackingEvent as ITrackingEventINGZ);

            SetupPlayerId(trackingEvent as ITrackingEventPlayerId);

            // Date, client timestamp and timestamp each read DateTime.UtcNow separately, so they
            // can differ by one second if the clock ticks over between the calls.
            SetupDate(trackingEvent as ITrackingEventDate);
            SetupClientTimestamp(trackingEvent as ITrackingEventClientTimestamp);
            SetupTimestamp(trackingEvent as ITrackingEventTimestamp);
            SetupClientLanguage(trackingEvent as ITrackingEventClientLanguage);

            SetupDistributorId(trackingEvent as ITrackingEventDistributorId);
            SetupVersionDate(trackingEvent as ITrackingEventVersionDate);
            SetupWebsiteId(trackingEvent as ITrackingEventWebsiteId);
            SetupAccountHash(trackingEvent as ITrackingEventAccountHash);
            SetupPlatformId(trackingEvent as ITrackingEventPlatformId);
            SetupPlatformIdCustom(trackingEvent as ITrackingEventPlatformIdCustom);
            SetupDeviceId(trackingEvent as ITrackingEventDeviceId);
            SetupClientVersion(trackingEvent as ITrackingEventClientVersion);
            SetupStoreId(trackingEvent as ITrackingEventStoreId);
            SetupAdvertiserId(trackingEvent as ITrackingEventAdvertiserId);
            SetupAdvertiserVendor(trackingEvent as ITrackingEventAdvertiserVendor);
            SetupDeviceModel(trackingEvent as ITrackingEventDeviceModel);
            SetupConnectionTypeRW(trackingEvent as ITrackingEventConnectionTypeRW);
            SetupConnectionTypeCore(trackingEvent as ITrackingEventConnectionTypeCore);

            // The legacy interfaces below use different property names and types from their
            // counterparts above, which is why each has its own Setup method.
            SetupPlayerIdOld(trackingEvent as ITrackingEventPlayerIdOld);
            SetupAccountHashOld(trackingEvent as ITrackingEventAccountHashOld);
            SetupWebsiteIdOld(trackingEvent as ITrackingEventWebsiteIdOld);
            SetupLanguageOld(trackingEvent as ITrackingEventLanguageOld);
            SetupDeviceIdOld(trackingEvent as ITrackingEventDeviceIdOld);
            SetupTimeZoneIdOld(trackingEvent as ITrackingEventTimeZoneIdOld);
            SetupConnectionTypeNameOld(trackingEvent as ITrackingEventConnectionTypeNameOld);
            SetupConnectionTypeCoreOld(trackingEvent as ITrackingEventConnectionTypeCoreOld);
        }

        /// <summary>
        /// Prefers the server-supplied instance id from VersionInfoModel. It falls back to the
        /// branch table only when the model is missing or its nullable ServerInstanceId has no
        /// value.
        /// </summary>
        private static int GetInstanceId()
        {
            var VersionInfo = ModelRegistry.Get<VersionInfoModel>();
            if (VersionInfo != null && VersionInfo.ServerInstanceId != null)
            {
                return (int)VersionInfo.ServerInstanceId;
            }
            return DefaultInstanceId[(int)BranchHelper.Current];
        }

        /// <summary>
        /// Same fallback rule as GetInstanceId, using ServerZoneId and DefaultZoneId.
        /// </summary>
        private static int GetZoneId()
        {
            var VersionInfo = ModelRegistry.Get<VersionInfoModel>();
            if (VersionInfo != null && VersionInfo.ServerZoneId != null)
            {
                return (int)VersionInfo.ServerZoneId;
            }
            return DefaultZoneId[(int)BranchHelper.Current];
        }

        /// <summary>
        /// Unlike the two lookups above, this uses the model's NetworkId whenever the model exists.
        /// The fixed 72 applies only when no model is registered.
        /// </summary>
        static int GetNetworkId()
        {
            var VersionInfo = ModelRegistry.Get<VersionInfoModel>();
            if (VersionInfo != null)
            {
                return VersionInfo.NetworkId;
            }
            return 72;
        }

        /// <summary>
        /// Uses the same helpers as GNIP and PING, so the INGZ fields agree with those strings as
        /// long as the version model does not change in between.
        /// </summary>
        private static void SetupINGZ(ITrackingEventINGZ trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.InstanceId = GetInstanceId();
                trackingEvent.NetworkId = GetNetworkId();
                trackingEvent.GameId = RiftWorldsGameId;
                trackingEvent.ZoneId = GetZoneId();
            }
        }

        private static void SetupPlayerId(ITrackingEventPlayerId trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.PlayerId = PlayerId.ToString();
            }
        }

        private static void SetupPlayerIdOld(ITrackingEventPlayerIdOld trackingEvent)
        {
            if (trackingEvent != null)
            {
                // The legacy field is an int, so the long id is narrowed by the cast.
                trackingEvent.PlayerId = (int)PlayerId;
            }
        }

        private static void SetupTimestamp(ITrackingEventTimestamp trackingEvent)
        {
            if (trackingEvent != null)
            {
                // Whole seconds since the Unix epoch in UTC, narrowed to int. SetupDate and
                // SetupClientTimestamp compute the same value the same way.
                trackingEvent.Timestamp = (int)DateTimeHelper.ToUnixTime(DateTime.UtcNow);
            }
        }

        private static void SetupDeviceModel(ITrackingEventDeviceModel trackingEvent)
        {
            if (trackingEvent != null)
            {
                // Reads ProductModel from DeviceInfoModel at setup time;
                // TrackUnityDeviceInformation and TrackPerformanceGRAC later write the same source
                // into this field again.
                trackingEvent.Device_model = ModelRegistry.Get<DeviceInfoModel>().ProductModel;
            }
        }

        private static void SetupConnectionTypeRW(ITrackingEventConnectionTypeRW trackingEvent)
        {
            if (trackingEvent != null)
            {
                // The RW field takes the ConnectionType enum value itself, while the Core variant
                // and both legacy variants below take its ToString() name.
                trackingEvent.Connection_type_name = GetConnectionType();
            }
        }

        private static void SetupConnectionTypeCore(ITrackingEventConnectionTypeCore trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.ConnectionType = GetConnectionType().ToString();
            }
        }

        private static void SetupConnectionTypeNameOld(ITrackingEventConnectionTypeNameOld trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.Connection_type_name = GetConnectionType().ToString();
            }
        }

        private static void SetupConnectionTypeCoreOld(ITrackingEventConnectionTypeCoreOld trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.ConnectionType = GetConnectionType().ToString();
            }
        }

        private static void SetupDate(ITrackingEventDate trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.Date = (int)DateTimeHelper.ToUnixTime(DateTime.UtcNow);
            }
        }

        private static void SetupClientTimestamp(ITrackingEventClientTimestamp trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.Client_timestamp = (int)DateTimeHelper.ToUnixTime(DateTime.UtcNow);
            }
        }

        private static void SetupLanguageOld(ITrackingEventLanguageOld trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.Lang = ExternalDependenciesRegistry.Get<ILocalizationProvider>().GetCurrentLanguage();
            }
        }

        private static void SetupClientLanguage(ITrackingEventClientLanguage trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.Client_language_code = ExternalDependenciesRegistry.Get<ILocalizationProvider>().GetCurrentLanguage();
            }
        }

        private static void SetupDistributorId(ITrackingEventDistributorId trackingEvent)
        {
            if (trackingEvent != null)
            {
                // Distributor and website ids are fixed at 0; the legacy website field below holds
                // the same value as the string "0".
                trackingEvent.DistributorId = 0;
            }
        }

        private static void SetupVersionDate(ITrackingEventVersionDate trackingEvent)
        {
            if (trackingEvent != null)
            {
                // Requires VersionInfoModel to be registered, unlike GetInstanceId, GetZoneId and
                // GetNetworkId, which tolerate its absence.
                trackingEvent.VersionDate = ModelRegistry.Get<VersionInfoModel>().VersionDate;
            }
        }

        private static void SetupWebsiteId(ITrackingEventWebsiteId trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.Website_id = 0;
            }
        }

        private static void SetupWebsiteIdOld(ITrackingEventWebsiteIdOld trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.WebsiteId = "0";
            }
        }

        /// <summary>
        /// The hash comes from DeviceInfoModel, so the new and legacy account hash fields always
        /// carry the same value.
        /// </summary>
        private static string GetAccountHash(ITrackingEventId trackingEvent)
        {
            return ModelRegistry.Get<DeviceInfoModel>().AccountHash;
        }

        private static void SetupAccountHash(ITrackingEventAccountHash trackingEvent)
        {
            if (trackingEvent != null)
            {
                string accountHash = GetAccountHash(trackingEvent);
                trackingEvent.Account_hash = accountHash;
            }
        }

        private static void SetupAccountHashOld(ITrackingEventAccountHashOld trackingEvent)
        {
            if (trackingEvent != null)
            {
                string accountHash = GetAccountHash(trackingEvent);
                trackingEvent.AccountHash = accountHash;
            }
        }

        private static void SetupTimeZoneIdOld(ITrackingEventTimeZoneIdOld trackingEvent)
        {
            if (trackingEvent != null)
            {
                // Asks the registered device information provider on every call rather than
                // caching the result.
                trackingEvent.ClientTimeZone = ExternalDependenciesRegistry.Get<IDeviceInformationProvider>().GetTimezoneId();
            }
        }

        private static void SetupPlatformId(ITrackingEventPlatformId trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.Platform_id = ModelRegistry.Get<DeviceInfoModel>().PlatformId;
            }
        }

        /// <summary>
        /// Reads the same PlatformId as SetupPlatformId, so both platform fields carry one value.
        /// </summary>
        private static void SetupPlatformIdCustom(ITrackingEventPlatformIdCustom trackingEvent)
        {
            if (trackingEvent != null)
            {
                PlatformType platformIdCustom = ModelRegistry.Get<DeviceInfoModel>().PlatformId;
                trackingEvent.Platform_id = platformIdCustom;
            }
        }

        private static void SetupDeviceId(ITrackingEventDeviceId trackingEvent)
        {
            if (trackingEvent != null)
            {
                // Both the new and legacy device id fields take the model's DeviceCategory.
                trackingEvent.Device_id = ModelRegistry.Get<DeviceInfoModel>().DeviceCategory;
            }
        }

        private static void SetupDeviceIdOld(ITrackingEventDeviceIdOld trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.DeviceId = ModelRegistry.Get<DeviceInfoModel>().DeviceCategory;
            }
        }

        private static void SetupClientVersion(ITrackingEventClientVersion trackingEvent)
        {
            if (trackingEvent != null)
            {
                // Like SetupVersionDate, this requires VersionInfoModel to be registered.
                string clientVersion = ModelRegistry.Get<VersionInfoModel>().VersionName;
                trackingEvent.Client_version = clientVersion;
            }
        }

        private static void SetupStoreId(ITrackingEventStoreId trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.Store_id = ModelRegistry.Get<DeviceInfoModel>().StoreId;
            }
        }

        private static void SetupAdvertiserId(ITrackingEventAdvertiserId trackingEvent)
        {
        }

        private static void SetupAdvertiserVendor(ITrackingEventAdvertiserVendor trackingEvent)
        {
        }

        private static void SetupEventMappingVersion(ITrackingEventMappingVersion trackingEvent)
        {
            if (trackingEvent != null)
            {
                trackingEvent.Event_mapping_version = 2;
            }
        }

        /// <summary>
        /// For events whose fields all come from SetupEvent: obtain the event, fill it, send it,
        /// with nothing event-specific in between.
        /// </summary>
        public static void TrackSimpleEvent<T>()
            where T : ITrackingEventId, new()
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();

            var trackingEvent = trackingProvider.GetEvent<T>();
            SetupEvent(trackingEvent);

            trackingProvider.Track((T)trackingEvent);
        }

        /// <summary>
        /// Builds one event describing the device hardware and screen from DeviceInfoModel.
        /// Device_model is set again after SetupEvent from the same ProductModel, so the value does
        /// not change.
        /// </summary>
        public static void TrackUnityDeviceInformation()
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();

            var trackingEvent = trackingProvider.GetEvent<UnityDeviceInformation>();
            SetupEvent(trackingEvent);

            var model = ModelRegistry.Get<DeviceInfoModel>();
            trackingEvent.Device_language = model.DeviceLanguage;
            trackingEvent.Device_os = model.OS;
            trackingEvent.Device_model = model.ProductModel;
            trackingEvent.Android_device_name = model.AndroidDevice;
            // DPI and resolution are cast to int, which drops any fractional part.
            trackingEvent.Screen_dpi = (int)model.DPI;
            trackingEvent.Screen_resolution_x = (int)model.Resolution.x;
            trackingEvent.Screen_resolution_y = (int)model.Resolution.y;
            // The cast binds before the multiplication, so a width of 6.7 cm becomes 6 and then
            // 60.
            trackingEvent.Screen_size_x = (int)model.ScreenSizeCm.x * 10;
            trackingEvent.Screen_size_y = (int)model.ScreenSizeCm.y * 10;
            trackingEvent.Cpu_name = model.CPUArchitecture;
            trackingEvent.Processor_count = model.CPUProcessorCount;
            trackingEvent.Cpu_memory_total = model.CPUMemorySize;
            trackingEvent.Cpu_memory_free = model.CPUMemoryFreeSize;
            // The boolean is sent as 1 or 0, as Is_warning is in TrackClientErrors.
            trackingEvent.Is_64bit = model.Is64Bit ? 1 : 0;
            trackingEvent.Gpu_name = model.GPUName;
            trackingEvent.Gpu_vendor = model.GPUVendor;
            trackingEvent.Gpu_version = model.GPUVersion;
            trackingEvent.Gpu_memory = model.GPUMemorySize;
            trackingEvent.Advertiser_id = model.AdvertisingIdentifier;
            Platforms platform =
                ExternalDependenciesRegistry.Get<IPlatformProvider>().GetCurrentPlatform();
            // Android maps to "google", iOS to "apple", and every other platform to the literal
            // four-letter string "null", not a null reference.
            switch (platform)
            {
                case Platforms.Android:
                    trackingEvent.Advertiser_vendor = "google";
                    break;
                case Platforms.iOS:
                    trackingEvent.Advertiser_vendor = "apple";
                    break;
                default:
                    trackingEvent.Advertiser_vendor = "null";
                    break;
            }
            // A fixed value, not derived from the resolution read above.
            trackingEvent.Sd_hd_resolution = "HD";
            trackingProvider.Track((UnityDeviceInformation)trackingEvent);
        }

        /// <summary>
        /// Set once the timer chain has run past the last entry. After that,
        /// ScheduleTrackConnection and TrackConnection both return at once.
        /// </summary>
        private static bool isConnectionTracked;
        /// <summary>
        /// Index of the next Connection event, shared by OnTimedEvent and TrackConnection. Each
        /// TrackConnection call that reaches Track advances it by one.
        /// </summary>
        private static int currentConnectionTrackingEventIndex;
        /// <summary>
        /// Its length of three sets how many Connection events are sent, and each entry is reported
        /// as that event's Delay. The timer interval passed in the calls below is a fixed 60
        /// seconds.
        /// </summary>
        public static readonly int[] ConnectionEventDelaysInSeconds = new int[] { 00, 60, 120 };

        /// <summary>
        /// Starts the chain: OnTimedEvent runs 60 seconds after this call, unless the chain has
        /// already completed.
        /// </summary>
        public static void ScheduleTrackConnection()
        {
            if (isConnectionTracked)
                return;

            TimedActionHelper.SystemActionIn(OnTimedEvent, 60f);
        }

        /// <summary>
        /// Starting from index 0, the ticks at 60, 120 and 180 seconds each send one event, with
        /// Delay 0, 60 and 120, and rearm the timer. The tick at 240 seconds finds index 3 and sets
        /// the done flag without sending. Direct calls to TrackConnection advance the same index
        /// and so shorten the chain.
        /// </summary>
        public static void OnTimedEvent()
        {
            if (currentConnectionTrackingEventIndex < ConnectionEventDelaysInSeconds.Length)
            {
                TrackConnection();
                TimedActionHelper.SystemActionIn(OnTimedEvent, 60f);
            }
            else
            {
                isConnectionTracked = true;
            }
        }

        /// <summary>
        /// Guarded on both the done flag and the index, so a call after the last entry sends
        /// nothing and cannot read past the array.
        /// </summary>
        public static void TrackConnection()
        {
            if (isConnectionTracked)
                return;
            if (currentConnectionTrackingEventIndex >= ConnectionEventDelaysInSeconds.Length)
                return;

            Log.Info(LogCategory.Tracking, "Tracking Connection event " + currentConnectionTrackingEventIndex);

            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();

            var trackingEvent = trackingProvider.GetEvent<Connection>();
            SetupEvent(trackingEvent);

            // Connection quality figures come from the client service and from the round-trip and
            // download statistics models as they stand at send time.
            trackingEvent.ConTime = ServiceRegistry.Get<RiftWorldsClientService>().TimeForLastConnection.ToString();
            trackingEvent.RoundTime = ModelRegistry.Get<RoundTripStatsModel>().GetRoundTime();
            trackingEvent.Downloadrate = ModelRegistry.Get<DownloadStatsModel>().GetDownloadRate();
            trackingEvent.Delay = ConnectionEventDelaysInSeconds[currentConnectionTrackingEventIndex];
            // Bluebox and Referrer come from helpers that return fixed values, 0 and "unknown".
            trackingEvent.Bluebox = GetBluebox();
            trackingEvent.Referrer = GetRefferer();
            // Campaign attribution is copied field by field from CampaignVarsModel: Cid takes
            // ChannelId, Tid takes TrafficSource and GoogleNetwork takes Network.
            var campaignVar = ModelRegistry.Get<CampaignVarsModel>().CampaignVars;
            trackingEvent.PartnerId = campaignVar.PartnerId;
            trackingEvent.Creative = campaignVar.Creative;
            trackingEvent.Lp = campaignVar.Lp;
            trackingEvent.Cid = campaignVar.ChannelId;
            trackingEvent.Tid = campaignVar.TrafficSource;
            trackingEvent.Placement = campaignVar.Placement;
            trackingEvent.Keyword = campaignVar.Keyword;
            trackingEvent.GoogleNetwork = campaignVar.Network;
            trackingEvent.Aid = campaignVar.Aid;
            trackingEvent.Camp = campaignVar.Camp;
            trackingEvent.Adgr = campaignVar.Adgr;
            trackingEvent.Matchtype = campaignVar.MatchType;
            trackingEvent.Event_mapping_version = GetEventMappingVersion();
            trackingProvider.Track((Connection)trackingEvent);

            // Incremented only after Track returns, so an exception while building or sending
            // leaves the index unchanged.
            ++currentConnectionTrackingEventIndex;
        }

        /// <summary>
        /// Records one setting change by name and new value; only the new value is filled.
        /// </summary>
        public static void TrackSettings(string name, string value)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();

            var trackingEvent = trackingProvider.GetEvent<TrackSettingsGVO>();
            SetupEvent(trackingEvent);

            trackingEvent.Setting_type_name = name;
            trackingEvent.Setting_value_new = value;

            trackingProvider.Track(trackingEvent);
        }

        public static void TrackLoadingTimes(string gameState, int loadingTimesMs)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();

            // Returns without building an event while the provider is not initialized, so loading
            // times measured before that point are dropped.
            if (!trackingProvider.IsInitialized)
                return;

            var trackingEvent = trackingProvider.GetEvent<EventLoadingTimes>();
            SetupEvent(trackingEvent);
            var deviceInfo = ModelRegistry.Get<DeviceInfoModel>();
            trackingEvent.Android_device_name = deviceInfo.AndroidDevice;
            trackingEvent.Gamestate_name = gameState;
            trackingEvent.Loading_time_ms = loadingTimesMs;

            trackingProvider.Track(trackingEvent);
            Log.Info(LogCategory.Tracking,
                     "Tracked loading time for state: " + gameState + " value: " + loadingTimesMs);
        }

        /// <summary>
        /// Fps and Memory_usage are fixed at 0; the tracker's statistics go into the avg, max and
        /// min fields, and the memory figures are also written to the log.
        /// </summary>
        public static void TrackPerformance(PerformanceTracker tracker)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();


            var trackingEvent = trackingProvider.GetEvent<FPSAndMemoryUsage>();
            SetupEvent(trackingEvent);

            trackingEvent.Client_trigger_name = tracker.Name;
            trackingEvent.Fps = 0;
            // FPS figures are sent as strings in the invariant culture, so 59.5 is written "59.5"
            // even on a device whose locale uses a decimal comma.
            trackingEvent.Fps_avg = tracker.AverageFPS.ToString(CultureInfo.InvariantCulture);
            trackingEvent.Fps_max = tracker.MaxFPS.ToString(CultureInfo.InvariantCulture);
            trackingEvent.Fps_min = tracker.MinFPS.ToString(CultureInfo.InvariantCulture);
            trackingEvent.Critical_frame_times_ratio = tracker.SlowFPS.ToString(CultureInfo.InvariantCulture);
            trackingEvent.Memory_usage = 0;
            // Memory values are cast to int, dropping any fractional part.
            trackingEvent.Memory_avg = (int)tracker.AverageUsedMemory;
            trackingEvent.Memory_max = (int)tracker.MaxUsedMemory;
            trackingEvent.Memory_min = (int)tracker.MinUsedMemory;


            trackingProvider.Track(trackingEvent);

            Log.Info(LogCategory.Tracking,
                     "Tracked performance memory avg: " + trackingEvent.Memory_avg + " max: " + trackingEvent.Memory_max +
                     " min: " + trackingEvent.Memory_min);
        }

        /// <summary>
        /// Reports the same statistics as TrackPerformance, with two differences: the FPS fields
        /// take the tracker values directly instead of strings, and the device model and Android
        /// device name are added. No log line is written.
        /// </summary>
        public static void TrackPerformanceGRAC(PerformanceTracker tracker)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();

            var trackingEvent = trackingProvider.GetEvent<FPSAndMemoryUsageGRAC>();
            SetupEvent(trackingEvent);

            trackingEvent.Client_trigger_name = tracker.Name;
            trackingEvent.Fps = 0;
            trackingEvent.Fps_avg = tracker.AverageFPS;
            trackingEvent.Fps_max = tracker.MaxFPS;
            trackingEvent.Fps_min = tracker.MinFPS;
            trackingEvent.Critical_frame_times_ratio = tracker.SlowFPS;
            trackingEvent.Memory_usage = 0;
            trackingEvent.Memory_avg = (int)tracker.AverageUsedMemory;
            trackingEvent.Memory_max = (int)tracker.MaxUsedMemory;
            trackingEvent.Memory_min = (int)tracker.MinUsedMemory;

            var deviceInfoModel = ModelRegistry.Get<DeviceInfoModel>();
            trackingEvent.Device_model = deviceInfoModel.ProductModel;
            trackingEvent.Android_device_name = deviceInfoModel.AndroidDevice;
            trackingProvider.Track(trackingEvent);
        }

        public static void TrackClientErrors(LogCategory category, int id, string log, string stackTrace, bool isWarning)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();

            // As with loading times, errors reported before the provider is initialized are
            // dropped, not queued.
            if (!trackingProvider.IsInitialized)
                return;

            var trackingEvent = trackingProvider.GetEvent<ClientError>();
            SetupEvent(trackingEvent);

            // Set here directly, whether or not SetupEvent already filled it through
            // ITrackingEventConnectionTypeRW.
            trackingEvent.Connection_type_name = GetConnectionType();
            trackingEvent.System = category.ToString();
            trackingEvent.ErrorId = id;
            trackingEvent.ErrorDescription = log;
            trackingEvent.StackTrace = stackTrace;
            trackingEvent.Is_warning = isWarning ? 1 : 0;

            trackingProvider.Track((ClientError)trackingEvent);
        }

        /// <summary>
        /// ShopLoaded and ShopType resolve to the Elroria.Core.Tracking types through the aliases
        /// at the top of the file; the session id is sent as a string.
        /// </summary>
        public static void TrackShopLoaded(ShopType shopId, StoreType storId)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();

            var trackingEvent = trackingProvider.GetEvent<ShopLoaded>();
            SetupEvent(trackingEvent);

            trackingEvent.SessionId = ModelRegistry.Get<SessionModel>().SessionId.ToString();
            trackingEvent.ShopId = shopId;
            trackingEvent.StoreId = storId;
            trackingEvent.Event_mapping_version = GetEventMappingVersion();

            trackingProvider.Track((ShopLoaded)trackingEvent);
        }

        public static void TrackGamePaymentShopClick(int sourceId, StoreType storeId)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();
            var trackingEvent = trackingProvider.GetEvent<GamePaymentshopClick>();
            SetupEvent(trackingEvent);

            trackingEvent.SessionId = ModelRegistry.Get<SessionModel>().SessionId.ToString();
            trackingEvent.StoreId = storeId;
            trackingEvent.ClickSourceId = sourceId;
            trackingEvent.Event_mapping_version = GetEventMappingVersion();

            trackingProvider.Track((GamePaymentshopClick)trackingEvent);
        }

        /// <summary>
        /// Microtime is UTC milliseconds from DateTimeHelper, finer than the second-resolution Date
        /// fields set by SetupEvent. The shop is always ShopType.External here.
        /// </summary>
        public static void TrackPaymentCheckOut()
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();
            var trackingEvent = trackingProvider.GetEvent<CheckOut>();
            SetupEvent(trackingEvent);

            trackingEvent.SessionId = ModelRegistry.Get<SessionModel>().SessionId.ToString();
            trackingEvent.ShopId = ShopType.External;
            trackingEvent.Microtime = DateTimeHelper.ToMilliseconds(DateTime.UtcNow);
            trackingEvent.Event_mapping_version = GetEventMappingVersion();

            trackingProvider.Track((CheckOut)trackingEvent);
        }

        /// <summary>
        /// Pairs the caller's value with the fixed param type "TAB"; unlike CheckOut, this event
        /// gets no Event_mapping_version.
        /// </summary>
        public static void TrackShopClick(string value)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();
            var trackingEvent = trackingProvider.GetEvent<ShopClick>();
            SetupEvent(trackingEvent);

            trackingEvent.SessionId = ModelRegistry.Get<SessionModel>().SessionId.ToString();
            trackingEvent.ShopId = ShopType.External;
            trackingEvent.Microtime = DateTimeHelper.ToMilliseconds(DateTime.UtcNow);
            trackingEvent.ParamType = TrackingEventHelper.tabParamType;
            trackingEvent.ParamValue = value;

            trackingProvider.Track((ShopClick)trackingEvent);
        }

        public static void TrackMobileLoginTime()
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();
            var trackingEvent = trackingProvider.GetEvent<MobileLoginTime>();
            SetupEvent(trackingEvent);

            var downloadStatsModel = ModelRegistry.Get<DownloadStatsModel>();
            var loginStatsModel = ModelRegistry.Get<LoginStatsModel>();
            // Login time is sent twice: once as whole seconds by integer division and once as raw
            // milliseconds. For example, 2750 ms gives 2 and 2750.
            trackingEvent.LoginTime = loginStatsModel.LoginTimeInMs / 1000;
            trackingEvent.LoginTimeMs = loginStatsModel.LoginTimeInMs;
            trackingEvent.DownloadRate = downloadStatsModel.GetDownloadRate();
            trackingEvent.DownloadContentAmountExternal = downloadStatsModel.DownloadCount;
            // Byte totals are divided by 1024 with truncation, so 5,000,000 bytes gives 4882. The
            // local counterparts below are fixed at 0.
            trackingEvent.DownloadContentSizeExternal = downloadStatsModel.TotalBytes / 1024;
            trackingEvent.DownloadContentAmountLocal = 0;
            trackingEvent.DownloadContentSizeLocal = 0;
            trackingEvent.Event_mapping_version = GetEventMappingVersion();
            trackingEvent.StoreId = ModelRegistry.Get<DeviceInfoModel>().StoreId;


            trackingProvider.Track((MobileLoginTime)trackingEvent);
        }

        /// <summary>
        /// Reads the same DownloadStatsModel counters as TrackMobileLoginTime, with the same
        /// division by 1024 for size, and adds the session type from SessionModel.
        /// </summary>
        public static void TrackAssetsLoadingSpeed()
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();
            var trackingEvent = trackingProvider.GetEvent<AssetLoadingSpeed>();

            SetupEvent(trackingEvent);

            var downloadStatsModel = ModelRegistry.Get<DownloadStatsModel>();
            trackingEvent.AssetsSize = downloadStatsModel.TotalBytes / 1024;
            trackingEvent.AssetsAmount = downloadStatsModel.DownloadCount;
            trackingEvent.LoadingSpeed = downloadStatsModel.GetDownloadRate();
            trackingEvent.StoreId = ModelRegistry.Get<DeviceInfoModel>().StoreId;
            trackingEvent.SessionTypeId = ModelRegistry.Get<SessionModel>().SessionType;

            trackingProvider.Track((AssetLoadingSpeed)trackingEvent);
        }

        /// <summary>
        /// The four caller strings are passed through unchanged, after the shared fields from
        /// SetupEvent.
        /// </summary>
        public static void TrackDialogEvent(string dialogName, string dialogGroup, string source, string action)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();
            var trackingEvent = trackingProvider.GetEvent<EventDialogue>();
            SetupEvent(trackingEvent);

            trackingEvent.Dialogue_name = dialogName;
            trackingEvent.Dialogue_group = dialogGroup;
            trackingEvent.Source = source;
            trackingEvent.Action_type_name = action;

            trackingProvider.Track(trackingEvent);
        }

        public static void TrackFeedBackEvent(string feedback)
        {
            var trackingProvider = ExternalDependenciesRegistry.Get<ITrackingProvider>();
            var trackingEvent = trackingProvider.GetEvent<Feedback>();
            SetupEvent(trackingEvent);

            // The language comes from the localization provider at send time; the feedback text
            // itself is not inspected.
            trackingEvent.Feedback_source_language_code = ExternalDependenciesRegistry.Get<ILocalizationProvider>().GetCurrentLanguage();
            trackingEvent.Feedback_source_id = FeedbackSource.External;
            trackingEvent.Feedback_data = feedback;
            trackingEvent.Event_mapping_version = GetEventMappingVersion();
            trackingProvider.Track((Feedback)trackingEvent);
        }

        /// <summary>
        /// Fixed at 2 and shared by every event that takes its mapping version from this method, so
        /// changing it changes all of them at once.
        /// </summary>
        static int GetEventMappingVersion()
        {
            return 2;
        }

        /// <summary>
        /// Referrer and Bluebox are constants; the Connection event is their only user in this
        /// class.
        /// </summary>
        static string GetRefferer()
        {
            return "unknown";
        }

        static int GetBluebox()
        {
            return 0;
        }

        /// <summary>
        /// Only the Modem status is distinguished: on Android or iOS it maps to Mobile, and on any
        /// other platform to Modem. Any other status value falls through to Wifi. The result feeds
        /// the connection fields that SetupEvent fills and the ClientError event.
        /// </summary>
        static ConnectionType GetConnectionType()
        {

            var platformProvider = ExternalDependenciesRegistry.Get<IPlatformProvider>();
            var reachability = ExternalDependenciesRegistry.Get<IReachabilityStatusProvider>();

            var platform = platformProvider.GetCurrentPlatform();
            var status = reachability.InternetReachability;

            var isMobileApp = platform == Platforms.Android ||
                            platform == Platforms.iOS;

            switch (status)
            {
                case NetworkReachabilityStatus.Modem:
                    if (!isMobileApp)
                        return ConnectionType.Modem;
                    else
                        return ConnectionType.Mobile;
                default:
                    return ConnectionType.Wifi;
            }
        }
    }
}
