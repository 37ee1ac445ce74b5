/*
 * Holds one rune effect's type and value, copied from a RuneEffectProto each time UpdateWithProto
 * runs.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs
{
    using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
    using Com.Elroria.Riftworlds.Protobuf.Data.Runeeffectdata;
    using General.VOs;

    public class RuneEffectVO : ProtobasedVO<RuneEffectProto>
    {
        public RuneEffects EffectType;
        /// <summary>
        /// Both fields are public and writable, so they can change outside UpdateWithProto.
        /// </summary>
        public float EffectValue;

        internal override void UpdateWithProto(RuneEffectProto proto)
        {
            EffectType = proto.EffectType;
            EffectValue = proto.EffectValue;
        }
    }
}
