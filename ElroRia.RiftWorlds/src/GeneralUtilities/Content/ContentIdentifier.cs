/*
 * Identifies one downloadable content item by name and version, along with its stage, type, URL
 * and CRC string. Equality and hashing use only Name and Version, so two entries that differ only
 * in stage, URL or CRC are equal. ToString gives a short form used in log lines, such as
 * "world(5)".
 */
using System;
using System.Text;

namespace ElroRia.RiftWorlds.GeneralUtilities.Content
{
    public class ContentIdentifier : IEquatable<ContentIdentifier>
    {
        public ContentStage Stage;
        public ContentType Type;
        public int Version;
        public string Name;
        public string Url;
        public string Crc32HexString;

        /// <summary>
        /// Starts with an empty name and version 0; the other fields keep their defaults.
        /// </summary>
        public ContentIdentifier()
        {
            Name = "";
            Version = 0;
        }

        public ContentIdentifier(string name, int version)
        {
            Name = name;
            Version = version;
        }

        public ContentIdentifier(string name, int version, ContentStage stage, ContentType type, string url, string crc32HexString)
        {
            Name = name;
            Version = version;
            Stage = stage;
            Type = type;
            Url = url;
            this.Crc32HexString = crc32HexString;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if(ReferenceEquals(this, obj))
            {
                return true;
            }

            ContentIdentifier other = obj as ContentIdentifier;
            return this.Equals(other);
        }

        public bool Equals(ContentIdentifier other)
        {
            if (other == null)
            {
                return false;
            }

            // Name must not be null here, or Equals throws; the same holds for GetHashCode.
            return this.Version == other.Version && this.Name.Equals(other.Name);
        }

        public override int GetHashCode()
        {
            // Combines the same two fields that Equals compares, which keeps the hash consistent
            // with equality.
            return this.Name.GetHashCode() ^ this.Version.GetHashCode();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(this.Name);
            builder.Append("(");
            builder.Append(this.Version);
            builder.Append(")");

            return builder.ToString();
        }
        
    }
}
