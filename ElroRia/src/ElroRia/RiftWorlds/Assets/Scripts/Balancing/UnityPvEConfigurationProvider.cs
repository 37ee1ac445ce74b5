/*
 * Supplies the PvE world and wave configuration arrays by loading them from Unity ScriptableObject
 * assets through ResourceManager on first request. After that first load, it returns the cached
 * array. The two arrays are cached separately, and each field stays null until its own load method
 * runs.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.Config;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityPvEConfigurationProvider : ExternalService, IPvEConfigurationProvider
  {
    public const string WorldConfigurationPath = "Configuration/PvE/WorldConfiguration";
    public const string WavesConfigurationPath = "Configuration/PvE/WaveConfiguration";

    private WorldConfigurationVO[] worldConfigurations;
    private WaveConfigurationVO[] waveConfigurations;

    public WorldConfigurationVO[] LoadWorldConfigurations()
    {
      // If the loaded asset's array is itself null, this check stays true, so the asset is fetched
      // again on every call.
      if(worldConfigurations == null)
      {
        worldConfigurations = ResourceManager.Get<WorldConfigurationsSO>(WorldConfigurationPath).Worlds;
      }
      return worldConfigurations;
    }

    public WaveConfigurationVO[] LoadWaveConfigurations()
    {
      if(waveConfigurations == null)
      {
        waveConfigurations = ResourceManager.Get<WaveConfigurationSO>(WavesConfigurationPath).Waves;
      }
      return waveConfigurations;
    }
  }
}
