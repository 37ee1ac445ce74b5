using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Commands.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Account.Signals.Cheats;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Persistence.Local.api;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Account.Config
{
    /// <summary>
    /// Wires the account and login flow: signals to commands, the account model, server responses,
    /// services and error recovery.
    /// </summary>
    internal class AccountConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            VersionCheckPassedSignal versionCheckPassedSignal = SignalRegistry.Get<VersionCheckPassedSignal>();
            // A passed version check starts the login sequence.
            SignalRegistry.Bind(versionCheckPassedSignal, new LoginSequenceEntryPointCommand());
            SignalRegistry<AuthStates>.Bind(new UpdateAuthStateSignal(), new UpdateAuthStateCommand());
            SignalRegistry<VOs.AccountVO>.Bind(new InitiateLoginSignal(), new InitiateLoginCommand());
            SignalRegistry<VOs.AccountVO>.Bind(new CheckAccountConnectRequiredSignal(), new CheckAccountConnectRequiredCommand());
            // Bound without a command here, so dispatching it runs no command from this entry.
            SignalRegistry.Bind(new LoginSuccessfulSignal());
            SignalRegistry<VOs.AccountVO>.Bind(new RegisterUserRequestSignal(), new RegisterUserRequestCommand());
            SignalRegistry<VOs.AccountVO>.Bind(new GetAuthTokenSignal(), new GetAuthTokenCommand());
            SignalRegistry<VOs.AccountVO>.Bind(new GetRequiredDataForAuthenticationSignal(), new GetRequiredDataForAuthenticationCommand());
            SignalRegistry<VOs.AccountVO>.Bind(new AuthTokenRequestSignal(), new AuthTokenRequestCommand());
            SignalRegistry.Bind(new AuthChallengeRequestSignal(), new AuthChallengeRequestCommand());
            SignalRegistry<byte[]>.Bind(new InternalLoginRequestSignal(), new InternalLoginRequestCommand());
#if UNITY_EDITOR || ENABLE_AUTH_TOKEN_CHEATS
            SignalRegistry<VOs.AccountVO>.Bind(new RegisterUserCheatSignal(), new RegisterUserCheatCommand());
            SignalRegistry<VOs.AccountVO>.Bind(new LoginCheatSignal(), new LoginCheatCommand());
#endif
            // Restarting reuses the same entry point command as the version check, so both paths
            // begin the login the same way.
            SignalRegistry.Bind(new RestartLoginSequenceSignal(), new LoginSequenceEntryPointCommand());
        }

        public override void SetupModelBindings()
        {
            ILocalKeyValueStorageProvider localKeyValueStorageProvider = ExternalDependenciesRegistry.Get<ILocalKeyValueStorageProvider>();
            // The model reads stored account values in its constructor, so the storage provider
            // must be registered before this runs.
            AccountModel accountModel = new AccountModel(localKeyValueStorageProvider);
            ModelRegistry.Bind(accountModel);
        }

        public override void SetupServerCommandBindings()
        {
            // The server command model must already be bound before this entry runs.
            ServerCommandModel serverCommandModel = ModelRegistry.Get<ServerCommandModel>();
            serverCommandModel.MapServerResponseCommand(GameCommands.PrepareLogin, new AuthChallengeResponseCommand());
            serverCommandModel.MapServerResponseCommand(GameCommands.Login, new InternalLoginResponseCommand());
        }

        public override void SetupServicesBindings()
        {
            IServerEndpointProvider endpointProvider = ExternalDependenciesRegistry.Get<IServerEndpointProvider>();

            AccountRegisterService accountRegisterService = new AccountRegisterService(endpointProvider);
            ServiceRegistry.Bind(accountRegisterService);

            AuthTokenService authTokenService = new AuthTokenService(endpointProvider);
            ServiceRegistry.Bind(authTokenService);

            AccountConnectService accountConnectService = new AccountConnectService(endpointProvider);
            ServiceRegistry.Bind(accountConnectService);

            EncryptionService encryptionService = new EncryptionService();
            ServiceRegistry.Bind(encryptionService);
        }

        public override void SetupNetworkErrorBindings()
        {
            ErrorPostActionModel errorPostActionModel = ModelRegistry.Get<ErrorPostActionModel>();
            // The restart signal is fetched from the registry, so SetupSignalCommandBindings must
            // have run first.
            RestartLoginSequenceSignal restartLoginSequenceSignal = SignalRegistry.Get<RestartLoginSequenceSignal>();
            // An invalid challenge or token restarts the whole login sequence instead of failing
            // it.
            errorPostActionModel.AddMapping(ErrorCodes.InvalidChallenge, restartLoginSequenceSignal);
            errorPostActionModel.AddMapping(ErrorCodes.InvalidToken, restartLoginSequenceSignal);
        }
    }
}
