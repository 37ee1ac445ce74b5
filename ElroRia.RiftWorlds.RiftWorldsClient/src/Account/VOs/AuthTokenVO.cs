using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.DeserializedJson;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs
{
	/// <summary>
	/// Auth token VO.
	/// </summary>

	public class AuthTokenVO
	{
		/// <summary>
		/// Seconds subtracted from the lifetime, e.g. expires_in 3600 makes the token count as
		/// expired 3590 s after receipt.
		/// </summary>
		private const int buffer = 10;
		private readonly long expireTime;
		
		public string AccessToken { get; set; }
		public string TokenType { get; set; }
		public string RefreshToken { get; set; }
		public int ExpiresIn { get; set; }
		public string Scope { get; set; }
		
		public AuthTokenVO()
		{
			// Expiry at the Unix epoch makes a default token always invalid.
			expireTime = 0;
		}

		public AuthTokenVO(JsonAuthResponse authResponse)
		{
			AccessToken = authResponse.access_token;
			TokenType = authResponse.token_type;
			RefreshToken = authResponse.refresh_token;
			ExpiresIn = authResponse.expires_in;
			Scope = authResponse.scope;
			expireTime = DateTimeHelper.ToUnixTime(DateTime.UtcNow) + ExpiresIn - buffer; // buffer because we don't want to get rejected due to a session forced to be expired
		}

		/// <summary>
		/// Determines whether this instance is valid.
		/// </summary>
		/// <returns><c>true</c> if this instance is valid; otherwise, <c>false</c>.</returns>

		public bool IsValid()
		{
			// Both sides are Unix seconds in UTC.
			return DateTimeHelper.ToUnixTime(DateTime.UtcNow) < expireTime;
		}
	}
}
