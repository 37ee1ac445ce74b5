/*
 * Answers questions about tutorial battles and waves from the registered tutorial configuration
 * provider, and dispatches helper spawns. A counter tracks the position in the tutorial battle
 * list; FinishTutorialBattle advances it, and the next-battle methods read the list at that
 * position. Every read of the configuration property asks the registry's provider again. Unload
 * forwards to the provider.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Signals.Spawning;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services.Externals.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Tutorial.Services
{
  public class TutorialConfigurationService : BaseService
  {
    /// <summary>
    /// Index into TutorialBattleIds. It starts at 0, only grows, and is never reset here.
    /// </summary>
    private int tutorialBattleIndex;

    private TutorialConfigurationVO configuration
    {
      // The configuration is not cached: each use calls the provider again.
      get { return ExternalDependenciesRegistry.Get<ITutorialConfigurationProvider>().GetTutorialConfiguration(); }
    }

    public TutorialConfigurationService()
    {
      tutorialBattleIndex = 0;
    }

    public void FinishTutorialBattle()
    {
      // The index is not bounded. Once it passes the end of the list, HasNextTutorialBattle
      // returns false.
      tutorialBattleIndex++;
    }

    public bool HasNextTutorialBattle()
    {
      return tutorialBattleIndex < configuration.TutorialBattleIds.Length;
    }

    public int GetNextTutorialBattleId()
    {
      // For example, with ids {3, 7}, this returns 3 first, 7 after one finish, and -1 after two.
      if (HasNextTutorialBattle())
      {
        return configuration.TutorialBattleIds[tutorialBattleIndex];
      }

      return -1;
    }

    public bool IsTutorialBattle(int battleId)
    {
      for (int i = 0; i < configuration.TutorialBattleIds.Length; i++)
      {
        if (configuration.TutorialBattleIds[i] == battleId)
        {
          return true;
        }
      }

      return false;
    }

    public BattleEntityConfigurationVO[] GetHelpersForWave(int waveId)
    {
      // The first wave with a matching WaveId wins.
      for (int i = 0; i < configuration.Waves.Length; i++)
      {
        TutorialWaveConfiguration tutorialWaveConfiguration = configuration.Waves[i];
        if (tutorialWaveConfiguration.WaveId == waveId)
        {
          return tutorialWaveConfiguration.Helpers;
        }
      }

      // Returns an empty array rather than null when no wave matches.
      return new BattleEntityConfigurationVO[0];
    }

    public void SpawnHelpersForWave(int waveId)
    {
      for (int i = 0; i < configuration.Waves.Length; i++)
      {
        TutorialWaveConfiguration tutorialWaveConfiguration = configuration.Waves[i];
        if (tutorialWaveConfiguration.WaveId == waveId)
        {
          // The signal is fetched only once a matching wave is found. Each helper is then
          // dispatched separately, in array order.
          SpawnHelperHeroSignal spawnHelperHeroSignal =
              SignalRegistry<BattleEntityConfigurationVO>.Get<SpawnHelperHeroSignal>();
          for (int j = 0; j < tutorialWaveConfiguration.Helpers.Length; j++)
          {
            BattleEntityConfigurationVO helper = tutorialWaveConfiguration.Helpers[j];
            spawnHelperHeroSignal.Dispatch(helper);
          }

          // Stops after the first matching wave, so a later wave with the same id is never
          // spawned.
          return;
        }
      }
    }

    public Cell GetSecondHeroSpawnPosition()
    {
      return new Cell(configuration.SecondHeroSpawnPosX, configuration.SecondHeroSpawnPosY);
    }

    /// <summary>
    /// Forwards the unload to the currently registered provider.
    /// </summary>
    public void Unload()
    {
      ExternalDependenciesRegistry.Get<ITutorialConfigurationProvider>().UnloadConfiguration();
    }
  }
}
