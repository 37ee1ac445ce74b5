/*
 * Converts a request message with no fields between objects and protocol buffer bytes. Each
 * deserializer reads every key and skips its value, so incoming bytes are consumed and discarded
 * and the instance is returned without changes. Serialize writes no bytes, so SerializeToBytes
 * returns an empty array and SerializeLengthDelimited writes a single zero length prefix. The
 * stream overloads differ only in where reading stops: end of stream, a varint prefix, or a
 * caller-given length.
 */
namespace Com.Quabeto.Core.Protocol.Player
{
	#region Using
	using SilentOrbit.ProtocolBuffers;
	using System.Collections.Generic;
	using System.IO;
	#endregion

	public class GetCashHashRequestMsg : IProtoBuf
	{	
		/// <summary>
		/// No field is ever assigned, so this returns the object as it was, whatever buffer holds.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static GetCashHashRequestMsg Deserialize(Stream stream)
		{
		  	var instance = new GetCashHashRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}
    	
    	public static GetCashHashRequestMsg DeserializeLengthDelimited(Stream stream)
    	{
    		GetCashHashRequestMsg instance = new GetCashHashRequestMsg();
    		GetCashHashRequestMsg.DeserializeLengthDelimited(stream, instance);
			return instance;
    	}
		
		public static GetCashHashRequestMsg DeserializeLength(Stream stream, int length)
		{
			GetCashHashRequestMsg instance = new GetCashHashRequestMsg();
			GetCashHashRequestMsg.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GetCashHashRequestMsg Deserialize(byte[] buffer)
		{
			GetCashHashRequestMsg instance = new GetCashHashRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GetCashHashRequestMsg Deserialize(byte[] buffer, GetCashHashRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// An empty stream returns at once; any other content must still form well-formed keys and
		/// values, or the parser throws.
		/// </summary>
		public static GetCashHashRequestMsg Deserialize(Stream stream, GetCashHashRequestMsg instance)
		{
			while (true)
			{
				int i = stream.ReadByte();
				if (i == -1)
					break;
				// With no known fields, every key goes straight to ReadKey, which finishes it from
				// the byte already read; SkipKey then consumes the value by wire type.
				var key = ProtocolParser.ReadKey((byte)i, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");	
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
	
		/// <summary>
		/// A prefix of 0 sets the limit to the current position, so the loop ends before reading
		/// anything.
		/// </summary>
		public static GetCashHashRequestMsg DeserializeLengthDelimited(Stream stream, GetCashHashRequestMsg instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				//Read the next field header
				int i = stream.ReadByte();
				// End of stream before the limit throws, because the prefix announced more bytes.
				if (i == -1)
					throw new EndOfStreamException();
				var key = ProtocolParser.ReadKey((byte)i, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");	
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		/// <summary>
		/// Same as DeserializeLengthDelimited, with the length given by the caller and no prefix
		/// read.
		/// </summary>
		public static GetCashHashRequestMsg DeserializeLength(Stream stream, int length, GetCashHashRequestMsg instance)
		{
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				//Read the next field header
				int i = stream.ReadByte();
				if (i == -1)
					throw new EndOfStreamException();
				var key = ProtocolParser.ReadKey((byte)i, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");	
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		/// <summary>
		/// Writes nothing to stream: a message without fields encodes as zero bytes.
		/// </summary>
		public static void Serialize(Stream stream, GetCashHashRequestMsg instance)
		{
			var msField_ = ProtocolParser.Stack.Pop();
			ProtocolParser.Stack.Push(msField_);
		}

		/// <summary>
		/// Helper: Serialize to a byte array
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		public static byte[] SerializeToBytes(GetCashHashRequestMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The body is empty, so only the varint 00 reaches the stream.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, GetCashHashRequestMsg instance)
		{
			//Since we need to know the length beforehand we have no other chance than to copy the memory...
			var data = SerializeToBytes(instance);
			
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
}

}
