/*
 * Sets up the per-frame update signals and the time services. GameUpdateSignal is bound with
 * UpdateThreadDispatcherServiceCommand, GameDeltaUpdateSignal (two floats) with
 * UpdateTimeServiceGameActionsCommand, and SystemUpdateSignal with
 * UpdateTimeServiceSystemActionsCommand. SystemDeltaUpdateSignal and LateUpdateSignal are
 * registered without commands.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Commands;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Time.Config
{
    internal class TimeConfigEntry : GameConfigEntry
    {
        public override void SetupSignalCommandBindings()
        {
            var signal = new GameUpdateSignal();
            // Each signal instance is bound once on its own and then again with its command array,
            // so both calls receive the same object.
            SignalRegistry.Bind(signal);
            SignalRegistry.Bind(signal, new Command[]
            {
                new UpdateThreadDispatcherServiceCommand()
            });

            var delta = new GameDeltaUpdateSignal();
            SignalRegistry<float, float>.Bind(delta);
            SignalRegistry<float, float>.Bind(delta, new Command<float, float>[]
            {
                new UpdateTimeServiceGameActionsCommand()
            });

            var systemSignal = new SystemUpdateSignal();
            SignalRegistry.Bind(systemSignal);
            SignalRegistry.Bind(systemSignal, new Command[]
            {
                new UpdateTimeServiceSystemActionsCommand()
            });

            var systemDelta = new SystemDeltaUpdateSignal();
            // Has the same float, float shape as the game delta signal but gets no command.
            SignalRegistry<float, float>.Bind(systemDelta);

            SignalRegistry.Bind(new LateUpdateSignal());
        }

        public override void SetupServicesBindings()
        {
            ServiceRegistry.Bind(new TimedActionService());
            ServiceRegistry.Bind(new TimeService());
            ServiceRegistry.Bind(new ExpirationService());
            ServiceRegistry.Bind(new ThreadDispatcherService());
        }
    }
}
