/*
 * Answers the server's login challenge. It combines the challenge with the stored access token,
 * encrypts the result with the public key chosen by the response's KeyIndex, and passes the bytes
 * on through InternalLoginRequestSignal.
 */
using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	/// <summary>
	/// AuthChallengeResponseCommand.
	/// </summary>

	internal class AuthChallengeResponseCommand : AGameServerMessageCommand<PrepareLoginResponse>
	{
		public override void HandleResponse()
		{
			// Reads the token held by AuthTokenService, so a token should already have been
			// fetched.
			string accessToken = ServiceRegistry.Get<AuthTokenService>().AuthToken.AccessToken;
			byte[] encryptedData = ServiceRegistry.Get<EncryptionService>().Encrypt(MessageObject.Challenge, accessToken, MessageObject.KeyIndex);

			SignalRegistry<byte[]>.Get<InternalLoginRequestSignal>().Dispatch(encryptedData);
		}
	}
}
