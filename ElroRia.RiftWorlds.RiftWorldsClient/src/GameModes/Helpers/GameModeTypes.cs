/*
 * Three game modes with implicit values 0 to 2, PvEAdventure first.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.GameModes.Helpers
{
   public enum GameModeTypes
   {
       PvEAdventure,
       DailyDungeon,
       PvPArena

   }
}
