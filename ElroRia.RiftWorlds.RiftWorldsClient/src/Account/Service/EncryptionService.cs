using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using LogCategory = ElroRia.RiftWorlds.GeneralUtilities.Logging.LogCategory;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Service
{
	public class EncryptionService : BaseService
	{
		private RSACryptoServiceProvider[] rsaProviders;
		/// <summary>
		/// Index 0 is a placeholder so that the server's key index can be used directly; index 0
		/// must never be requested.
		/// </summary>
		private string[] publicKeys = new string[]{
			"Not a valid index - ignore", // invalid index as RSAKeyProvider needs to start with one
			"<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?><RSAKeyValue><Modulus>zGB3drGMXWsy5a8/1PVDPdw4gwlbNXx+UelMlP+yi41LwJhx3moWGv0LVwXZ/jGc3yLw9mGB0OaPiwhoFJq7j/FkQrFU+/f7aircNSnbGHFqZh6bvtTu8Uo1dEVNNVLaRQdgD6w8Z185yf0GDcpniAz2NOPiO1v7uJvGiEhqOF82ijpadLJYCCqwQBXTMuDpI+s7QyI/1H5/XIEim7POMuGfxt3vm1OjALAAah142NUXYDV59r4gQv/EbQoxm6zlp3eKHwktAnuAu0v5eAZmRk4p6lxhZ9diIsmG8nteytfBKsmohrEgmz8gzYlowQyBdtfU45csoOulQQ1U9rIRfQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>"
		};

		public EncryptionService()
		{
			// creating a nice and shiny RSACryptoServiceProvider is AFAIK pretty expensive so cache it
			// also: one challenge is sent with multiple keys so it's good to have more than one for the same challenge
			rsaProviders = new RSACryptoServiceProvider[publicKeys.Length];
		}

		public byte[] Encrypt(string challenge, string token, int keyIndex)
		{
			return EncryptWith(challenge, token, keyIndex);        
		}
		
	   	private byte[] EncryptWith(string challenge, string token, int keyIndex)
		{
			// crappy load on demand - saves allocations in case not all keys are used ;)
			if (rsaProviders[keyIndex] == null)
			{
				rsaProviders[keyIndex] = CreateRSAProvider(keyIndex);
			}

			// The plaintext is "challenge;token" in ASCII, so the token must fit the RSA OAEP size
			// limit of the key, and non-ASCII characters become '?'.
			byte[] encryptee = System.Text.Encoding.ASCII.GetBytes(challenge + ";" + token);
			// The second argument true selects OAEP padding, which the server must use to decrypt.
			return rsaProviders[keyIndex].Encrypt(encryptee, true);
		}

		private RSACryptoServiceProvider CreateRSAProvider(int keyIndex)
		{
			try
			{
				RSAParameters key = CreateRSAParamsFromXML(publicKeys[keyIndex]);

				RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
				// Keeps the imported public key out of the machine key store.
				provider.PersistKeyInCsp = false;
				provider.ImportParameters(key);

				return provider;
			}
			catch
			{
				Log.Info(LogCategory.Config, (int)LogCode.Config.INVALID_KEY, "Encryption Failed");
			}

			return null;
		}

		/// <summary>
		/// Create RSAParameters from public key xml string
		/// </summary>
		/// <param name="key">the public key in xml schema format</param>
		/// <returns>RSAParameters the parametrized RSA object</returns>
		private RSAParameters CreateRSAParamsFromXML( string key )
		{
			// If an element is missing, its value stays empty and FromBase64String yields an empty
			// array, so the import is expected to fail.
			string modulus = string.Empty;
			string exponent = string.Empty;

			using ( XmlReader xmlReader = XmlReader.Create( new StringReader( key ) ) )
			{
				while ( xmlReader.Read())  
				{
					if ( xmlReader.NodeType == XmlNodeType.Element ) 
					{ 
						if (xmlReader.Name == "Modulus")
						{
							// Moves to the text node inside the element so that Value holds the
							// base64 content.
							xmlReader.Read();
							modulus = xmlReader.Value;
						} else if (xmlReader.Name == "Exponent")
						{
							xmlReader.Read();
							exponent = xmlReader.Value;
						}
					}
				}
			}

			return new RSAParameters()
			{
				Modulus = System.Convert.FromBase64String(modulus),
				Exponent = System.Convert.FromBase64String(exponent)
			};

		}

	}
}
