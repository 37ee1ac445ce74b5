/*
 * Converts an order-id response, a numeric code plus an optional order id string, between objects
 * and protocol buffer bytes with the SilentOrbit parser. Key byte 8 carries ResponseCode as a
 * varint, and key 18 carries OrderId as a length-prefixed UTF-8 string; other fields are skipped.
 * The three stream deserializers share that loop and differ in whether they stop at end of stream,
 * after a length prefix, or after a caller-given length. Serialize writes the code every time and
 * the string only when it is set.
 */
namespace Com.Quabeto.Core.Protocol.Payment.Mobile
{
	#region Using
	using SilentOrbit.ProtocolBuffers;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	#endregion

	public class GetOrderIdResponseMsg : IProtoBuf
	{	
		/// <summary>
		/// Reuses this object, so a buffer without OrderId leaves any earlier OrderId in place.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}

		public static GetOrderIdResponseMsg Deserialize(Stream stream)
		{
		  	var instance = new GetOrderIdResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}
    	
    	public static GetOrderIdResponseMsg DeserializeLengthDelimited(Stream stream)
    	{
    		GetOrderIdResponseMsg instance = new GetOrderIdResponseMsg();
    		GetOrderIdResponseMsg.DeserializeLengthDelimited(stream, instance);
			return instance;
    	}
		
		public static GetOrderIdResponseMsg DeserializeLength(Stream stream, int length)
		{
			GetOrderIdResponseMsg instance = new GetOrderIdResponseMsg();
			GetOrderIdResponseMsg.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GetOrderIdResponseMsg Deserialize(byte[] buffer)
		{
			GetOrderIdResponseMsg instance = new GetOrderIdResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GetOrderIdResponseMsg Deserialize(byte[] buffer, GetOrderIdResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Loops to end of stream; on a new instance a missing ResponseCode stays 0 and a missing
		/// OrderId stays null.
		/// </summary>
		public static GetOrderIdResponseMsg Deserialize(Stream stream, GetOrderIdResponseMsg instance)
		{
			while (true)
			{
				int i = stream.ReadByte();
				if (i == -1)
					break;
				switch (i)
				{
					// 8 is field 1 with wire type 0, a varint read here as a uint.
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.OrderId = ProtocolParser.ReadString(stream);
						continue;
					default:
						// ReadKey completes a key whose first byte is already read; field 0 cannot
						// appear in valid input, and SkipKey consumes the unknown value so parsing
						// can go on.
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
		/// The limit is the position after the varint prefix plus its value; reaching it exactly
		/// ends the loop, passing it throws, and end of stream before it throws
		/// EndOfStreamException.
		/// </summary>
		public static GetOrderIdResponseMsg DeserializeLengthDelimited(Stream stream, GetOrderIdResponseMsg instance)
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
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.OrderId = ProtocolParser.ReadString(stream);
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
		/// Same loop bounded by the caller's length, with no prefix read from the stream.
		/// </summary>
		public static GetOrderIdResponseMsg DeserializeLength(Stream stream, int length, GetOrderIdResponseMsg instance)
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
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
					case 18:
						instance.OrderId = ProtocolParser.ReadString(stream);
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

		public static void Serialize(Stream stream, GetOrderIdResponseMsg instance)
		{
			var msField_ = ProtocolParser.Stack.Pop();

			// The uint has no unset state, so the code is written even when 0; for example 300 is
			// written as 08 AC 02.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt32(stream, instance.ResponseCode);
			// A null OrderId is left out, and a reader then keeps OrderId null.
			if (instance.OrderId != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.OrderId));
			}
			ProtocolParser.Stack.Push(msField_);
		}

		/// <summary>
		/// Helper: Serialize to a byte array
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		public static byte[] SerializeToBytes(GetOrderIdResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// A 4-byte body is written as prefix 04 followed by the 4 bytes, 5 bytes in total.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, GetOrderIdResponseMsg instance)
		{
			//Since we need to know the length beforehand we have no other chance than to copy the memory...
			var data = SerializeToBytes(instance);
			
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	
		public uint ResponseCode{ get; set;}
		public string OrderId{ get; set;}
	}
}
