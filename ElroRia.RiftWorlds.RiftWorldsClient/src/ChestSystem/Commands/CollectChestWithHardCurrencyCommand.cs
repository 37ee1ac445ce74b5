/*
 * Clears the chest marked as unlocking in the shared ChestModel. It then asks for a normal chest
 * to be collected by paying hard currency, passing the work on through the collect request signal.
 */
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Signals.Server;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ChestSystem.Commands
{
    internal class CollectChestWithHardCurrencyCommand : Command<int, int>
    {
        #region performing

        public override void Execute(int chestId, int expectedHardCurrencyAmount)
        {
            var chestModel = ModelRegistry.Get<ChestModel>();
            chestModel.ChestInventory.UnlockingChest = null;

            // The arguments are, in order, the chest type, the chest id, a hard-currency flag that
            // is always true here, and the price the caller expects to pay.
            SignalRegistry
                .Get<CollectChestRequestSignal, ChestTypes, int?, bool, int>()
                .Dispatch(ChestTypes.NormalChest, chestId, true, expectedHardCurrencyAmount);
        }

        #endregion
    }
}
