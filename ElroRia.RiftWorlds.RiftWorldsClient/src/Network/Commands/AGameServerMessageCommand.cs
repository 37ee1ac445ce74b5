/*
 * Runs every game server response through a fixed pipeline: decode the payload, stop on an
 * embedded error, forward any delta update, let the subclass handle the response, then dispatch
 * the success signal. Errors and deltas are found by reflection on properties named "Error" and
 * "Deltas", so any message type that has them with the expected types joins in without extra code.
 * On an error, the post-action signals for the command and for the error code are looked up and
 * dispatched inside a failure signal. In that case neither the subclass handler nor the success
 * signal runs.
 */
using System.Reflection;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.EntitiesUpdate.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Network.Commands
{
    public abstract class AGameServerMessageCommand<TProtobuf> : AProtobufServerMessageCommand<TProtobuf> where TProtobuf : SilentOrbit.ProtocolBuffers.IProtoBuf, new()
    {
        public abstract void HandleResponse();

        public sealed override void Execute(int key, byte[] payload)
        {
            // Must come first, because it fills MessageObject, which both checks below read.
            base.Execute(key, payload);
            if (CheckErrors(key, payload))
            {
                return;
            }

            // Entity deltas are dispatched before the subclass handler runs.
            CheckDeltas();
            HandleResponse();

            // Reached only without an error, so each response dispatches exactly one of the
            // success or failure signals.
            NetworkRequestSucceededSignal responseSignal = SignalRegistry<int>.Get<NetworkRequestSucceededSignal>();
            responseSignal.Dispatch(key);
        }

        protected bool CheckErrors(int commandId, byte[] payload)
        {
            // A message with no Error property, or whose Error is null or not an ErrorMessage,
            // counts as success.
            PropertyInfo errorProperty = MessageObject.GetType().GetProperty("Error");
            if (errorProperty != null)
            {
                object errorMessage = errorProperty.GetValue(MessageObject, null);
                ErrorMessage error = errorMessage as ErrorMessage;
                if (error != null)
                {
                    CommandErrorPostActionModel commandErrorPostActionModel = ModelRegistry.Get<CommandErrorPostActionModel>();
                    Signal commandErrorPostActionSignal = commandErrorPostActionModel.PostActionForCommand(commandId);

                    ErrorPostActionModel errorPostActionModel = ModelRegistry.Get<ErrorPostActionModel>();
                    Signal errorPostActionSignal = errorPostActionModel.PostActionForErrorCode(error.Code);

                    var errorContext = new NetworkErrorContext(error.Code.ToString(), commandErrorPostActionSignal, errorPostActionSignal);

                    SignalRegistry<int, NetworkErrorContext>.Get<NetworkRequestFailedSignal>().Dispatch(commandId, errorContext);
                    return true;
                }
            }

            return false;
        }

        private void CheckDeltas()
        {
            PropertyInfo deltaProperty = MessageObject.GetType().GetProperty("Deltas");
            if (deltaProperty != null)
            {
                object deltaMessage = deltaProperty.GetValue(MessageObject, null);
                DeltaUpdateProto deltaUpdate = deltaMessage as DeltaUpdateProto;
                if (deltaUpdate != null)
                {
                    SignalRegistry<DeltaUpdateProto>.Get<UpdateEntitiesSignal>().Dispatch(deltaUpdate);
                }
            }
        }
    }
}
