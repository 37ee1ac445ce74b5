using System.IO;

namespace ElroRia.RiftWorlds.GeneralUtilities.Content
{
    /// <summary>
    /// Reads and writes the "[bundle].info" file kept beside each downloaded bundle: the file
    /// version, then one line "type, version, complete (0 or 1)", tab separated. A bundle whose
    /// download has not finished is marked incomplete.
    /// </summary>
    public class StatusIdentifierParser : VersionParser
    {
        public const int FileVersion = 1;
        public const string InfoFileExtension = ".info";

        public StatusIdentifierParser()
            : base() { }

        public static void WriteFile(string bundlePath, ContentType type, int version, bool complete)
        {
            using (StreamWriter fileWriter = new StreamWriter(bundlePath + InfoFileExtension, false))
            {
                fileWriter.WriteLine(FileVersion);
                fileWriter.Write(((int)type).ToString());
                fileWriter.Write(ColumnSeparator.ToString());
                fileWriter.Write(version.ToString());
                fileWriter.Write(ColumnSeparator.ToString());
                fileWriter.WriteLine(complete ? "1" : "0");
            }
        }

        /// <summary>
        /// Fills content with the bundle's name, type and version; returns whether it is complete.
        /// </summary>
        public bool Parse(string infoFilePath, out ContentIdentifier content)
        {
            content = new ContentIdentifier(Path.GetFileNameWithoutExtension(infoFilePath), 0);
            using (StreamReader reader = new StreamReader(infoFilePath))
            {
                this.ParseVersion(reader);
                string[] columns = reader.EndOfStream ? new string[0] : reader.ReadLine().Split(ColumnSeparator);
                if (columns.Length < 3)
                {
                    return false;
                }

                int.TryParse(columns[0], out int type);
                int.TryParse(columns[1], out content.Version);
                content.Type = (ContentType)type;
                return columns[2] == "1";
            }
        }
    }
}
