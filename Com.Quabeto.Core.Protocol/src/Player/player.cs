/*
 * Defines a request and response pair encoded as protocol-buffers messages. The request carries a
 * required Store string and an optional PackageName; the response carries an unsigned error code
 * and an optional string of JSON text. Each class decodes with three loops (to end of stream, up
 * to a varint length prefix, or up to a caller-given count) that dispatch on the first key byte
 * and skip unknown fields. Each also has a Serialize method that every byte-producing path calls.
 * The response also exposes its fields through an interface, with the code as int, and adds
 * FromBytes, which replaces its contents instead of merging.
 */
namespace Com.Quabeto.Core.Protocol.Player
{

	/// <summary>
	/// Field 1 Store uses key byte 10 and field 2 PackageName uses key byte 18; both are
	/// length-delimited UTF-8 strings.
	/// </summary>
	public class PaymentPackageListRequestMsg : global::Core.Payment.IPPLRequest, global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Must be non-null for Serialize, which throws otherwise.
		/// </summary>
		public string Store {
			get;
			set;
		}

		/// <summary>
		/// Optional: left out of the output when null, and left null after decoding if absent.
		/// </summary>
		public string PackageName {
			get;
			set;
		}

		#region IProtoBuf interface methods

		/// <summary>
		/// Decodes into this object, overwriting only the fields present in buffer.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg.Deserialize (buffer, this);
		}

		#endregion

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg Deserialize (global::System.IO.Stream stream)
		{
			global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance = new global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg ();
			Deserialize (stream, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg DeserializeLengthDelimited (global::System.IO.Stream stream)
		{
			global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance = new global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg ();
			DeserializeLengthDelimited (stream, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg DeserializeLength (global::System.IO.Stream stream, int length)
		{
			global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance = new global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg ();
			DeserializeLength (stream, length, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg Deserialize (byte[] buffer)
		{
			global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance = new global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg ();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize (ms, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg Deserialize (byte[] buffer, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize (ms, instance);
			return instance;
		}

		/// <summary>
		/// Key 10 is (1 &lt;&lt; 3) | 2 and key 18 is (2 &lt;&lt; 3) | 2. For example, 0A 01 78 12
		/// 01 70 decodes to Store "x" and PackageName "p". A repeated field keeps the last value,
		/// and nothing here checks that Store arrived.
		/// </summary>
		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg Deserialize (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte ();
				// Without a length bound, end of stream is the normal end of the message.
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
				case 10:
					instance.Store = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				case 18:
					instance.PackageName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				default:
					// Any other first byte begins a key this class does not map, possibly a
					// multi-byte one; ReadKey completes it and SkipKey consumes its payload
					// according to its wire type.
					var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
					// Field number 0 cannot occur in valid protobuf, so the stream is treated as
					// corrupt or misaligned.
					if (key.Field == 0)
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}

			
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg DeserializeLengthDelimited (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance)
		{
			// The varint prefix plus the current Position gives the absolute end. Reading Position
			// needs a stream that supports it.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte ();
				// Inside the bound, end of stream means the message was truncated, so this throws
				// rather than stopping quietly.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException ();
				switch (keyByte)
				{
				case 10:
					instance.Store = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				case 18:
					instance.PackageName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				default:
					var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
					if (key.Field == 0)
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}
			// A field payload that crosses the end leaves Position beyond it and is rejected.
			if (stream.Position != length)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Read past max limit");
			
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg DeserializeLength (global::System.IO.Stream stream, int length, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance)
		{
			// The end comes from the caller's length rather than a prefix; a length of 0 skips the
			// loop and returns the instance unchanged.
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
					instance.PackageName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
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
			return global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg.SerializeToBytes (this);
		}

		public static void Serialize (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance)
		{
			// The Store check runs before any byte is written, so a null Store leaves stream
			// unchanged.
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop ();
			if (instance.Store == null)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Store is required by the proto specification.");
			stream.WriteByte (10);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes (stream, global::System.Text.Encoding.UTF8.GetBytes (instance.Store));
			// Null and empty differ on the wire: null writes nothing, while an empty string writes
			// 12 00 and decodes back as an empty string.
			if (instance.PackageName != null)
			{
				stream.WriteByte (18);
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes (stream, global::System.Text.Encoding.UTF8.GetBytes (instance.PackageName));
			}
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push (ms);
		}

		public static byte[] SerializeToBytes (global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance)
		{
			using (var ms = new global::System.IO.MemoryStream()) {
				Serialize (ms, instance);
				return ms.ToArray ();
			}
		}
		
		/// <summary>
		/// Serializes to an array first so the varint length prefix can be written ahead of the
		/// body.
		/// </summary>
		public static void SerializeLengthDelimited (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg instance)
		{
			byte[] buffer = global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListRequestMsg.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
			stream.Write (buffer, 0, buffer.Length);
		}

	}

	/// <summary>
	/// Field 1 ErrorCode is a varint behind key byte 8, and field 2 PackageListJson is a
	/// length-delimited string behind key byte 18.
	/// </summary>
	public class PaymentPackageListResponseMsg : global::Core.Payment.IPPLResponse, global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Unsigned on the wire and here, but exposed as int through the interface members at the
		/// end of the class.
		/// </summary>
		public uint ErrorCode {
			get;
			set;
		}

		/// <summary>
		/// Carried as an opaque UTF-8 string; nothing in this class parses the JSON.
		/// </summary>
		public string PackageListJson {
			get;
			set;
		}

		#region IProtoBuf interface methods

		/// <summary>
		/// Merges into this object, keeping fields absent from buffer, unlike FromBytes, which
		/// resets them.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject (byte[] buffer)
		{
			return global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg.Deserialize (buffer, this);
		}

		#endregion

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg Deserialize (global::System.IO.Stream stream)
		{
			global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance = new global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg ();
			Deserialize (stream, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg DeserializeLengthDelimited (global::System.IO.Stream stream)
		{
			global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance = new global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg ();
			DeserializeLengthDelimited (stream, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg DeserializeLength (global::System.IO.Stream stream, int length)
		{
			global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance = new global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg ();
			DeserializeLength (stream, length, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg Deserialize (byte[] buffer)
		{
			global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance = new global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg ();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize (ms, instance);
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg Deserialize (byte[] buffer, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize (ms, instance);
			return instance;
		}

		/// <summary>
		/// For example, 08 03 12 02 5B 5D decodes to ErrorCode 3 and PackageListJson "[]". An
		/// absent field keeps whatever the instance already held.
		/// </summary>
		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg Deserialize (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte ();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
				case 8:
					instance.ErrorCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
					continue;
				case 18:
					instance.PackageListJson = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				default:
					// Keys other than 8 and 18 are fully decoded by ReadKey and their payload
					// skipped by SkipKey, so extra fields are tolerated.
					var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
					if (key.Field == 0)
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}

			
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg DeserializeLengthDelimited (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance)
		{
			// Converts the varint body length into an absolute end; prefix 6 read at Position 0
			// gives an end of 7.
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
			length += stream.Position;
			while (stream.Position < length)
			{
				int keyByte = stream.ReadByte ();
				// The length promised more bytes than the stream holds, so decoding fails.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException ();
				switch (keyByte)
				{
				case 8:
					instance.ErrorCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
					continue;
				case 18:
					instance.PackageListJson = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
					continue;
				default:
					var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey ((byte)keyByte, stream);
					if (key.Field == 0)
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Invalid field id: 0, something went wrong in the stream");
					
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey (stream, key);
					continue;
				}
			}
			// A field that ran past the computed end is rejected here.
			if (stream.Position != length)
				throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException ("Read past max limit");
			
			return instance;
		}

		public static global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg DeserializeLength (global::System.IO.Stream stream, int length, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance)
		{
			// Same bounded loop, with the byte count given by the caller instead of read from the
			// stream.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte ();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException ();
				switch (keyByte)
				{
				case 8:
					instance.ErrorCode = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32 (stream);
					continue;
				case 18:
					instance.PackageListJson = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString (stream);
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
			return global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg.SerializeToBytes (this);
		}

		/// <summary>
		/// ErrorCode is written even when 0, and PackageListJson only when non-null. ErrorCode 0
		/// with a null string serializes to just 08 00.
		/// </summary>
		public static void Serialize (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance)
		{
			var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop ();
			stream.WriteByte (8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, instance.ErrorCode);
			if (instance.PackageListJson != null)
			{
				stream.WriteByte (18);
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes (stream, global::System.Text.Encoding.UTF8.GetBytes (instance.PackageListJson));
			}
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push (ms);
		}

		public static byte[] SerializeToBytes (global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance)
		{
			using (var ms = new global::System.IO.MemoryStream()) {
				Serialize (ms, instance);
				return ms.ToArray ();
			}
		}

		/// <summary>
		/// The length prefix needs the body's size, so the body is built in memory before either is
		/// written.
		/// </summary>
		public static void SerializeLengthDelimited (global::System.IO.Stream stream, global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg instance)
		{
			byte[] buffer = global::Com.Quabeto.Core.Protocol.Player.PaymentPackageListResponseMsg.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32 (stream, (uint)buffer.Length);
			stream.Write (buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Decodes into a fresh instance and copies both fields. A field absent from bytes
		/// therefore ends up 0 or null here, instead of keeping its earlier value as ToObject
		/// would.
		/// </summary>
		public void FromBytes (byte[] bytes)
		{
			var deserialized = Deserialize (bytes);
			this.ErrorCode = deserialized.ErrorCode;
			this.PackageListJson = deserialized.PackageListJson;
		}

		/// <summary>
		/// Explicit interface member that returns the same string as the public property.
		/// </summary>
		string global::Core.Payment.IPPLResponse.PackageListJson{ get { return this.PackageListJson; }}
		/// <summary>
		/// The unsigned code is cast to int. In the default unchecked context, values above
		/// int.MaxValue wrap, so 4294967295 becomes -1.
		/// </summary>
		int global::Core.Payment.IPPLResponse.ErrorCode { get { return (int)this.ErrorCode; } }
	
	}

}
