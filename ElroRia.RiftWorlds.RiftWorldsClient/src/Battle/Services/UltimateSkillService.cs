/*
 * Keeps a global ultimate cooldown per team and one additional cooldown shared by all teams, ticks
 * them on each battle time update, and lets only one ultimate run at a time. Initialize must run
 * first: its first call reads the balancing, sizes the cooldown array, subscribes to the time and
 * request signals and fetches the hero and skill services; every call then resets the battle
 * state. Update tries a manually requested ultimate, else an automatic Team1 one, then Team2.
 * While an ultimate runs, time is slowed, the camera changed and cooldowns frozen until the finish
 * handler restores them.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Battlefield.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services
{
    /// <summary>
    /// Maintenance service for the global cooldown and its state for every team.
    /// </summary>
    public class UltimateSkillService : BaseService
    {
        /// <summary>
        /// Time scale applied for the whole duration of an ultimate; ResetTimeScale undoes it when
        /// the ultimate finishes or a battle starts.
        /// </summary>
        private const float ultimateSkillTimeScale = 0.1f;

        // skill starting / state
        private bool requiresInitialization;
        /// <summary>
        /// Indexed by (int)Teams and sized by the number of Teams values, so every enum value has a
        /// slot.
        /// </summary>
        private float[] remainingGlobalCooldowns;
        private LevelRangeVO globalCooldownBalancing;
        /// <summary>
        /// Global cooldown value seen on the previous update, used as the base when remaining
        /// cooldowns are rescaled after the balancing value changes.
        /// </summary>
        private float lastGlobalCooldown;
        private LevelRangeVO additionalGlobalCooldownBalancing;

        /// <summary>
        /// Shared by all teams: while above zero no ultimate of any team can be activated.
        /// </summary>
        private float remainingAdditionalGlobalCooldown;
        private IReactSkillEntity runningUltimateSkill;

        // automatic usage
        private IReactSkillEntity manualUltimateSkill;
        /// <summary>
        /// Read in Update to decide whether Team1 ultimates start on their own.
        /// </summary>
        private readonly BattleModel battleModel;
        private HeroSpawnService heroSpawnService;
        private BattleSkillService battleSkillService;

        /// <summary>
        /// Only marks the service for initialization; the signal subscriptions and service lookups
        /// wait for the first Initialize call.
        /// </summary>
        public UltimateSkillService()
        {
            requiresInitialization = true;
            battleModel = ModelRegistry.Get<BattleModel>();
        }

        public void Initialize()
        {
            // Guards the subscriptions so repeated Initialize calls for later battles do not
            // register Update and the request listener twice.
            if (requiresInitialization)
            {
                requiresInitialization = false;
                IBattleSystemConfigurationProvider battleSystemConfigProvider = ExternalDependenciesRegistry
                    .Get<IBattleSystemConfigurationProvider>();
                battleSystemConfigProvider.GetCooldowns(out globalCooldownBalancing, out additionalGlobalCooldownBalancing);
                // Balancing value at time zero, used as the start value for every team slot and
                // for lastGlobalCooldown.
                var initialGlobalCooldown = globalCooldownBalancing.GetValue(0);

                lastGlobalCooldown = initialGlobalCooldown;
                remainingAdditionalGlobalCooldown = 0;
                remainingGlobalCooldowns = new float[Enum.GetValues(typeof(Teams)).Length];
                for (int i = 0; i < remainingGlobalCooldowns.Length; i++)
                {
                    remainingGlobalCooldowns[i] = initialGlobalCooldown;
                }
                SignalRegistry<float>.Get<BattleTimeUpdatedSignal>().AddListener(Update);
                SignalRegistry<int, bool>.Get<UltimateSkillRequestedSignal>().AddListener(OnUltimateSkillRequested);
                heroSpawnService = ServiceRegistry.Get<HeroSpawnService>();
                battleSkillService = ServiceRegistry.Get<BattleSkillService>();
            }
            // Runs on every call, overwriting the Team1 and Team2 slots with the cooldown for the
            // current battle time.
            OnBattleStart();
        }

        public bool IsUltimateSkillRunning()
        {
            // A skill still referenced but no longer executing does not count as running.
            return (runningUltimateSkill != null && runningUltimateSkill.IsExecuting);
        }

        public bool IsUltimateSkillActivatable(IReactSkillEntity skill)
        {
            // Activatable only if the skill exists, the skill service allows it, its hero is not
            // stunned, no ultimate is running, and both the shared additional cooldown and the
            // hero team's cooldown have reached zero.
            bool isActivatable = skill != null && battleSkillService.IsSkillActivatable(skill, true);
            return isActivatable &&
                   !skill.Hero.IsStunned &&
                   !IsUltimateSkillRunning() &&
                   remainingAdditionalGlobalCooldown <= 0 &&
                   GetRemainingGlobalCooldown(skill.Hero.Team) <= 0;
        }

        public bool ActivateUltimateSkill(IReactSkillEntity skill)
        {
            if (IsUltimateSkillActivatable(skill))
            {
                Log.Info(LogCategory.Battle, 1, string.Format("[UltimateSkillService] Ultimate {0} of hero {1} ({2}) started!", skill.Configuration.Name, skill.Hero.Configuration.Balancing.HeroName, skill.Hero.InGameId));

                // prepare ultimate state
                runningUltimateSkill = skill;
                // Subscribed here and removed in RunningUltimateSkillFinished, so each ultimate
                // triggers its finish handler once per subscription.
                runningUltimateSkill.OnExecutionFinished += RunningUltimateSkillFinished;
                // A pending manual request is dropped only when a Team1 hero's ultimate starts,
                // whether it came from the request or from automatic use.
                if (skill.Hero.Team == Teams.Team1)
                    manualUltimateSkill = null;

                SignalRegistry<IReactSkillEntity>.Get<UltimateSkillActivatedSignal>().Dispatch(skill);
                SignalRegistry<IReactSkillEntity>.Get<SkillActivatedSignal>().Dispatch(skill);

                // cinematic needed things
                runningUltimateSkill.Hero.IsInvincible.SetModifier(BattleBoolModifiers.UltimateSkill, true);
                // Slows the game, limits the camera to the ultimate and always-visible layers and
                // blackens the background; all three are reverted in RunningUltimateSkillFinished.
                ExternalDependenciesRegistry.Get<ITimeScaleProvider>().SetTimeScale(ultimateSkillTimeScale);
                ExternalDependenciesRegistry.Get<ICameraProvider>().SetVisibleLayers(new[] { "UltimateSkill", "AlwaysVisible" });
                ExternalDependenciesRegistry.Get<ICameraProvider>().SetBlackBackground();

                // execute ultimate after setting all states to make sure, that methods of the ultimate are not affected
                skill.Execute(skill.Hero.CurrentTarget);
                return true;
            }
            return false;
        }
        
        private void RunningUltimateSkillFinished()
        {
            Log.Info(LogCategory.Battle, 1, string.Format("[TeamSkillService] Ultimate {0} of hero {1} ({2}) finished!", runningUltimateSkill.Configuration.Name, runningUltimateSkill.Hero.Configuration.Balancing.HeroName, runningUltimateSkill.Hero.InGameId));
            
            // update states
            runningUltimateSkill.Hero.IsInvincible.SetModifier(BattleBoolModifiers.UltimateSkill, false);
            // Only the finishing hero's team restarts its cooldown, at the balancing value for the
            // current battle time; the additional cooldown restarts for everyone.
            remainingGlobalCooldowns[(int)runningUltimateSkill.Hero.Team] = GetGlobalCooldown();
            remainingAdditionalGlobalCooldown = GetAdditonalGlobalCooldown();

            // cleanup ultimate state
            ExternalDependenciesRegistry.Get<ITimeScaleProvider>().ResetTimeScale();
            ExternalDependenciesRegistry.Get<ICameraProvider>().ResetCameraCullingMask();
            ExternalDependenciesRegistry.Get<ICameraProvider>().SetSkyboxBackground();

            // dispatch event _before_ unsubscribing to be consistent with all other skills
            SignalRegistry<IReactSkillEntity>.Get<UltimateSkillFinishedSignal>().Dispatch(runningUltimateSkill);

            // cleanup ultimate state
            runningUltimateSkill.OnExecutionFinished -= RunningUltimateSkillFinished;
            // Clearing the reference lets the next Update start another ultimate.
            runningUltimateSkill = null;
        }

        public float GetRemainingAdditionalCooldown()
        {
            return remainingAdditionalGlobalCooldown;
        }

        public float GetGlobalCooldown()
        {
            // The cooldown comes from the balancing range evaluated at the seconds elapsed since
            // the battle started, so it can change as the battle goes on.
            return globalCooldownBalancing.GetValue(ServiceRegistry.Get<BattleTimeService>().GetTimeSinceBattleStarted());
        }

        public float GetAdditonalGlobalCooldown()
        {
            return additionalGlobalCooldownBalancing.GetValue(ServiceRegistry.Get<BattleTimeService>().GetTimeSinceBattleStarted());
        }

        public float GetRemainingGlobalCooldown(Teams team)
        {
            return remainingGlobalCooldowns[(int)team];
        }

        public IReactSkillEntity GetRunningUltimateSkill()
        {
            return runningUltimateSkill;
        }

        /// <summary>
        /// Called with the elapsed battle time on every BattleTimeUpdatedSignal.
        /// </summary>
        private void Update(float deltaTime)
        {
            // freeze time, if ultimate is running
            if (IsUltimateSkillRunning())
            {
                // Zeroing the delta freezes all cooldowns while an ultimate plays.
                deltaTime = 0;
            }

            remainingAdditionalGlobalCooldown = Math.Max(remainingAdditionalGlobalCooldown - deltaTime, 0);

            // update global cooldown, if configuration changed
            var globalCooldown = GetGlobalCooldown();
            if (globalCooldown != lastGlobalCooldown)
            {
                // Keeps each team's progress proportional: with last 30, new 20 and 15 remaining,
                // the slot becomes 20 / 30 * 15 = 10 before this tick's delta is taken off.
                AdjustRemainingCooldowns(globalCooldown);
                lastGlobalCooldown = globalCooldown;
            }
            
            // update remaining gobal cooldowns
            for (int i = 0; i < remainingGlobalCooldowns.Length; i++)
            {
                remainingGlobalCooldowns[i] = Math.Max(remainingGlobalCooldowns[i] - deltaTime, 0);
            }

            // check for ultimate
            if (runningUltimateSkill == null)
            {
                // Priority order: a manual request first, else automatic Team1 if enabled; Team2
                // is tried whenever neither started one. A pending manual request that cannot
                // start yet also blocks automatic Team1 use for that tick.
                bool hasActivatedUltimateSkill = false;
                if (manualUltimateSkill != null)
                {
                    hasActivatedUltimateSkill = ActivateUltimateSkill(manualUltimateSkill);
                }
                else if (battleModel.AutomaticUltimateSkills)
                {
                    hasActivatedUltimateSkill = ActivateUltimateFromTeam(Teams.Team1);
                }

                if (!hasActivatedUltimateSkill)
                {
                    ActivateUltimateFromTeam(Teams.Team2);
                }
            }
        }

        /// <summary>
        /// Walks the team's heroes in list order and starts the first ultimate that passes the
        /// activation checks; returns false if none does.
        /// </summary>
        private bool ActivateUltimateFromTeam(Teams team)
        {
            var heroes = heroSpawnService.HeroesByTeam[(byte)team];
            for (int i = 0; i < heroes.Count; i++)
            {
                var hero = heroes[i];
                var ultimateSkill = battleSkillService.GetUltimateSkill(hero);
                if (ActivateUltimateSkill(ultimateSkill))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A request stores the hero's ultimate to be tried on each Update until it starts; a
        /// withdrawal clears it.
        /// </summary>
        private void OnUltimateSkillRequested(int inGameId, bool requested)
        {
            if (requested)
            {
                var hero = heroSpawnService.GetHero<HeroAdapter>(inGameId);
                var ultimateSkill = battleSkillService.GetUltimateSkill(hero);
                manualUltimateSkill = ultimateSkill;
            }
            else
            {
                manualUltimateSkill = null;
            }
        }

        private void AdjustRemainingCooldowns(float newGlobalCooldown)
        {
            for (int i = 0; i < remainingGlobalCooldowns.Length; i++)
            {
                // Scales each remaining cooldown by the ratio of the new to the previous global
                // cooldown.
                remainingGlobalCooldowns[i] = newGlobalCooldown / lastGlobalCooldown * remainingGlobalCooldowns[i];
            }
        }

        /// <summary>
        /// Resets both team cooldowns and the additional cooldown to the values for the current
        /// battle time and forgets any running or requested ultimate.
        /// </summary>
        private void OnBattleStart()
        {
            remainingGlobalCooldowns[(int)Teams.Team1] = GetGlobalCooldown();
            remainingGlobalCooldowns[(int)Teams.Team2] = GetGlobalCooldown();
            remainingAdditionalGlobalCooldown = GetAdditonalGlobalCooldown();
            runningUltimateSkill = null;
            manualUltimateSkill = null;

            // ensure, that the time scale is resetted to default
            ExternalDependenciesRegistry.Get<ITimeScaleProvider>().ResetTimeScale();
        }
    }
}
