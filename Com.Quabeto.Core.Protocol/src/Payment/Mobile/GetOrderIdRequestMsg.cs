/*
 * Converts an order-id request holding two strings between objects and protocol buffer bytes,
 * using the SilentOrbit parser for keys, varints and length-prefixed strings. All three stream
 * deserializers share one tag loop: key byte 10 fills Store, 18 fills PackageName, and any other
 * key is read and its value skipped. They differ only in where that loop stops. The byte-array and
 * instance-less overloads wrap their input in a MemoryStream or a new object and delegate. Writing
 * always goes through Serialize, which throws when either string is null.
 */
namespace Com.Quabeto.Core.Protocol.Payment.Mobile
{
	#region Using
	using SilentOrbit.ProtocolBuffers;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	#endregion

	public class GetOrderIdRequestMsg : IProtoBuf
	{	
		/// <summary>
		/// Fills this object in place and returns it, so fields missing from buffer keep the values
		/// the object already held.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static GetOrderIdRequestMsg Deserialize(Stream stream)
		{
		  	var instance = new GetOrderIdRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}
    	
    	public static GetOrderIdRequestMsg DeserializeLengthDelimited(Stream stream)
    	{
    		GetOrderIdRequestMsg instance = new GetOrderIdRequestMsg();
    		GetOrderIdRequestMsg.DeserializeLengthDelimited(stream, instance);
			return instance;
    	}
		
		public static GetOrderIdRequestMsg DeserializeLength(Stream stream, int length)
		{
			GetOrderIdRequestMsg instance = new GetOrderIdRequestMsg();
			GetOrderIdRequestMsg.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GetOrderIdRequestMsg Deserialize(byte[] buffer)
		{
			GetOrderIdRequestMsg instance = new GetOrderIdRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GetOrderIdRequestMsg Deserialize(byte[] buffer, GetOrderIdRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until ReadByte reports end of stream, so the message must fill the rest of the
		/// stream; a field sent twice keeps its last value.
		/// </summary>
		public static GetOrderIdRequestMsg Deserialize(Stream stream, GetOrderIdRequestMsg instance)
		{
			while (true)
			{
				int i = stream.ReadByte();
				if (i == -1)
					break;
				switch (i)
				{
					// 10 is field 1 with wire type 2 (length-delimited); ReadString reads a varint
					// byte count and then that many UTF-8 bytes.
					case 10:
						instance.Store = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.PackageName = ProtocolParser.ReadString(stream);
						continue;
					default:
						// The first key byte was already consumed, so it is handed to ReadKey to
						// finish a multi-byte key; SkipKey steps over the value by wire type, and
						// break leaves only the switch, not the loop.
						var key = ProtocolParser.ReadKey((byte)i, stream);
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");	
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}
	
		/// <summary>
		/// Needs a stream that reports Position: a varint prefix of 5 read at position 0 leaves
		/// position 1, so the limit is 6; landing exactly on 6 ends the loop, while a field ending
		/// at 7 throws.
		/// </summary>
		public static GetOrderIdRequestMsg DeserializeLengthDelimited(Stream stream, GetOrderIdRequestMsg instance)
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
				// Running out of stream before the limit is an error here, because the prefix
				// promised more bytes.
				if (i == -1)
					throw new EndOfStreamException();
				switch(i)
				{
					case 10:
						instance.Store = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.PackageName = ProtocolParser.ReadString(stream);
						continue;
					default:
						var key = ProtocolParser.ReadKey((byte)i, stream);
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");	
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}
		
		/// <summary>
		/// Same bounded loop as DeserializeLengthDelimited, but the caller gives the length and no
		/// prefix is read.
		/// </summary>
		public static GetOrderIdRequestMsg DeserializeLength(Stream stream, int length, GetOrderIdRequestMsg instance)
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
				switch(i)
				{
					case 10:
						instance.Store = ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.PackageName = ProtocolParser.ReadString(stream);
						continue;
					default:
						var key = ProtocolParser.ReadKey((byte)i, stream);
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");	
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, GetOrderIdRequestMsg instance)
		{
			var msField_ = ProtocolParser.Stack.Pop();

			if (instance.Store == null)
				throw new ProtocolBufferException("Store is required by the proto specification.");
			// Store "ab" is written as 0A 02 61 62; an empty string gives 0A 00 and reads back as
			// empty, not null.
			stream.WriteByte(10);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Store));
			// When this throws, the Store bytes are already on the stream.
			if (instance.PackageName == null)
				throw new ProtocolBufferException("PackageName is required by the proto specification.");
			stream.WriteByte(18);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PackageName));
			ProtocolParser.Stack.Push(msField_);
		}

		/// <summary>
		/// Helper: Serialize to a byte array
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		public static byte[] SerializeToBytes(GetOrderIdRequestMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GetOrderIdRequestMsg instance)
		{
			//Since we need to know the length beforehand we have no other chance than to copy the memory...
			var data = SerializeToBytes(instance);
			
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
		public string Store{ get; set;}
		public string PackageName{ get; set;}
	}
}
