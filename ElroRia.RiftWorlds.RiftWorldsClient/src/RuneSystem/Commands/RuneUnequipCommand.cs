/*
 * Dispatches RuneUnequipRequestSignal with the hero id and rune id it receives, passed on
 * unchanged.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands
{
    using Communication.Commands;
    using Communication.Manage;
    using Signals.Server;

    class RuneUnequipCommand : Command<long,int>
    {
        public override void Execute(long heroId, int runeId)
        {
            SignalRegistry<long, int>.Get<RuneUnequipRequestSignal>().Dispatch(heroId,runeId);
        }
    }
}
