/*
 * Keeps the battle's hero GameObjects in a dictionary keyed by in-game id and creates, scales,
 * mirrors and destroys them. SpawnHero reads the hero data from HeroSpawnService and derives a
 * facing rotation. It then builds the object through HeroGameObjectFactory, attaches a
 * HeroReactEntity and records the object. Signal handlers registered in the constructor keep the
 * dictionary in step with the battle flow. At each new wave, player-one heroes are hidden or
 * repositioned and player-two heroes are destroyed, and at battle end the dictionary is emptied. A
 * lazily created shared instance is exposed through Instance.
 */
using System;
using System.Collections.Generic;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Components;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers;
using ElroRia.RiftWorlds.Assets.Stadium.Scripts;
using ElroRia.RiftWorlds.Assets.Tools.React.Scripts;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.Communication.Signals;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient.Waves.Signals;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.Providers
{
    /** provide all heroGameObject in the game */
    public class HeroGameObjectProvider
    {

        //----------------------------------------------------------------------------------------------
        //  Properties
        //----------------------------------------------------------------------------------------------

        public static HeroGameObjectProvider Instance
        {
            get
            {
                // The instance is created on first access, and that construction also subscribes
                // it to the battle signals.
                if (_instance == null)
                {
                    _instance = new HeroGameObjectProvider();
                }
                return _instance;
            }
        }
        //----------------------------------------------------------------------------------------------
        //  Member
        //----------------------------------------------------------------------------------------------

        private static HeroGameObjectProvider _instance;

        /// <summary>
        /// Maps each hero's in-game id to its GameObject; Add keeps the ids unique.
        /// </summary>
        private IDictionary<int, GameObject> heroesGameObject = new Dictionary<int, GameObject>();

        /// <summary>
        /// Uniform scale applied when a hero object is created and by ScaleHeroes; it starts at 1.
        /// </summary>
        private float heroScale = 1;

        //----------------------------------------------------------------------------------------------
        //  Constructor
        //----------------------------------------------------------------------------------------------
        
        public HeroGameObjectProvider()
        {
            SignalRegistry.Get<StopBattleSignal>().AddListener(OnBattleEnded);
            SignalRegistry.Get<StartNextWaveSignal>().AddListener(OnStartNextWave);
        }

        //----------------------------------------------------------------------------------------------
        //  Public Methods
        //----------------------------------------------------------------------------------------------

        /** Spawns a new hero with the given id, start position and rotation */
        public GameObject SpawnHero(int heroIngameId, Vector3 position, Quaternion rotation)
        {
            var target = ServiceRegistry.Get<HeroSpawnService>().GetHero<ITarget>(heroIngameId);

            // Turns the given rotation a further 90 degrees about the up axis, and player-two
            // heroes get another 180 so they face the other way. Example: starting from identity,
            // a player-one hero ends at 90 degrees and a player-two hero at 270.
            rotation *= Quaternion.AngleAxis(90, Vector3.up);

            if (target.Team == Teams.PLAYER_TWO)
            {
                rotation *= Quaternion.AngleAxis(180, Vector3.up);
            }

            return SpawnHero(target, position, rotation);
        }

        /// <summary>
        /// Stores the factor for later creations and resets every tracked hero to a uniform scale
        /// of that size. This replaces both the drop-phase factor and the negative x that
        /// MirrorHero gives player-two heroes.
        /// </summary>
        public void ScaleHeroes(float scaleFactor)
        {
            heroScale = scaleFactor;

            foreach (var pair in heroesGameObject)
            {
                pair.Value.transform.localScale = Vector3.one*heroScale;
            }
        }

        /** Remove a hero from the current battle */
        public void Remove(int heroIngameId)
        {
            // Unknown ids are ignored; a known one is destroyed and dropped from the dictionary.
            if (heroesGameObject.ContainsKey(heroIngameId))
            {
                UnityEngine.Object.Destroy(heroesGameObject[heroIngameId]);
                heroesGameObject.Remove(heroIngameId);
            }
        }

        public GameObject GetHeroGameObject(int heroIngameId)
        {
            if (heroesGameObject.ContainsKey(heroIngameId))
            {
                return heroesGameObject[heroIngameId];
            }
            // A missing id logs a warning and returns null, so callers have to handle null.
            Log.Warning(LogCategory.AnimationLog, 5, "Hero With ID:" + heroIngameId + " is not found in the dictionary");
            return null;
        }

        //----------------------------------------------------------------------------------------------
        //  Private Methods
        //----------------------------------------------------------------------------------------------

        private GameObject SpawnHero(ITarget target, Vector3 position, Quaternion rotation)
        {
            GameObject heroObj = CreateHeroGameObject(target.ConfigurationId, position, rotation);

            // Overwrites the heroScale set in CreateHeroGameObject with the hero's drop-phase
            // factor from its configuration.
            var scalingFactor = target.Configuration.Externals.DropPhaseScalingFactor;
            heroObj.transform.localScale = new Vector3(scalingFactor, scalingFactor, scalingFactor);

            if (target.Team == Teams.PLAYER_TWO)
            {
                // Mirroring has to follow the scaling above because it flips the x component just
                // set; a factor of 1.5 ends as (-1.5, 1.5, 1.5).
                MirrorHero(heroObj.transform);
            }

            AttachReact(target as HeroAdapter, heroObj);

            // A duplicate id throws ArgumentException instead of replacing the tracked object.
            Add(target.InGameId, heroObj);
            return heroObj;
        }

        private void MirrorHero(Transform heroTransfom)
        {
            Vector3 scaling = heroTransfom.localScale;
            scaling.x *= -1; // Mirror hero model
            heroTransfom.localScale = scaling;
        }

        private GameObject CreateHeroGameObject(int configId, Vector3 position, Quaternion rotation)
        {
            GameObject heroObj = HeroGameObjectFactory.Create(configId, position, rotation, true).gameObject;
            heroObj.transform.localScale = Vector3.one * heroScale;
            // Every factory-created hero needs a NavMeshAgent, since it is fetched and switched on
            // here without a check.
            NavMeshAgent nma = heroObj.GetComponent<NavMeshAgent>();
            nma.enabled = true;
            return heroObj;
        }

        private void AttachReact(HeroAdapter hero, GameObject newHero)
        {
            HeroReactEntity heroReactEntity = newHero.AddComponent<HeroReactEntity>();
            heroReactEntity.Init(hero);
        }

        private void Add(int heroIngameId, GameObject heroGo)
        {
            if (!heroesGameObject.ContainsKey(heroIngameId))
            {
                heroesGameObject.Add(heroIngameId, heroGo);
            }
            else
            {
                throw new ArgumentException("Hero with ID :" + heroIngameId + " is already in the dictionary");
            }
        }

        // ------------------------------------------------------------------------
        // Signal Handler
        // ------------------------------------------------------------------------

        private void OnBattleEnded()
        {
            // Only forgets the entries; the GameObjects themselves are not destroyed here.
            heroesGameObject.Clear();
        }

        private void OnStartNextWave()
        {
            // Only tracked player-one heroes are handled. Dead ones are deactivated but stay in
            // the dictionary, and living ones are repositioned at their drop-phase scale.
            var team = Teams.PLAYER_ONE;
            var heroesAdapters = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<ITarget>(team);
            for (var i = 0; i < heroesAdapters.Count; i++)
            {
                var heroAdapter = heroesAdapters[i];
                if (heroesGameObject.ContainsKey(heroAdapter.InGameId))
                {
                    GameObject heroGO = heroesGameObject[heroAdapter.InGameId];
                    if (!heroAdapter.IsAlive)
                    {
                        heroGO.SetActive(false);
                    }
                    else
                    {
                        var sc = heroAdapter.Configuration.Externals.DropPhaseScalingFactor;
                        RepositionHero(heroGO, heroAdapter, team, sc);
                    }
                }
            }

            // Every spawned player-two hero is then destroyed and untracked through Remove, which
            // skips ids that are not in the dictionary.
            var opponentsAlive = ServiceRegistry.Get<HeroSpawnService>().GetSpawnedHeroes<IBattleHeroEntity>(Teams.PLAYER_TWO);

            for (var i = 0; i < opponentsAlive.Count; i++)
            {
                Remove(opponentsAlive[i].InGameId);
            }
        }
        private void RepositionHero(GameObject heroGO, ITarget entityData, Teams team, float scaling)
        {
            // Faces the hero along the battlefield's current location rotation plus the same
            // 90-degree turn used at spawn. It then sets a uniform scale with no mirroring.
            Quaternion rotation = BattleFieldScene.Current.GetCurrentLocationRotation();
            rotation *= Quaternion.AngleAxis(90, Vector3.up);
            heroGO.transform.rotation = rotation;
            // Stop the animation since it has set its own rotation for pre-battle
            var anim = heroGO.GetComponent<global::React.Animation.Animate>();
            anim.StopAllAnimations();
            heroGO.transform.localScale = new Vector3(scaling, scaling, scaling);
        }
    }
}
