/*
 * Builds hero objects from scratch, with no prefab. Every overload ends in Create(int, bool),
 * which makes an object with an Animator, an AnimationTrigger and a Shadow child, then adds and
 * returns a CharacterConfigurator.
 */
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers;
using ElroRia.RiftWorlds.CoreLoop.Battle.React.Triggers;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.VOs;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.Helpers
{
    /// <summary>
    /// Makes hero models. No models come with this build, so a model is a blank object with the
    /// hero's animator, configurator and animation trigger.
    /// </summary>
    public static class HeroGameObjectFactory
    {
        public static CharacterConfigurator Create(int configId, Vector3 position, Quaternion rotation, bool withShadow)
        {
            // Position and rotation are set in world space after the hero is built.
            CharacterConfigurator hero = Create(configId, withShadow);
            hero.transform.position = position;
            hero.transform.rotation = rotation;
            return hero;
        }

        public static CharacterConfigurator Create(int configId, bool withShadow)
        {
            // The name is "Hero" plus the id, e.g. configId 7 gives "Hero7".
            var hero = new GameObject("Hero" + configId, typeof(Animator), typeof(AnimationTrigger));
            var shadow = new GameObject("Shadow");
            // The child must be named "Shadow" because CharacterConfigurator.SetShadowVisibility
            // finds it by that name; false keeps its local position at zero.
            shadow.transform.SetParent(hero.transform, false);
            shadow.SetActive(withShadow);
            return hero.AddComponent<CharacterConfigurator>();
        }

        public static CharacterConfigurator Create(HeroConfigurationVO configuration)
        {
            // The shadow is visible by default.
            return Create(configuration.Id, true);
        }

        public static CharacterConfigurator Create(HeroConfigurationVO configuration, bool withShadow)
        {
            return Create(configuration.Id, withShadow);
        }
    }
}
