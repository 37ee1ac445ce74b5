/*
 * Builds a LoginRequest from login bytes that arrive already encrypted, device details from
 * DeviceInfoModel and the current session id. It sends the request as a blocking Login game
 * command and then sets the auth state to InternalLoginStarted.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Device.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Session.Model;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	internal class InternalLoginRequestCommand : Command<byte[]>
	{
		public override void Execute(byte[] encryptedData)
		{
			DeviceInfoModel deviceInfoModel = ModelRegistry.Get<DeviceInfoModel>();

			// PlatformId and DeviceId are the model's enum values cast to int; LoginSourceId and
			// RegistrationTypeId are the same for every request built here.
			LoginRequest loginRequestMessage = new LoginRequest
			{
				LoginData = encryptedData,
				AccountHash = deviceInfoModel.AccountHash,
				TimezoneId = deviceInfoModel.TimezoneId,
				Language = deviceInfoModel.DeviceLanguage,
				PlatformId = (int)deviceInfoModel.PlatformId,
				DeviceId = (int)deviceInfoModel.DeviceCategory,
				SessionId = ModelRegistry.Get<SessionModel>().SessionId,
				LoginSourceId = 4,
				RegistrationTypeId = 1
			};

			SendServerMessageSignal sendServerMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
			sendServerMessageSignal.Dispatch(GameCommands.Login, loginRequestMessage, NetworkRequestTypes.Blocking);
			// The state moves to InternalLoginStarted right after the send is dispatched, not when
			// a reply arrives.
			SignalRegistry<AuthStates>.Get<UpdateAuthStateSignal>().Dispatch(AuthStates.InternalLoginStarted);
		}
	}
}
