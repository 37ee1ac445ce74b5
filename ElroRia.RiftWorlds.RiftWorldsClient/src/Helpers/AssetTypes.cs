/*
 * Nine asset kinds with implicit values, from Sprite as 0 to Particle as 8. Because the values are
 * implicit, inserting a member renumbers every later one.
 */
using Assets.RiftWorldsClient.Skill.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UI.Dungeon.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.UI.Primes.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Helpers
{
    public enum AssetTypes
    {
        Sprite,
        ScriptableObject,
        Prefab,
        React,
        SkillConfiguration,
        CameraConfiguration,
        Sound,
        Music,
        Particle
    }
}
