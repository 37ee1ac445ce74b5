/*
 * Encodes and decodes a protocol-buffers message holding an unsigned response code as field 1 and
 * a repeated list of strings as field 2. The static Deserialize overloads differ only in where
 * they stop reading: at end of stream, at a varint length prefix read first, or after a byte count
 * the caller gives. The byte-array and one-argument forms wrap a MemoryStream or create a fresh
 * instance and then delegate to those three loops. Every byte-producing path goes through
 * Serialize.
 */
namespace Com.Quabeto.Core.Protocol.Payment.Mobile
{

	public class OpenTransactionListResponseMsg : global::Core.Payment.IOTLResponse, global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, a varint after key byte 8. Serialize writes it even when it is 0, and a decoded
		/// message that lacks it leaves it at 0.
		/// </summary>
		public uint ResponseCode {
			get;
			set;
		}

		/// <summary>
		/// Field 2, repeated: each string is its own key-18 entry, so order is kept. A null list
		/// writes nothing, but every decode loop replaces null with an empty list, so null does not
		/// survive a round trip.
		/// </summary>
		public global::System.Collections.Generic.List<string> Transactions {
			get;
			set;
		}

		#region IProtoBuf interface methods

		/// <summary>
		/// Fills this object in place. The decoders append to Transactions without clearing it, so
		/// strings already held stay in front of the decoded ones. ResponseCode changes only if the
		/// buffer carries field 1.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg.Deserialize (buffer, this);
		}

		#endregion

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg Deserialize (global::System.IO.Stream stream)
		{
			global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance = new global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg ();
			Deserialize (stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the body, as SerializeLengthDelimited writes it.
		/// </summary>
		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg DeserializeLengthDelimited (global::System.IO.Stream stream)
		{
			global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance = new global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg ();
			DeserializeLengthDelimited (stream, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg DeserializeLength (global::System.IO.Stream stream, int length)
		{
			global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance = new global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg ();
			DeserializeLength (stream, length, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg Deserialize (byte[] buffer)
		{
			global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance = new global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg ();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize (ms, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg Deserialize (byte[] buffer, global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize (ms, instance);
			return instance;
		}

		/// <summary>
		/// Key bytes are (field number &lt;&lt; 3) | wire type: 8 is field 1 as a varint and 18 is
		/// field 2 as length-delimited. For example, 08 05 12 02 61 62 decodes to ResponseCode 5
		/// and Transactions ["ab"]. A repeated field 1 overwrites the earlier value, while a
		/// repeated field 2 appends.
		/// </summary>
		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg Deserialize (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance)
		{
			if (instance.Transactions == null)
				instance.Transactions = new global::System.Collections.Generic.List<string> ();
			while (true)
			{
				int keyByte = stream.ReadByte ();
				// With no length bound, end of stream is the normal end of the message; an empty
				// stream yields ResponseCode 0 and an empty list.
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
				case 8:
					instance.ResponseCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
					continue;
				case 18:
					instance.Transactions.Add (global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream));
					continue;
				default:
					// Any other first byte starts a key this class does not map, possibly a
					// multi-byte one. ReadKey finishes decoding it and SkipKey consumes its
					// payload by wire type, so unknown fields are ignored rather than rejected.
					var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
					// Field number 0 is invalid in protobuf, so it signals misaligned or corrupt
					// input.
					if (key.Field == 0)
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}

			
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg DeserializeLengthDelimited (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance)
		{
			if (instance.Transactions == null)
				instance.Transactions = new global::System.Collections.Generic.List<string> ();
			// The prefix becomes an absolute end position: prefix 6 read at offset 0 leaves
			// Position at 1, giving an end of 7. The stream must support Position.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte ();
				// Inside the bound, running out of bytes means the message was cut short, so this
				// throws instead of ending the loop.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException ();
				switch (keyByte)
				{
				case 8:
					instance.ResponseCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
					continue;
				case 18:
					instance.Transactions.Add (global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream));
					continue;
				default:
					var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
					if (key.Field == 0)
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}
			// A field whose payload crosses the bound leaves Position past it, and that is
			// rejected here; an example is a 5-byte string that starts 2 bytes before the end.
			if (stream.Position != length)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Read past max limit");
			
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg DeserializeLength (global::System.IO.Stream stream, int length, global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance)
		{
			if (instance.Transactions == null)
				instance.Transactions = new global::System.Collections.Generic.List<string> ();
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte ();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException ();
				switch (keyByte)
				{
				case 8:
					instance.ResponseCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
					continue;
				case 18:
					instance.Transactions.Add (global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream));
					continue;
				default:
					var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
					if (key.Field == 0)
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}
			if (stream.Position != limit)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Read past max limit");
			
			return instance;
		}

		public byte[] ToBytes ()
		{
			return global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg.SerializeToBytes (this);
		}

		/// <summary>
		/// ResponseCode is written unconditionally, then each Transactions entry in list order as
		/// key 18 plus a length-prefixed UTF-8 string.
		/// </summary>
		public static void Serialize (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance)
		{
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop ();
			stream.WriteByte (8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, instance.ResponseCode);
			if (instance.Transactions != null)
			{
				foreach (var element in instance.Transactions)
				{
					stream.WriteByte (18);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes (stream, global::System.Text.Encoding.UTF8.GetBytes (element));
				}
			}
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push (ms);
		}

		public static byte[] SerializeToBytes (global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance)
		{
			using (var ms = new global::System.IO.MemoryStream()) {
				Serialize (ms, instance);
				return ms.ToArray ();
			}
		}
		
		/// <summary>
		/// The body is built in memory first because its byte count must precede it as a varint; a
		/// 6-byte body gets the prefix 06.
		/// </summary>
		public static void SerializeLengthDelimited (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg instance)
		{
			byte[] buffer = global::Com.Quabeto.Core.Protocol.Payment.Mobile.OpenTransactionListResponseMsg.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
			stream.Write (buffer, 0, buffer.Length);
		}
	}

}
