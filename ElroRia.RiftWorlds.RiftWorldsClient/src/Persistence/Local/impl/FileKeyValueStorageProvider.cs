/*
 * Implements local key-value storage as an in-memory string dictionary backed by a JSON file. The
 * dictionary loads lazily on first access through Values. Each getter, setter, HasKey and
 * DeleteKey passes its key through Key. Values are stored as strings and parsed back by type.
 * Nothing reaches disk until Save, which the constructor also hooks to process exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.impl
{
    /// <summary>
    /// Keeps the values in memory and writes them on Save to one JSON file in the path provider's
    /// persistent folder. Outside direct key mode each key is scoped to the branch
    /// (PersistenceKeyHelper.GetFinalKey); in direct key mode keys are used as given.
    /// </summary>
    public class FileKeyValueStorageProvider : ExternalService, ILocalKeyValueStorageProvider
    {
        private const string FileName = "LocalKeyValueStorage.json";

        /// <summary>
        /// Null until first accessed through Values; the exit hook skips Save while it is still
        /// null, so a run that never touched storage does not rewrite the file.
        /// </summary>
        private Dictionary<string, string> values;
        /// <summary>
        /// Read on every key lookup, so switching mode changes which entries later calls see; it
        /// does not rename stored keys.
        /// </summary>
        private bool directKeyMode;

        /// <summary>
        /// As the engine writes its preferences when the application quits, what was set since the
        /// last Save is written when the process ends.
        /// </summary>
        public FileKeyValueStorageProvider()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                if (values != null)
                {
                    Save();
                }
            };
        }

        private string FilePath
        {
            // Resolved through the path provider on each use.
            get { return Path.Combine(ExternalDependenciesRegistry.Get<IPathProvider>().PersistentDataPath, FileName); }
        }

        private Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    // The file is read once; a missing file starts an empty dictionary, and later
                    // changes on disk are not reread.
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, string>();
                }
                return values;
            }
        }

        private string Key(string key)
        {
            // Because direct mode bypasses the helper, the same key names a different entry
            // depending on the mode.
            return directKeyMode ? key : PersistenceKeyHelper.GetFinalKey(key);
        }

        private string Get(string key)
        {
            string value;
            // A missing key gives null, which each typed getter turns into its default.
            return Values.TryGetValue(Key(key), out value) ? value : null;
        }

        public void DeleteAll()
        {
            // This only clears memory; the file keeps its entries until the next Save.
            Values.Clear();
        }

        public void DeleteKey(string key)
        {
            Values.Remove(Key(key));
        }

        public float GetFloat(string key, float defaultValue = 0)
        {
            string value = Get(key);
            // Invariant culture is used here and in SetFloat, so a value such as 1.5 round-trips
            // whatever the locale.
            return value == null ? defaultValue : float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public int GetInt(string key, int defaultValue = 0)
        {
            string value = Get(key);
            return value == null ? defaultValue : int.Parse(value);
        }

        public string GetString(string key, string defaultValue = "")
        {
            return Get(key) ?? defaultValue;
        }

        /// <summary>
        /// An absent key reads as true unless the caller passes another default.
        /// </summary>
        public bool GetBool(string key, bool defaultValue = true)
        {
            string value = Get(key);
            // SetBool stores "True" or "False", which bool.Parse reads back.
            return value == null ? defaultValue : bool.Parse(value);
        }

        public TEnumType GetEnum<TEnumType>(string key, TEnumType defaultValue)
        {
            string value = Get(key);
            // The stored text is the member name; Enum.Parse throws if no member has that name any
            // more.
            return value == null ? defaultValue : (TEnumType)Enum.Parse(typeof(TEnumType), value);
        }

        public void SetFloat(string key, float value)
        {
            Values[Key(key)] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public void SetInt(string key, int value)
        {
            Values[Key(key)] = value.ToString();
        }

        public void SetString(string key, string value)
        {
            // A null value reads back through GetString as the default, as if the key were
            // missing, though HasKey reports true.
            Values[Key(key)] = value;
        }

        public void SetBool(string key, bool value)
        {
            Values[Key(key)] = value.ToString();
        }

        public void SetEnum<TEnumType>(string key, TEnumType value)
        {
            Values[Key(key)] = value.ToString();
        }

        public bool HasKey(string key)
        {
            return Values.ContainsKey(Key(key));
        }

        public void Save()
        {
            // Creates the folder first, so Save works on a fresh install where it does not exist
            // yet.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // Writes the whole dictionary, replacing the file each time.
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }

        public void SetDirectKeyMode(bool enabled)
        {
            directKeyMode = enabled;
        }
    }
}
