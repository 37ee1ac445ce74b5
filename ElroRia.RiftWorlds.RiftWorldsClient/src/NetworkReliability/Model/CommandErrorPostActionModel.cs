/*
 * Maps command codes to signals: codes are registered as GameCommands values but looked up as raw
 * ints, both going through the same int conversion.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf;
using ElroRia.RiftWorlds.Communication.Model;
using ElroRia.RiftWorlds.Communication.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NetworkReliability.Model
{
    class CommandErrorPostActionModel : BaseModel
    {
        private readonly Dictionary<int, Signal> actionsMap = new Dictionary<int, Signal>();

        internal void AddMapping( GameCommands commandCode, Signal signal )
        {
            // Dictionary.Add throws an ArgumentException if the same command code is mapped twice.
            actionsMap.Add( (int)commandCode, signal );
        }

        internal Signal PostActionForCommand( int commandCode )
        {
            Signal signal;
            // For an unmapped code TryGetValue leaves signal at its default, so the method returns
            // null.
            actionsMap.TryGetValue( commandCode, out signal );
            return signal;
        }

    }
}
