/*
 * Converts a response holding a numeric error code and an optional hash string between objects and
 * protocol buffer bytes with the SilentOrbit parser. Key byte 8 carries ErrorCode as a varint, and
 * key 18 carries CashHash as a length-prefixed UTF-8 string; any other field is skipped. The
 * stream deserializers share that loop and stop at end of stream, after a length prefix, or after
 * a caller-given length. Serialize always writes ErrorCode and writes CashHash only when it is not
 * null.
 */
namespace Com.Quabeto.Core.Protocol.Player
{
	#region Using
	using SilentOrbit.ProtocolBuffers;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	#endregion

	public class GetCashHashResponseMsg : IProtoBuf
	{	
		/// <summary>
		/// Fills this object in place, so a buffer lacking CashHash keeps any CashHash set before.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static GetCashHashResponseMsg Deserialize(Stream stream)
		{
		  	var instance = new GetCashHashResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}
    	
    	public static GetCashHashResponseMsg DeserializeLengthDelimited(Stream stream)
    	{
    		GetCashHashResponseMsg instance = new GetCashHashResponseMsg();
    		GetCashHashResponseMsg.DeserializeLengthDelimited(stream, instance);
			return instance;
    	}
		
		public static GetCashHashResponseMsg DeserializeLength(Stream stream, int length)
		{
			GetCashHashResponseMsg instance = new GetCashHashResponseMsg();
			GetCashHashResponseMsg.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GetCashHashResponseMsg Deserialize(byte[] buffer)
		{
			GetCashHashResponseMsg instance = new GetCashHashResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GetCashHashResponseMsg Deserialize(byte[] buffer, GetCashHashResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Loops to end of stream; on a new instance a missing ErrorCode stays 0, a missing
		/// CashHash stays null, and a repeated field keeps its last value.
		/// </summary>
		public static GetCashHashResponseMsg Deserialize(Stream stream, GetCashHashResponseMsg instance)
		{
			while (true)
			{
				int i = stream.ReadByte();
				if (i == -1)
					break;
				switch (i)
				{
					// 8 is field 1 with wire type 0, a varint read as a uint.
					case 8:
						instance.ErrorCode = ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.CashHash = ProtocolParser.ReadString(stream);
						continue;
					default:
						// ReadKey finishes a key from the byte already read; field 0 is rejected,
						// and SkipKey consumes the unknown value so the loop can continue.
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
		/// The limit is the position after the prefix plus the prefix value; stopping exactly on it
		/// is normal, overshooting throws, and an early end of stream throws EndOfStreamException.
		/// </summary>
		public static GetCashHashResponseMsg DeserializeLengthDelimited(Stream stream, GetCashHashResponseMsg instance)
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
				if (i == -1)
					throw new EndOfStreamException();
				switch(i)
				{
					case 8:
						instance.ErrorCode = ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.CashHash = ProtocolParser.ReadString(stream);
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
		/// Same bounded loop, but the caller gives the length and no prefix is read.
		/// </summary>
		public static GetCashHashResponseMsg DeserializeLength(Stream stream, int length, GetCashHashResponseMsg instance)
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
					case 8:
						instance.ErrorCode = ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.CashHash = ProtocolParser.ReadString(stream);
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

		public static void Serialize(Stream stream, GetCashHashResponseMsg instance)
		{
			var msField_ = ProtocolParser.Stack.Pop();

			// A uint has no unset state, so ErrorCode is written even when 0, as 08 00; a value of
			// 300 becomes 08 AC 02.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt32(stream, instance.ErrorCode);
			// A null CashHash is omitted, while an empty one is written as 12 00 and reads back as
			// empty rather than null.
			if (instance.CashHash != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.CashHash));
			}
			ProtocolParser.Stack.Push(msField_);
		}

		/// <summary>
		/// Helper: Serialize to a byte array
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		public static byte[] SerializeToBytes(GetCashHashResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// With ErrorCode 0 and CashHash null, the body is 08 00, so this writes 02 08 00.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, GetCashHashResponseMsg instance)
		{
			//Since we need to know the length beforehand we have no other chance than to copy the memory...
			var data = SerializeToBytes(instance);
			
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
		public uint ErrorCode{ get; set;}
		public string CashHash{ get; set;}
	}
}
