/*
 * Starts the version check with the server. It reports the CheckingVersion initialization state
 * and builds a VersionCheckRequest from a fixed client version and a client type picked by
 * platform. It then adds an invisible interaction lock and sends the request as a blocking network
 * message. The lock is tied to VersionCheckPassedSignal, which VersionCheckResponseCommand
 * dispatches once the server answers.
 */
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Initialization.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Network.MessageHandling.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Platform;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.InteractionLock;
using ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Signals;
using SilentOrbit.ProtocolBuffers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.VersionCheck.Commands
{
    /// <summary>
    /// after the connection is established, the server is checked for the correct version.
    /// </summary>
	internal class CheckVersionCommand : Command
	{
		public override void Execute()
		{
			UpdateInitializationStateSignal stateSignal = SignalRegistry<InitializationStates>.Get<UpdateInitializationStateSignal>();
			stateSignal.Dispatch(InitializationStates.CheckingVersion);

		    // The client version sent is fixed at 0.2.4.
		    var clientVersion = new VersionProto
		    {
		        Major = 0,
                Minor = 2,
                Patch = 4
		    };
            // Mobile is the default, and only the Windows32FacebookArcade platform reports
            // Facebook.
            var clientType = ClientTypes.Mobile;

            if (PlatformHelper.Current == Platforms.Windows32FacebookArcade)
            {
                clientType = ClientTypes.Facebook;
            }
            
			VersionCheckRequest request = new VersionCheckRequest
			{
				ClientVersion = clientVersion,
				ClientType = clientType
			};
			
			InteractionLockService interactionLockService = ServiceRegistry.Get<InteractionLockService>();
			// The lock is added before the request is dispatched and is given the same
			// VersionCheckPassedSignal that the response command dispatches.
			interactionLockService.Add(LockTypes.Invisible, LockOwners.NetworkRequestSystem, SignalRegistry.Get<VersionCheckPassedSignal>());
		    SendServerMessageSignal sendServerMessageSignal = SignalRegistry<GameCommands, IProtoBuf, NetworkRequestTypes>.Get<SendServerMessageSignal>();
            sendServerMessageSignal.Dispatch(GameCommands.VersionCheck, request, NetworkRequestTypes.Blocking);
		}

	}
}
