/*
 * Starts the login flow from whatever AccountModel holds. A valid stored account is sent straight
 * to login; otherwise a default local account is created from the model and a registration request
 * is dispatched with it instead.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands
{
    internal class LoginSequenceEntryPointCommand : Command
    {
        public override void Execute()
        {
            AccountModel accountModel = ModelRegistry.Get<AccountModel>();

            AccountVO accountVO = null;

            if (accountModel.AccountVO.IsValid())
            {
                accountVO = accountModel.AccountVO;
                SignalRegistry<AccountVO>.Get<InitiateLoginSignal>().Dispatch(accountVO);
            }
            else
            {
                accountVO = accountModel.CreateDefaultLocalAccount();
                SignalRegistry<AccountVO>.Get<RegisterUserRequestSignal>().Dispatch(accountVO);
            }
        }
    }
}
