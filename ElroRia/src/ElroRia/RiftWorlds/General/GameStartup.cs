using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Audio.Managers;
using ElroRia.RiftWorlds.Communication.Config;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.MetaLoop.Tutorial;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.RiftWorldsClient.Application.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Context;
using ElroRia.RiftWorlds.RiftWorldsClient.Settings.Service;
using ElroRia.RiftWorlds.RiftWorldsClient.Time.Signals;
using UnityEngine;

namespace ElroRia.RiftWorlds.General
{
	/* Starts the client: creates the context from the game config the framework finds at start-up, then drives it each frame.
	   Its object also carries the scene-wide UI: the window manager (the canvas of the windows) and the UI sounds */
    [RequireComponent(typeof(GameWindowManager))]
    [RequireComponent(typeof(UIAudioManager))]
    public class GameStartup : MonoBehaviour
    {
        private const string LanguagesPath = "Localization/Languages";

        private void Awake()
        {
            // Created before the registry lookups below. The instance itself is not kept here.
            new CoreContext(true, GameConfig.Create());
            // Hands the languages the game ships (the localization's) to the settings.
            ServiceRegistry.Get<SettingsService>().SetAvailableLanguages(ResourceManager.Get<LanguagesSO>(LanguagesPath).Languages);
            // Added last because Unity runs Awake inside AddComponent on an active object, and the
            // controller's start-up may rely on the context and settings set above.
            gameObject.AddComponent<TutorialController>();
        }

        private void Update()
        {
            // Game signals get the scaled delta first and the unscaled second. The system signals
            // get the unscaled delta twice, so with Time.timeScale 0 the game delta is 0 while the
            // system delta still advances.
            SignalRegistry.Get<GameUpdateSignal>().Dispatch();
            SignalRegistry<float, float>.Get<GameDeltaUpdateSignal>().Dispatch(Time.deltaTime, Time.unscaledDeltaTime);
            SignalRegistry.Get<SystemUpdateSignal>().Dispatch();
            SignalRegistry<float, float>.Get<SystemDeltaUpdateSignal>().Dispatch(Time.unscaledDeltaTime, Time.unscaledDeltaTime);
        }

        private void LateUpdate()
        {
            SignalRegistry.Get<LateUpdateSignal>().Dispatch();
        }

        /// <summary>
        /// Unity passes true when the app goes to the background and false when it returns.
        /// </summary>
        private void OnApplicationPause(bool paused)
        {
            SignalRegistry<bool>.Get<ApplicationPauseStateSignal>().Dispatch(paused);
        }
    }
}
