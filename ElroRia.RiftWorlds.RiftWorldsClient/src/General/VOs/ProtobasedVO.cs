/*
 * Base for value objects filled from a message type TProtoType. Subclasses implement
 * UpdateWithProto, and CreateWithProto builds a new instance through its parameterless constructor
 * and then fills it. The internal constructor keeps subclasses inside this assembly.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.General.VOs
{
    public abstract class ProtobasedVO<TProtoType>
    {
        internal abstract void UpdateWithProto (TProtoType proto);

        internal static TVoType CreateWithProto<TVoType>(TProtoType proto) where TVoType : ProtobasedVO<TProtoType>, new()
        {
            var vo = Activator.CreateInstance<TVoType>();
            vo.UpdateWithProto(proto);
            return vo;
        }

        internal ProtobasedVO()
        {
        }
    }
}
