/*
 * Parses lines of the form type:key:value from a text stream. Each value is stored as a string,
 * and its one-letter type code as a SimpleTypes entry under the same key. The constructor reads
 * the stream once and takes the version from the Version entry, which the CheckVersion overloads
 * compare against. The getters parse the stored string on each call and don't consult the recorded
 * type, which only GetType returns.
 */
using System.Collections.Generic;
using System.IO;
using System;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public class TypedFlatFile
    {
        Dictionary<string, string> data;
        Dictionary<string, SimpleTypes> types;

        /// <summary>
        /// Stays 0 without a Version entry, so CheckVersion(1) is then false.
        /// </summary>
        private int version;

        public TypedFlatFile(Stream stream) {
            this.data = new Dictionary<string, string>();
            this.types = new Dictionary<string, SimpleTypes>();

            // Disposing the reader also closes the caller's stream.
            using (StreamReader sr = new StreamReader(stream)) {
                while (!sr.EndOfStream) {
                    string line = sr.ReadLine();
                    string typeString = "";
                    string parameters = "";
                    string key = "";
                    string value = "";

                    // 'I:Speed:12' splits into type 'I', key 'Speed' and value '12'; the second
                    // colon search runs on the rest, so 'S:Url:a:b' keeps 'a:b' as the value.
                    int separatorIndex = line.IndexOf(':');
                    if (separatorIndex >= 0) {
                        typeString = line.Substring(0, separatorIndex);
                        //Sets the type of the current line
                        SimpleTypes type = ParseType(typeString);
                        //Parameters splice i.e the <Key>:<Value>
                        parameters = line.Substring(separatorIndex + 1, line.Length - separatorIndex - 1);

                        //Extracts key and value and stores them as a pair in the dictionary
                        separatorIndex = parameters.IndexOf(':');
                        if (separatorIndex >= 0) {
                            key = parameters.Substring(0, separatorIndex);
                            value = parameters.Substring(separatorIndex + 1, parameters.Length - separatorIndex - 1);
                            // A repeated key throws ArgumentException, failing the whole load.
                            this.data.Add(key, value);;
                            this.types.Add(key, type);
                        } else {
                            // Reached for a line with only one colon, such as 'I:Speed'.
                            Logging.Log.Warning(Logging.LogCategory.FileSystem, 1, "Invalid line found: " + line);
                        }
                    } else {
                        Logging.Log.Warning(Logging.LogCategory.FileSystem, 1, "Invalid line found: " + line);
                    }
                }
            }

            // Needs the value to be an integer whatever its type code, so 'S:Version:abc' throws
            // FormatException.
            if (this.data.ContainsKey("Version"))
                this.version = int.Parse(this.data["Version"], System.Globalization.CultureInfo.InvariantCulture);           
        }

        private SimpleTypes ParseType(string typeString) {

            // Matching is exact and case-sensitive: 'i', ' I' or 'Int' give SimpleTypes.Unknown,
            // and the line is still stored.
            switch(typeString) {
                case "I":
                    return SimpleTypes.Integer;
                case "F":
                    return SimpleTypes.Float;
                case "B":
                    return SimpleTypes.Boolean;
                case "S":
                    return SimpleTypes.String;
            }
            return SimpleTypes.Unknown;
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

        /// <summary>
        /// Overloads object.GetType() by taking a key; a missing key throws KeyNotFoundException.
        /// </summary>
        public SimpleTypes GetType(string key) {
            return this.types[key];
        }

        public int GetInt(string key)
        {
            return int.Parse(this.data[key], System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        }

        public float GetFloat(string key)
        {
            return float.Parse(this.data[key], System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        }

        public string Get(string key)
        {
            return this.data[key];
        }

        public T GetEnum<T>(string key)
        {
            return EnumHelper.ToEnum<T>(this.data[key]);
        }       
    }
}
