/*
 * Runs when StartPvEBattleRequestSucceededSignal fires, as bound in ApplicationConfigEntry. It
 * first requests the Fight application state and then fires the BattleStarted tutorial hook, each
 * through a signal fetched from its typed registry.
 */
using ElroRia.RiftWorlds.Communication.Commands;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Enum;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Signals;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Application.Commands
{
    internal class OnBattleStartedCommand : Command
    {
        public override void Execute()
        {
            var updateApplicationStateSignal = SignalRegistry<ApplicationStates>.Get<UpdateApplicationStateSignal>();
            updateApplicationStateSignal.Dispatch(ApplicationStates.Fight);

            // Dispatched second, after the Fight state change has been requested.
            var executeTutorialHookSignal = SignalRegistry<TutorialHooks>.Get<ExecuteTutorialHookSignal>();
            executeTutorialHookSignal.Dispatch(TutorialHooks.BattleStarted);
        }
    }
}
