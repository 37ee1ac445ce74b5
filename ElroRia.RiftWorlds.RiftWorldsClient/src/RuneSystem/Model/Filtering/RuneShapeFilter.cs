/*
 * Filter that accepts runes whose Type equals a stored shape value. The value can be given either
 * as an int or as a RuneTypes value.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.GeneralUtilities.Filtering;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model.Filtering
{
    public class RuneShapeFilter : IFilter<RuneVO>
    {
        private readonly int runeShapeType;

        public RuneShapeFilter(int runeShapeType)
        {
            this.runeShapeType = runeShapeType;
        }

        /// <summary>
        /// The enum is stored as its underlying int, so both constructors compare against the same
        /// kind of number.
        /// </summary>
        public RuneShapeFilter(RuneTypes runeShapeType)
        {
            this.runeShapeType = (int) runeShapeType;
        }

        public bool Accepts(RuneVO item)
        {
            return item.Type == runeShapeType;
        }
    }
}
