using Com.Elroria.Riftworlds.Protobuf.Basic;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
	/// <summary>
	/// The login reply names the player behind the account; its id keys every player lookup, so
	/// it is stored before the account check that ends the login.
	/// </summary>
	internal class InternalLoginResponseCommand : AGameServerMessageCommand<LoginResponse>
	{
		public override void HandleResponse()
		{
			AccountVO account = ModelRegistry.Get<AccountModel>().AccountVO;
			if (MessageObject.PlayerId.HasValue)
			{
				account.Id = MessageObject.PlayerId.Value;
			}

			SignalRegistry<AccountVO>.Get<CheckAccountConnectRequiredSignal>().Dispatch(account);
		}
	}
}
