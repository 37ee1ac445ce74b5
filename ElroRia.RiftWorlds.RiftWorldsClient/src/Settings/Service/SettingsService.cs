/*
 * Reads and writes user settings in the local key-value store obtained from
 * ExternalDependenciesRegistry. Each setter reports the value to tracking, persists it under a
 * fixed key, then dispatches the parameterless SettingsUpdatedSignal, so listeners must reread
 * values through the getters. Toggles are stored as 1 or 0, graphics quality as its enum integer
 * and language as text. Getters read the store on every call and fall back to defaults when
 * nothing is saved. The language getter also needs SetAvailableLanguages to have run first.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Settings.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Settings.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tracking;
using System.Collections.Generic;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Settings.Service
{
    public class SettingsService : BaseService
    {
        /// <summary>
        /// Each key doubles as the setting name sent to tracking, so renaming one changes both the
        /// saved slot and the tracked name.
        /// </summary>
        private const string soundEffectsSettingsString = "soundEffectsSetting";
        private const string musicSettingsString = "musicSetting";
        private const string notificationsSettingsString = "notificationsSetting";
        private const string languageSettingsString = "languageSetting";
        private const string graphicsQualitySettingsString = "graphicsQualitySetting";

        /// <summary>
        /// Only the keys are consulted; GetLanguageSetting dereferences this field, so
        /// SetAvailableLanguages must be called first.
        /// </summary>
        private Dictionary<string, string> availableLanguages;

        public void SetSoundEffectsSetting(bool enabled)
        {
            // The bool is tracked as text, for example "True" or "False".
            TrackingEventHelper.TrackSettings(soundEffectsSettingsString, enabled.ToString());

            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            localKeyValueStorageProvider.SetInt(soundEffectsSettingsString, BoolToInt(enabled));
                
            var signal = SignalRegistry.Get<SettingsUpdatedSignal>();
            // Dispatched after storing, so listeners that call the getters see the new value.
            signal.Dispatch();
        }

        public bool GetSoundEffectsSetting()
        {
            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            // A default of 1 means the toggle reads as on until something is stored.
            return IntToBool(localKeyValueStorageProvider.GetInt(soundEffectsSettingsString, 1));
        }

        public void SetMusicSetting(bool enabled)
        {
            TrackingEventHelper.TrackSettings(musicSettingsString, enabled.ToString());

            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            localKeyValueStorageProvider.SetInt(musicSettingsString, BoolToInt(enabled));

            var signal = SignalRegistry.Get<SettingsUpdatedSignal>();
            signal.Dispatch();
        }
            
        public bool GetMusicSetting()
        {
            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            return IntToBool(localKeyValueStorageProvider.GetInt(musicSettingsString, 1));
        }
            
        public void SetNotificationsSetting(bool enabled)
        {
            TrackingEventHelper.TrackSettings(notificationsSettingsString, enabled.ToString());

            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            localKeyValueStorageProvider.SetInt(notificationsSettingsString, BoolToInt(enabled));
                
            var signal = SignalRegistry.Get<SettingsUpdatedSignal>();
            signal.Dispatch();
        }

        public bool GetNotificationsSetting()
        {
            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            return IntToBool(localKeyValueStorageProvider.GetInt(notificationsSettingsString, 1));
        }

        public void SetAvailableLanguages(Dictionary<string, string> availableLanguages)
        {
            // Keeps the caller's dictionary reference rather than a copy, so later edits to that
            // dictionary change language lookups.
            this.availableLanguages = availableLanguages;
        }
        
        public void SetLanguageSetting(string language)
        {
            TrackingEventHelper.TrackSettings(languageSettingsString, language);

            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            // Stored as given; it is checked against the available languages only when read back.
            localKeyValueStorageProvider.SetString(languageSettingsString, language);

            var signal = SignalRegistry.Get<SettingsUpdatedSignal>();
            signal.Dispatch();
        }
        
        public string GetLanguageSetting()
        {
            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            var storedLanguage = localKeyValueStorageProvider.GetString(languageSettingsString, "");
            
            var deviceInfo = ExternalDependenciesRegistry.Get<IDeviceInformationProvider>();
            var deviceLanguage = deviceInfo.GetDeviceLanguage();
            
            string language = storedLanguage;

            // Uses the device language when the stored value equals the GetString default, such as
            // when nothing has been saved yet.
            if (storedLanguage.Equals(""))
            {
                // Converts hyphens to underscores to match the keys; for example, "en-GB" becomes
                // "en_GB".
                language = deviceLanguage.Replace('-', '_');
            }
            
            // Applies to stored values as well, so a saved language that is no longer offered also
            // falls back.
            if (!availableLanguages.ContainsKey(language))
            {
                // Returned even if it is not among the available keys.
                language = "en_US";
            }

            return language;
        }
        
        public void SetGraphicsQualitySetting(GraphicsQualitySettings quality)
        {
            TrackingEventHelper.TrackSettings(graphicsQualitySettingsString, quality.ToString());

            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            // Stores the enum's underlying integer, so renumbering the enum changes what saved
            // values mean.
            localKeyValueStorageProvider.SetInt(graphicsQualitySettingsString, (int)quality);

            var signal = SignalRegistry.Get<SettingsUpdatedSignal>();
            signal.Dispatch();
        }
        
        public GraphicsQualitySettings GetGraphicsQualitySetting()
        {
            var localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            // Any stored integer is cast back without a range check; the default is the member
            // whose value is 1.
            return (GraphicsQualitySettings)localKeyValueStorageProvider.GetInt(graphicsQualitySettingsString, 1);
        }
        
        private int BoolToInt(bool b)
        {
            if (b) return 1;
            return 0;
        }

        private bool IntToBool(int i)
        {
            // Any positive value reads as true, so a stored 2 still means on, while 0 and negative
            // values mean off.
            return i > 0;
        }
    }
}
