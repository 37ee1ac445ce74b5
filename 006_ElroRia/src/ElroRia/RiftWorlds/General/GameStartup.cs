using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using UnityEngine;

namespace ElroRia.RiftWorlds.General
{
	/* Starts the client: creates the context from the game config the framework finds at start-up, then drives it each frame */
    public class GameStartup : MonoBehaviour
    {
        private void Awake()
        {
            new CoreContext(true, GameConfig.Create());
        }

        private void Update()
        {
            SignalRegistry.Get<GameUpdateSignal>().Dispatch();
            SignalRegistry<float, float>.Get<GameDeltaUpdateSignal>().Dispatch(Time.deltaTime, Time.unscaledDeltaTime);
            SignalRegistry.Get<SystemUpdateSignal>().Dispatch();
            SignalRegistry<float, float>.Get<SystemDeltaUpdateSignal>().Dispatch(Time.unscaledDeltaTime, Time.unscaledDeltaTime);
        }

        private void LateUpdate()
        {
            SignalRegistry.Get<LateUpdateSignal>().Dispatch();
        }

        private void OnApplicationPause(bool paused)
        {
            SignalRegistry<bool>.Get<ApplicationPauseStateSignal>().Dispatch(paused);
        }
    }
}
