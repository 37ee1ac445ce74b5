/*
 * Parses a text stream of key:value lines into a string dictionary and gives typed lookups on it.
 * The constructor reads the stream once and takes the file version from the Version entry, which
 * both CheckVersion overloads compare against; the getters parse the stored text again on each
 * call.
 */
using System.Collections.Generic;
using System.IO;
using System;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public class FlatFile
    {
        Dictionary<string, string> data;
        
        /// <summary>
        /// Stays 0 when no Version line exists, so CheckVersion(1) is then false.
        /// </summary>
        private int version;

        public FlatFile(Stream stream)
        {
            this.data = new Dictionary<string, string>();

            using (StreamReader sr = new StreamReader(stream)) {
                while (!sr.EndOfStream) {
                    string line = sr.ReadLine();                                        
                    string key = "";
                    string value = "";

                    // Splits at the first colon only, so 'Url:a:b' gives key 'Url' and value
                    // 'a:b'; a line with no colon, blank lines included, is logged and skipped.
                    int separatorIndex = line.IndexOf(':');
                    if (separatorIndex >= 0)
                    {                       
                        key = line.Substring(0, separatorIndex);
                        value = line.Substring(separatorIndex + 1, line.Length - separatorIndex - 1);
                        // Add throws ArgumentException on a repeated key, so a duplicate fails the
                        // whole load.
                        this.data.Add(key, value);
                    }
                    else {
                        Logging.Log.Warning(Logging.LogCategory.FileSystem, 1, "Invalid line found: " + line);
                    }
                }
            }

            if (this.data.ContainsKey("Version"))
                this.version = int.Parse(this.data["Version"], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns if the file version is >= the version parameter
        /// </summary>
        public bool CheckVersion(int fromVersion)
        {
            return this.version >= fromVersion;
        }

        /// <summary>
        /// Returns if the file version is between the specified versions including the ends
        /// </summary>
        public bool CheckVersion(int fromVersion, int toVersion)
        {
            return this.version >= fromVersion && this.version <= toVersion;
        }

        public int GetInt(string key)
        {
            return int.Parse(this.data[key], System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        }

        public float GetFloat(string key)
        {
            // The invariant culture reads '.' as the decimal point on any machine locale, so '1.5'
            // gives 1.5.
            return float.Parse(this.data[key], System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        }

        public string Get(string key)
        {
            return this.data[key];
        }

        public T GetEnum<T>(string key) {
            return EnumHelper.ToEnum<T>(this.data[key]);
        }
    }
}
