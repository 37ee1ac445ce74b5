/*
 * Events a tutorial can react to: resume, loading start, network reconnect and battle start.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Enums
{
    public enum TutorialHooks
    {
        TutorialResumed,
        LoadingInitialized,
        NetworkReconnect,
        BattleStarted
    }
}
