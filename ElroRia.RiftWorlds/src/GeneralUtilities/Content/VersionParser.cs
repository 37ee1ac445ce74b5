/*
 * Base for the tab-separated file parsers; it reads an optional format version from the first
 * line. Subclasses call ParseVersion first and then use CheckVersion to choose the columns they
 * expect.
 */
using System.IO;

namespace ElroRia.RiftWorlds.GeneralUtilities.Content
{
    using Logging;

    public class VersionParser
    {
        /// <summary>
        /// Tab is the column separator shared by the writer and the parser.
        /// </summary>
        protected const char ColumnSeparator = '\t';

        protected int fileVersion;

        public VersionParser()
        {
            // Stays 0 until ParseVersion runs, which then sets it to 1 or to the parsed header
            // value.
            this.fileVersion = 0;
        }

        /// <summary>
        /// Both bounds are inclusive; for example, CheckVersion(2, 3) is true for versions 2 and 3.
        /// </summary>
        protected bool CheckVersion(int minVersion, int maxVersion)
        {
            return this.fileVersion >= minVersion && this.fileVersion <= maxVersion;
        }

        protected bool CheckVersion(int minVersion)
        {
            return this.fileVersion >= minVersion;
        }

        /// <summary>
        /// Defaults to format 1. The first line is always consumed, and it changes the version only
        /// when it is a single column that parses as an integer.
        /// </summary>
        protected void ParseVersion(StreamReader reader)
        {
            this.fileVersion = 1;

            if (reader.EndOfStream)
            {
                return;
            }

            string firstLine = reader.ReadLine();
            if (firstLine.StartsWith("//"))
            {
                return;
            }

            string[] splits = null;
            splits = firstLine.Split(ColumnSeparator);

            if (splits.Length == 1)
            {
                int ver = 1;
                if (!int.TryParse(splits[0], out ver))
                {
                    Log.Warning(LogCategory.Content, 1, "Invalid line in version file (fileversion): " + firstLine);
                    return;
                }

                this.fileVersion = ver;
            }
        }
    }
}
