/*
 * Resource kinds with explicit values that differ from declaration order, so reordering the
 * members keeps their numbers.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Resource.Enums
{
    public enum ResourceTypes
    {
        Money = 5,
        HardCurrency = 1,
        SoftCurrency = 3,
        EnergyPvE = 2,
        EnergyPvP = 6,
        Ticket = 0,
        WorldResource = 4
    }
}
