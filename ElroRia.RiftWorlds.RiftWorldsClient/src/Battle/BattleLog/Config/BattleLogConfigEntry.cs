/*
 * Sets up the battle log: each log signal is bound to the command that updates the log, and one
 * BattleLogModel is registered for those commands to share. The commands look the model up in
 * ModelRegistry each time they run, so the model binding must exist before any bound signal is
 * dispatched.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Models;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.BattleLog.Config
{
    public class BattleLogConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            SignalRegistry<Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.AutoPlaceTypes>.Bind(new LogAutoPlaceTypeSignal(), new Command<Com.Elroria.Riftworlds.Protobuf.Data.Gamedata.AutoPlaceTypes>[] { new LogAutoPlayTypeCommand() });
            SignalRegistry.Bind(new LogBattleResultSignal(), new Command[] { new LogBattleResultCommand() });
            SignalRegistry<long, Team.Enums.Teams, Battlefield.Helpers.Cell, bool>.Bind(new LogHeroSpawnedSignal(), new Command<long, Team.Enums.Teams, Battlefield.Helpers.Cell, bool>[] { new LogHeroSpawnedCommand() });

            // This signal is fetched from the registry instead of being created here. The log
            // command therefore attaches to the instance the registry already holds, not to a new
            // one.
            var heroRemovedSignal = SignalRegistry<HeroIdVO>.Get<HeroRemovedSignal>();
            SignalRegistry<HeroIdVO>.Bind(heroRemovedSignal, new Command<HeroIdVO>[] { new LogHeroRemovedCommand() });

            SignalRegistry.Bind(new ClearBattleLogSignal(), new Command[] { new ClearBattleLogCommand() });
        }
        public override void SetupModelBindings()
        {
            ModelRegistry.Bind<BattleLogModel>(new BattleLogModel());
        }
    }
}
