/*
 * Converts an open-transaction-list request, which carries one Store string, between objects and
 * protocol buffer bytes, and also implements Core.Payment.IOTLRequest. When reading, key byte 10
 * fills Store, and every other field is read and skipped, so input with extra fields still parses.
 * Deserialize reads to end of stream, DeserializeLengthDelimited stops after a varint length
 * prefix, and DeserializeLength stops after a caller-given length. The other overloads create an
 * instance or wrap a byte array, then delegate. Serialize needs Store and writes no other field.
 */
namespace Com.Quabeto.Core.Protocol.Payment.Mobile
{
	#region Using
	using SilentOrbit.ProtocolBuffers;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	#endregion

	public class OpenTransactionListRequestMsg : global::Core.Payment.IOTLRequest, IProtoBuf
	{	
		/// <summary>
		/// Fills this object in place; if buffer has no Store field, the previous Store value
		/// stays.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static OpenTransactionListRequestMsg Deserialize(Stream stream)
		{
		  	var instance = new OpenTransactionListRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}
    	
    	public static OpenTransactionListRequestMsg DeserializeLengthDelimited(Stream stream)
    	{
    		OpenTransactionListRequestMsg instance = new OpenTransactionListRequestMsg();
    		OpenTransactionListRequestMsg.DeserializeLengthDelimited(stream, instance);
			return instance;
    	}
		
		public static OpenTransactionListRequestMsg DeserializeLength(Stream stream, int length)
		{
			OpenTransactionListRequestMsg instance = new OpenTransactionListRequestMsg();
			OpenTransactionListRequestMsg.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static OpenTransactionListRequestMsg Deserialize(byte[] buffer)
		{
			OpenTransactionListRequestMsg instance = new OpenTransactionListRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static OpenTransactionListRequestMsg Deserialize(byte[] buffer, OpenTransactionListRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Stops only when ReadByte returns -1, so every byte left in the stream is treated as part
		/// of this message; a repeated Store keeps its last value.
		/// </summary>
		public static OpenTransactionListRequestMsg Deserialize(Stream stream, OpenTransactionListRequestMsg instance)
		{
			while (true)
			{
				int i = stream.ReadByte();
				if (i == -1)
					break;
				switch (i)
				{
					// 10 is field 1 with wire type 2: a varint length, then UTF-8 bytes.
					case 10:
						instance.Store = ProtocolParser.ReadString(stream);
						continue;
					default:
						// The first key byte was already read, so ReadKey is given it to finish
						// the key; break leaves the switch and the while loop reads the next key.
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
		/// Example: a prefix of 4 read at position 10 leaves position 11, so the limit is 15; a
		/// field ending at 16 throws instead of stopping.
		/// </summary>
		public static OpenTransactionListRequestMsg DeserializeLengthDelimited(Stream stream, OpenTransactionListRequestMsg instance)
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
				// End of stream inside the announced length is an error rather than a normal
				// finish.
				if (i == -1)
					throw new EndOfStreamException();
				switch(i)
				{
					case 10:
						instance.Store = ProtocolParser.ReadString(stream);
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
		/// Like DeserializeLengthDelimited, but the length comes from the caller and nothing is
		/// read as a prefix.
		/// </summary>
		public static OpenTransactionListRequestMsg DeserializeLength(Stream stream, int length, OpenTransactionListRequestMsg instance)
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

		public static void Serialize(Stream stream, OpenTransactionListRequestMsg instance)
		{
			var msField_ = ProtocolParser.Stack.Pop();

			// A null Store throws before any byte is written; an empty Store is written as 0A 00.
			if (instance.Store == null)
				throw new ProtocolBufferException("Store is required by the proto specification.");
			stream.WriteByte(10);
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Store));
			ProtocolParser.Stack.Push(msField_);
		}

		/// <summary>
		/// Helper: Serialize to a byte array
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		public static byte[] SerializeToBytes(OpenTransactionListRequestMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Store "x" serializes to 0A 01 78, so this writes 03 0A 01 78.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, OpenTransactionListRequestMsg instance)
		{
			//Since we need to know the length beforehand we have no other chance than to copy the memory...
			var data = SerializeToBytes(instance);
			
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
		public string Store{ get; set;}
	}
}
