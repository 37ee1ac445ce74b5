/*
 * Computes a table-driven CRC-32 incrementally: the static constructor builds a 256-entry table
 * from the reflected polynomial, each Update folds bytes into the running hash, and Hash inverts
 * it for the final value. ByteHash gives that value in big-endian byte order and HexHash gives it
 * as uppercase hex. GetCrc32ForFile streams a file through Update in 1024-byte chunks.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	using System;
	using System.IO;
	using System.Text;


	/// <summary>
	/// Calculates a 32bit Cyclic Redundancy Checksum (CRC) using the same polynomial used by Ethernet
	/// </summary>
	public class Crc32
	{

		public const uint InitialPoly = 0xEDB88320;
		public const uint InitialHash = 0xffffffffU;
    
		static uint[] LookupData;

		static Crc32()
		{
			LookupData = new UInt32[256];

			// Each entry is the result of eight shift-and-xor steps on one byte value, so Update
			// can process a whole byte with one lookup.
			for(uint i = 0; i < 256; i++)
			{
				var crc = i;
	
				for (int j = 0; j < 8; j++) 
				{
					if ((crc & 1) == 1)
					{
						crc = (crc >> 1) ^ InitialPoly;
					}
					else 
					{
						crc >>= 1;
					}
				}
                
				LookupData[i] = crc;
			}
		}

		/// <summary>
		/// Running value before the final inversion; it starts at all ones and is never reset, so
		/// one instance covers one data stream.
		/// </summary>
		uint hash;

		public Crc32()
		{
			hash = InitialHash;
		}

		public uint Hash
		{
			get { return ~hash; }
		}

		public byte[] ByteHash
		{
			get 
			{ 
				var byteHash = BitConverter.GetBytes (Hash);

				if (BitConverter.IsLittleEndian) {
					Array.Reverse (byteHash);
				}

				return byteHash; 
			}
		}
	
		public string HexHash
		{

			get 
			{
				var hash = ByteHash;

				var num = hash.Length;

				var stringBuilder = new StringBuilder (16);

				for (var i = 0; i < num; ++i) {

					stringBuilder.Append (hash [i].ToString ("X2"));

				}

				return stringBuilder.ToString (); 
			}
		}

		public void Update (byte[] buffer)
		{
			Update (buffer, 0, buffer.Length);
		}

		public void Update (byte[] buffer, int size)
		{
			Update (buffer, 0, size);
		}

		public void Update (byte[] buffer, int start, int size)
		{
			var end = start + size;

			for (var i=start; i<end; i++) {

				// The hash's low byte xored with the input byte selects a table entry, which is
				// xored into the hash shifted right by eight; a start plus size past the buffer's
				// end throws IndexOutOfRangeException.
				hash = ((hash >> 8) ^ LookupData [buffer [i] ^ (hash & 0x000000FF)]);
			} 
		} 

		public static Crc32 GetCrc32ForFile(string filePath)
		{
			var crc32 = new Crc32();

			var buffer = new byte[1024];
			
			using (var file = File.Open (filePath, FileMode.Open, FileAccess.Read)) {
				
				var numRead = file.Read (buffer, 0, buffer.Length);

				while (numRead > 0) {

					crc32.Update (buffer, 0, numRead);

					numRead = file.Read (buffer, 0, buffer.Length);
				}

				file.Close ();
			}

			return crc32;
		}
	}
}
