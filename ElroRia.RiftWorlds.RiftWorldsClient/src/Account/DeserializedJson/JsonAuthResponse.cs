using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.DeserializedJson
{
	/// <summary>
	/// JSON response object received after requesting an authentication token from the server and no errors occured.
	/// </summary>

	[Preserve]
	public class JsonAuthResponse
	{
		public string access_token;
		public string token_type;
		public string refresh_token;
		public int expires_in;
		public string scope;
	}
}
