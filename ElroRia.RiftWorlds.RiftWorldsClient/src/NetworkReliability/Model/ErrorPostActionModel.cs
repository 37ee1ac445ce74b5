/*
 * Maps error codes to signals so a caller can look up which signal should follow a given network
 * error. Mappings are added with AddMapping and read back with PostActionForErrorCode.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model
{
    using System.Collections.Generic;
    using Com.Elroria.Riftworlds.Protobuf;
    using Communication.Model;
    using Communication.Signals;

    class ErrorPostActionModel : BaseModel
    {
        private readonly Dictionary<int, Signal> actionsMap = new Dictionary<int, Signal>();

        internal void AddMapping(ErrorCodes networkError, Signal signal)
        {
            // Dictionary.Add throws if the same error code is mapped twice.
            actionsMap.Add((int) networkError, signal);
        }

        internal Signal PostActionForErrorCode(ErrorCodes errorCode)
        {
            Signal signal;
            // TryGetValue leaves signal null for an unmapped code, so the method returns null
            // then.
            actionsMap.TryGetValue((int) errorCode, out signal);
            return signal;
        }
    }
}
