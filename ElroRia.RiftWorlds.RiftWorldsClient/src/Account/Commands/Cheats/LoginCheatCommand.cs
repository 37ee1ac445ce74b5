#if UNITY_EDITOR || ENABLE_AUTH_TOKEN_CHEATS
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands.Cheats
{
    internal class LoginCheatCommand : Command<AccountVO>
    {
        public override void Execute(AccountVO account)
        {
            AccountModel accountModel = ModelRegistry.Get<AccountModel>();

            accountModel.CheatUpdateAccount(account);

            if (accountModel.AccountVO.IsValid())
            {
                SignalRegistry.Get<LoginSuccessfulSignal>().AddListener(OnLoggedIn);
                SignalRegistry<AccountVO>.Get<InitiateLoginSignal>().Dispatch(accountModel.AccountVO);
                return;
            }

            Log.Error(LogCategory.ACCOUNT, "Unable to login! No login data found! Try to register new user!");
        }

        private void OnLoggedIn()
        {
            SignalRegistry.Get<LoginSuccessfulSignal>().RemoveListener(OnLoggedIn);

            AccountModel accountModel = ModelRegistry.Get<AccountModel>();
            accountModel.SaveToLocalStorage();
        }
    }
}
#endif
