// ****************************************************************************
//  Provides configuration vos for rune unequip costs.
// ****************************************************************************

using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services.External.api
{
    public interface IRuneUnequipCostsConfigurationProvider
    {
        /// <summary>
        /// Returns the rune unequip cost value objects as an array; the interface offers no lookup,
        /// so a caller looking for one cost has to search the array.
        /// </summary>
        RuneUnequipCostVO[] GetRuneUnequipCostsConfigurations();
    }
}
