/*
 * Encodes and decodes a protocol-buffers message carrying two strings, Store as field 1 and
 * Receipt as field 2. Decoding accepts them in any order and leaves an absent one null, while
 * Serialize refuses to write a message missing either one. The decode overloads funnel into three
 * loops that stop at end of stream, at a varint length prefix, or after a caller-given count.
 * Every encode path, including ToBytes and the length-delimited form, goes through Serialize.
 */
namespace Com.Quabeto.Core.Protocol.Payment.Mobile
{

	public class VerifyPaymentReceiptRequestMsg : global::Core.Payment.IVPPRequest, global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, behind key byte 10 = (1 &lt;&lt; 3) | 2, a length-delimited UTF-8 string; must
		/// be non-null when serializing.
		/// </summary>
		public string Store {
			get;
			set;
		}

		/// <summary>
		/// Field 2, behind key byte 18 = (2 &lt;&lt; 3) | 2; must be non-null when serializing.
		/// </summary>
		public string Receipt {
			get;
			set;
		}

		#region IProtoBuf interface methods

		/// <summary>
		/// Decodes into this object, so a field absent from buffer keeps its current value instead
		/// of being reset.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg.Deserialize (buffer, this);
		}

		#endregion

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg Deserialize (global::System.IO.Stream stream)
		{
			global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance = new global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg ();
			Deserialize (stream, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg DeserializeLengthDelimited (global::System.IO.Stream stream)
		{
			global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance = new global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg ();
			DeserializeLengthDelimited (stream, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg DeserializeLength (global::System.IO.Stream stream, int length)
		{
			global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance = new global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg ();
			DeserializeLength (stream, length, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg Deserialize (byte[] buffer)
		{
			global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance = new global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg ();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize (ms, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg Deserialize (byte[] buffer, global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize (ms, instance);
			return instance;
		}

		/// <summary>
		/// Each key byte selects a field, and a field seen twice keeps the last value. Presence is
		/// not checked here: an empty stream yields both strings null, which Serialize would then
		/// reject.
		/// </summary>
		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg Deserialize (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte ();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
				case 10:
					instance.Store = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				case 18:
					instance.Receipt = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				default:
					// Unmapped keys, including multi-byte ones, are decoded and their payload
					// skipped, so extra fields do not break parsing.
					var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
					if (key.Field == 0)
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}

			
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg DeserializeLengthDelimited (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance)
		{
			// Turns the varint body length into an absolute end position; prefix 10 read at
			// Position 0 gives an end of 11.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte ();
				// Bytes promised by the length are missing, so the message is truncated.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException ();
				switch (keyByte)
				{
				case 10:
					instance.Store = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				case 18:
					instance.Receipt = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				default:
					var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
					if (key.Field == 0)
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}
			// Rejects a field that ran past the end computed from the prefix.
			if (stream.Position != length)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Read past max limit");
			
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg DeserializeLength (global::System.IO.Stream stream, int length, global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance)
		{
			// The caller supplies the body length and nothing is read for it; a length of 0 leaves
			// the instance unchanged.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte ();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException ();
				switch (keyByte)
				{
				case 10:
					instance.Store = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				case 18:
					instance.Receipt = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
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
			return global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg.SerializeToBytes (this);
		}

		/// <summary>
		/// Fields are checked and written one at a time. If Receipt is null, the Store bytes are
		/// already in stream when the exception is thrown, and SerializeToBytes returns nothing in
		/// that case. With Store "a" and Receipt "b" the output is 0A 01 61 12 01 62.
		/// </summary>
		public static void Serialize (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance)
		{
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop ();
			if (instance.Store == null)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Store is required by the proto specification.");
			stream.WriteByte (10);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes (stream, global::System.Text.Encoding.UTF8.GetBytes (instance.Store));
			if (instance.Receipt == null)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Receipt is required by the proto specification.");
			stream.WriteByte (18);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes (stream, global::System.Text.Encoding.UTF8.GetBytes (instance.Receipt));
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push (ms);
		}

		public static byte[] SerializeToBytes (global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance)
		{
			using (var ms = new global::System.IO.MemoryStream()) {
				Serialize (ms, instance);
				return ms.ToArray ();
			}
		}
		
		/// <summary>
		/// The body's length must be known before it can be prefixed, so it is serialized to an
		/// array first; a 6-byte body gets the prefix 06.
		/// </summary>
		public static void SerializeLengthDelimited (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg instance)
		{
			byte[] buffer = global::Com.Quabeto.Core.Protocol.Payment.Mobile.VerifyPaymentReceiptRequestMsg.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
			stream.Write (buffer, 0, buffer.Length);
		}
	}

}
