/*
 * Typed key-value storage with get, set, delete and HasKey calls, plus Save and a direct-key mode
 * switch.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api
{
    public interface ILocalKeyValueStorageProvider
    {
        void DeleteAll();
        void DeleteKey(string key);
        float GetFloat(string key, float defaultValue = 0);
        int GetInt(string key, int defaultValue = 0);
        string GetString(string key, string defaultValue = "");
        /// <summary>
        /// GetBool defaults to true when no default is passed, unlike GetInt and GetFloat, which
        /// default to 0.
        /// </summary>
        bool GetBool(string key, bool defaultValue = true);
        /// <summary>
        /// GetEnum has no optional default, so every caller must supply one.
        /// </summary>
        TEnumType GetEnum<TEnumType>(string key, TEnumType defaultValue);
        void SetFloat(string key, float value);
        void SetInt(string key, int value);
        void SetString(string key, string value);
        void SetBool(string key, bool value);
        void SetEnum<TEnumType>(string key, TEnumType value);
        bool HasKey(string key);
        void Save();
        void SetDirectKeyMode(bool enabled);
    }
}
