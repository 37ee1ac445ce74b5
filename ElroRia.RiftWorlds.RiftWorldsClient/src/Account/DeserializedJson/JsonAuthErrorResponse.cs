/*
 * Holds an error string and its description; ToString returns only error, so error_description
 * never appears.
 */
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.DeserializedJson
{
	[Preserve]
	public class JsonAuthErrorResponse
	{
		public string error;
		public string error_description;
		
		public override string ToString()
		{
			return error;
		}
	}
}
