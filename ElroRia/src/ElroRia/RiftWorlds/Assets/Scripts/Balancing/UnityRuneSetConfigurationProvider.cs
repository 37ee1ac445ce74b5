/*
 * Supplies the rune set definitions by loading the RuneSetsSO asset at a fixed resource path and
 * returning its RuneSets array.
 */
using ElroRia.RiftWorlds.Assets.Scripts.Config;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.Assets.Scripts.Balancing
{
  public class UnityRuneSetConfigurationProvider : ExternalService, IRuneSetConfigurationProvider
  {
    public const string RuneSetsPath = "Configuration/Rune/RuneSets";

    public RuneSetVO[] GetRuneSetConfigurations()
    {
      // The asset is fetched on every call, and the array handed out is the asset's own.
      return ResourceManager.Get<RuneSetsSO>(RuneSetsPath).RuneSets;
    }
  }
}
