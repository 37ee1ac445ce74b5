/*
 * Reads and writes the tab-separated version file that lists remote content. An optional first
 * line holds the file-format version. Each later line becomes a ContentIdentifier, and the number
 * of columns it needs depends on that version. Malformed lines are logged and skipped, not thrown,
 * so a partly bad file still yields the valid entries.
 */
using System.Collections.Generic;
using System.IO;

namespace ElroRia.RiftWorlds.GeneralUtilities.Content
{
    using Logging;

    public class ContentIdentifierParser : VersionParser
    {
        /// <summary>
        /// WriteFile always writes this format, whose lines have six columns.
        /// </summary>
        public const int FileVersion = 3;

        public ContentIdentifierParser()
            : base() { }

        /// <summary>
        /// Writes the header line first and then one line per entry, with stage and type as
        /// integers and the columns in the order that ParseLine expects for format 3. Any existing
        /// file is overwritten.
        /// </summary>
        public static void WriteFile(string filePath, List<ContentIdentifier> contentIdentifierList)
        {
            using (FileStream fileStream = File.Open(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (StreamWriter fileWriter = new StreamWriter(fileStream))
                {
                    fileWriter.WriteLine(FileVersion);

                    for (int i = 0; i < contentIdentifierList.Count; i++)
                    {
                        ContentIdentifier contentIdentifier = contentIdentifierList[i];
                        fileWriter.Write(((int)contentIdentifier.Stage).ToString());
                        fileWriter.Write(ColumnSeparator.ToString());
                        fileWriter.Write(((int)contentIdentifier.Type).ToString());
                        fileWriter.Write(ColumnSeparator.ToString());
                        fileWriter.Write(contentIdentifier.Version.ToString());
                        fileWriter.Write(ColumnSeparator.ToString());
                        fileWriter.Write(contentIdentifier.Name);
                        fileWriter.Write(ColumnSeparator.ToString());
                        fileWriter.Write(contentIdentifier.Url);
                        fileWriter.Write(ColumnSeparator.ToString());
                        fileWriter.Write(contentIdentifier.Crc32HexString);
                        fileWriter.WriteLine();
                    }
                }
            }
        }

        /// <summary>
        /// ParseVersion consumes the first line before the loop starts, so the loop sees only entry
        /// lines.
        /// </summary>
        public List<ContentIdentifier> Parse(StreamReader reader)
        {
            this.ParseVersion(reader);

            List<ContentIdentifier> list = new List<ContentIdentifier>();
            ContentIdentifier contentIdentifier = null;

            string line = "";
            while (reader.EndOfStream == false)
            {
                line = reader.ReadLine();
                Log.Info(LogCategory.Content, 7, "Data: " + line);

                // ParseLine decides the column layout from the format version that ParseVersion
                // read.
                contentIdentifier = ParseLine(line, this.fileVersion);

                if (contentIdentifier != null)
                {
                    Log.Info(LogCategory.Content, 6, "ContentId: " + contentIdentifier);
                    list.Add(contentIdentifier);
                }
            }

            return list;
        }

        ContentIdentifier ParseLine(string line, int fileVersion)
        {
            string[] splittedLine = null;

            // Lines starting with "//" are comments and produce no entry.
            if (line.StartsWith("//"))
            {
                return null;
            }

            splittedLine = line.Split(ColumnSeparator);

            // The column counts are 4 for format 1 (stage, version, name, url), 5 for format 2,
            // which adds type after stage, and 6 for format 3, which adds crc at the end.
            int expectedLength = 4;

            if (this.CheckVersion(3))
            {
                expectedLength = 6;
            }
            else if (this.CheckVersion(2))
            {
                expectedLength = 5;
            }

            // Extra tabs in a name or URL change the column count, so such a line is rejected.
            if (splittedLine.Length != expectedLength)
            {
                Log.Warning(LogCategory.Content, 1, "Invalid line in version file: " + line);
                return null;
            }

            int colIndex = 0;
            int stage = 0;

            if (!int.TryParse(splittedLine[colIndex++], out stage))
            {
                Log.Warning(LogCategory.Content, 1, "Invalid line in version file (stage): " + line);
                return null;
            }

            // Format 1 files have no type column, so every entry defaults to type 1.
            int type = 1;
            if (this.CheckVersion(2))
            {
                if (!int.TryParse(splittedLine[colIndex++], out type))
                {
                    Log.Warning(LogCategory.Content, 1, "Invalid line in version file (type): " + line);
                    return null;
                }
            }

            int version = 0;
            if (!int.TryParse(splittedLine[colIndex++], out version))
            {
                Log.Warning(LogCategory.Content, 1, "Invalid line in version file (version): " + line);
                return null;
            }

            string name = splittedLine[colIndex++];
            string url = splittedLine[colIndex++];
            string crc = "";
            if (this.CheckVersion(3))
            {
                crc = splittedLine[colIndex++];
            }

            // For a format 3 line with the columns 1, 0, 4, a, u and c, the result has stage 1,
            // type 0, version 4, name "a", URL "u" and CRC "c". For older formats the CRC is
            // empty.
            return new ContentIdentifier(name, version, (ContentStage)stage, (ContentType)type, url, crc);
        }
    }
}
