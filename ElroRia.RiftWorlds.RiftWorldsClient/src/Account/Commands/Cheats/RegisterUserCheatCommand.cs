#if UNITY_EDITOR || ENABLE_AUTH_TOKEN_CHEATS
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands.Cheats
{
	internal class RegisterUserCheatCommand : Command<AccountVO>
	{
		public override void Execute(AccountVO account)
		{
			AccountModel accountModel = ModelRegistry.Get<AccountModel>();

			AccountVO accountVO = accountModel.CreateDefaultLocalAccount();
			accountVO.Name = account.Name;
			accountVO.Email = account.Email;
			accountVO.Password = account.Password;
            
			SignalRegistry<AccountVO>.Get<RegisterUserRequestSignal>().Dispatch(accountVO);
		}
	}
}
#endif
