/*
 * Keeps one field's key together with its still-encoded value bytes.
 */
namespace SilentOrbit.ProtocolBuffers
{
    /// <summary>
    /// One key-value pair, value as byte array
    /// </summary>
    public class KeyValue
    {
        public Key Key { get; set; }

        public byte[] Value { get; set; }

        public KeyValue(Key key, byte[] value)
        {
            this.Key = key;
            this.Value = value;
        }

        public override string ToString()
        {
            // Reports the byte count, not the bytes; a null Key or Value throws
            // NullReferenceException here.
            return string.Format("[KeyValue: {0}, {1}, {2} bytes]", Key.Field, Key.WireType, Value.Length);
        }
    }
}
