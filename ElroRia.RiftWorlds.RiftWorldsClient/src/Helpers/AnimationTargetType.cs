/*
 * Explicit values 0 to 6 fix each target's number, so reordering members keeps their values.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Helpers
{
   public enum AnimationTargetType
   {
       Ticket = 0,
       HardCurrency = 1,
       EnergyPvE = 2,
       SoftCurrency = 3,
       WorldResource = 4,
       PvpCrownChest = 5,
       EnergyPvP = 6,
   }
}
