/*
 * Dispatches RuneSellRequestSignal with the rune id and PvE battle id it receives, passed on
 * unchanged.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Commands
{
    using Communication.Commands;
    using Communication.Manage;
    using Signals.Server;

    class RuneSellCommand : Command<int, int>
    {
        public override void Execute(int runeId, int pveBattleId)
        {
            SignalRegistry<int, int>.Get<RuneSellRequestSignal>().Dispatch(runeId, pveBattleId);
        }
    }
}
