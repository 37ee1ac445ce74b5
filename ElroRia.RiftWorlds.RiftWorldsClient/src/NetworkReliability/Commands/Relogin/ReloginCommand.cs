/*
 * Re-establishes authentication by choosing one of two signal paths depending on whether the
 * stored auth token is still valid.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Commands.Relogin
{ 
    public class ReloginCommand : Command
    {
        //----------------------------------------------------------------------
        public override void Execute()
        {
            AuthTokenVO authToken = ServiceRegistry.Get<AuthTokenService>().AuthToken;

            // A valid token only needs a new challenge, so the parameterless challenge signal is
            // sent; otherwise a new token is requested using the account data held in
            // AccountModel.
            if (authToken.IsValid())
            {
                AuthChallengeRequestSignal authChallengeRequestSignal =
                    SignalRegistry.Get<AuthChallengeRequestSignal>();
                authChallengeRequestSignal.Dispatch();
            }

            else
            {
                AccountVO accountVO = ModelRegistry.Get<AccountModel>().AccountVO;

                // The registry's generic argument matches the AccountVO payload that Dispatch
                // receives below.
                AuthTokenRequestSignal authTokenRequestSignal =
                    SignalRegistry<AccountVO>.Get<AuthTokenRequestSignal>();

                authTokenRequestSignal.Dispatch(accountVO);
            }
        }
        //----------------------------------------------------------------------
    }
}
