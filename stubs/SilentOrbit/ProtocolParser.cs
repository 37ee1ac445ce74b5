// Stand-in for SilentOrbit.ProtocolBuffers.ProtocolParser, the static helper of SilentOrbit's protobuf
// runtime that generated messages call (the runtime's other types are in 002). Only the members the
// messages use; written from the protobuf wire format: base-128 varints, keys = field << 3 | wire type.
using System;
using System.IO;
using System.Text;

namespace SilentOrbit.ProtocolBuffers
{
	public static class ProtocolParser
	{
		public static IMemoryStreamStack Stack = new AllocationStack();

		public static Key ReadKey(Stream stream)
		{
			int first = stream.ReadByte();
			if (first == -1)
				throw new EndOfStreamException();
			return ReadKey((byte)first, stream);
		}

		/// <summary>
		/// firstByte is the key's first byte, already taken from the stream.
		/// </summary>
		public static Key ReadKey(byte firstByte, Stream stream)
		{
			ulong value = firstByte;
			if (firstByte >= 0x80)
				value = (firstByte & 0x7FUL) | (ReadUInt64(stream) << 7);
			return new Key((uint)(value >> 3), (Wire)(value & 7));
		}

		public static void WriteKey(Stream stream, Key key)
		{
			WriteUInt64(stream, ((ulong)key.Field << 3) | (uint)key.WireType);
		}

		public static void SkipKey(Stream stream, Key key)
		{
			switch (key.WireType)
			{
			case Wire.Varint:
				ReadUInt64(stream);
				return;
			case Wire.Fixed64:
				Skip(stream, 8);
				return;
			case Wire.LengthDelimited:
				Skip(stream, ReadUInt64(stream));
				return;
			case Wire.Fixed32:
				Skip(stream, 4);
				return;
			default:
				throw new ProtocolBufferException("Unknown wire type: " + key.WireType);
			}
		}

		static void Skip(Stream stream, ulong count)
		{
			var buffer = new byte[Math.Min(count, 4096UL)];
			while (count > 0)
			{
				int read = stream.Read(buffer, 0, (int)Math.Min(count, (ulong)buffer.Length));
				if (read <= 0)
					throw new EndOfStreamException();
				count -= (ulong)read;
			}
		}

		/// <summary>
		/// Reads a varint of up to 10 bytes (int32 fields may carry sign-extended 64-bit values).
		/// </summary>
		public static ulong ReadUInt64(Stream stream)
		{
			ulong value = 0;
			for (int shift = 0; shift < 70; shift += 7)
			{
				int b = stream.ReadByte();
				if (b == -1)
					throw new EndOfStreamException();
				value |= (ulong)(b & 0x7F) << shift;
				if ((b & 0x80) == 0)
					return value;
			}
			throw new ProtocolBufferException("Varint longer than 10 bytes");
		}

		public static void WriteUInt64(Stream stream, ulong value)
		{
			while (value >= 0x80)
			{
				stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			stream.WriteByte((byte)value);
		}

		public static uint ReadUInt32(Stream stream)
		{
			return (uint)ReadUInt64(stream);
		}

		public static void WriteUInt32(Stream stream, uint value)
		{
			WriteUInt64(stream, value);
		}

		public static bool ReadBool(Stream stream)
		{
			return ReadUInt64(stream) != 0;
		}

		public static void WriteBool(Stream stream, bool value)
		{
			stream.WriteByte(value ? (byte)1 : (byte)0);
		}

		/// <summary>
		/// Length-delimited: a varint byte count, then the bytes.
		/// </summary>
		public static byte[] ReadBytes(Stream stream)
		{
			ulong length = ReadUInt64(stream);
			if (length > int.MaxValue)
				throw new ProtocolBufferException("Length too large: " + length);
			var buffer = new byte[length];
			int offset = 0;
			while (offset < buffer.Length)
			{
				int read = stream.Read(buffer, offset, buffer.Length - offset);
				if (read <= 0)
					throw new EndOfStreamException();
				offset += read;
			}
			return buffer;
		}

		public static void WriteBytes(Stream stream, byte[] value)
		{
			WriteUInt64(stream, (ulong)value.Length);
			stream.Write(value, 0, value.Length);
		}

		public static string ReadString(Stream stream)
		{
			return Encoding.UTF8.GetString(ReadBytes(stream));
		}

		public static void WriteString(Stream stream, string value)
		{
			WriteBytes(stream, Encoding.UTF8.GetBytes(value));
		}
	}
}
