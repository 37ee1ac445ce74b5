/*
 * Pairs an energy amount with its EnergyTypes kind. Both are set once in the constructor and no
 * other member changes them.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Player.VOs
{
    public class EnergyCostVO
    {
        public int Amount { get; private set; }
        public EnergyTypes EnergyType { get; private set; }

        public EnergyCostVO(int amount, EnergyTypes type)
        {
            Amount = amount;
            EnergyType = type;
        }
    }
}
