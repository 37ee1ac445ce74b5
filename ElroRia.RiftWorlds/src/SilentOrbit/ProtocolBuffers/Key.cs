/*
 * Holds the field number and wire type that make up a protocol buffer field key.
 */
using System;

namespace SilentOrbit.ProtocolBuffers
{
    /// <summary>
    /// Key part of key-value pair
    /// </summary>
    public class Key
    {
        public uint Field { get; set; }

        public Wire WireType { get; set; }

        public Key(UInt32 field, Wire wireType)
        {
            this.Field = field;
            this.WireType = wireType;
        }

        public override string ToString()
        {
            // Field 3 prints as '[Key: 3, ' followed by the wire type's text and ']'.
            return string.Format("[Key: {0}, {1}]", Field, WireType);
        }
    }
}
