/*
 * Gates and times team ultimate skills in battle. Each team has its own remaining global cooldown,
 * and all teams share one additional cooldown. An ultimate starts only in the Fight phase, when no
 * other ultimate is executing and both cooldowns are at zero. Activation slows time, limits the
 * camera layers, sets a black background and makes the hero invincible. Update, driven by
 * BattleTimeUpdatedSignal, counts the cooldowns down and undoes those effects once the skill stops
 * executing. Setup is lazy: loading the balancing and subscribing to signals happen on the first
 * call that runs Initialize.
 */
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.GeneralUtilities.ModifiableValues;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services.External;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Signals;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services.External.api;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Team.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services
{
    public class TeamSkillService : BaseService
    {
        /// <summary>
        /// Passed to the time scale provider on activation; ResetTimeScale undoes it when the skill
        /// finishes or on Reset.
        /// </summary>
        private const float ultimateSkillTimeScale = 0.1f;

        /// <summary>
        /// True after construction and cleared by the first Initialize call, so balancing is read
        /// and listeners are added only once.
        /// </summary>
        private bool requiresInitialization;
        /// <summary>
        /// Indexed by (int)Teams and counted down by deltaTime each Update, clamped at zero.
        /// </summary>
        private float[] remainingGlobalCooldowns;
        private LevelRangeVO globalCooldownBalancing;
        /// <summary>
        /// Global cooldown value from the previous Update. It is used to detect balancing changes
        /// and as the divisor when rescaling the remaining cooldowns.
        /// </summary>
        private float lastGlobalCooldown;
        private LevelRangeVO additionalGlobalCooldownBalancing;
        /// <summary>
        /// Shared by all teams: after any ultimate finishes, it blocks every team until it reaches
        /// zero.
        /// </summary>
        private float remainingAdditionalGlobalCooldown;
        private ISkillEntity runningUltimateSkill;
        /// <summary>
        /// Lowered only while the running skill executes; the skill's end is detected from
        /// IsExecuting, not from this value.
        /// </summary>
        private float remainingSkillDuration;

        public TeamSkillService()
        {
            requiresInitialization = true;
        }

        private void Initialize()
        {
            if (requiresInitialization)
            {
                requiresInitialization = false;

                ISkillSystemConfigurationProvider skillSystemConfigurationProvider = ExternalDependenciesRegistry.Get<ISkillSystemConfigurationProvider>();
                skillSystemConfigurationProvider.GetCooldowns(out globalCooldownBalancing, out additionalGlobalCooldownBalancing);

                // Balancing is read at time 0 here, so every team starts fully on cooldown with
                // that opening value.
                float globalCooldown = globalCooldownBalancing.GetValue(0);
                lastGlobalCooldown = globalCooldown;
                remainingAdditionalGlobalCooldown = 0.0f;

                // The array length follows the Teams enum, so the enum values must run from 0 to
                // n-1 for the (int)team index to fit.
                int numberOfTeams = System.Enum.GetValues(typeof(Teams)).Length;
                remainingGlobalCooldowns = new float[numberOfTeams];
                for (int i = 0; i < remainingGlobalCooldowns.Length; ++i)
                {
                    remainingGlobalCooldowns[i] = globalCooldown;
                }

                // Update and Reset are reached only through these listeners, so they never run
                // before Initialize.
                SignalRegistry.Get<BattleTimeUpdatedSignal>().AddListener(Update);
                SignalRegistry.Get<BattleStartRequestSucceededSignal>().AddListener(Reset);
            }
        }

        public bool IsUltimateSkillRunning()
        {
            // A skill that has stopped executing but has not yet been cleared by Update counts as
            // not running.
            return runningUltimateSkill != null && runningUltimateSkill.IsExecuting;
        }

        public bool IsUltimateSkillActivatable(ISkillEntity skill)
        {
            Initialize();
            BattleModel battleModel = ModelRegistry.Get<BattleModel>();
            // All four conditions must hold. For example, a team cooldown of 0 with 0.5 of shared
            // additional cooldown left gives false.
            return battleModel.Phase == Helpers.BattlePhases.Fight && !IsUltimateSkillRunning() && remainingAdditionalGlobalCooldown <= 0 && GetRemainingGlobalCooldown(skill.Hero.Team) <= 0;
        }

        public bool ActivateUltimateSkill(ISkillEntity skill)
        {
            Initialize();
            // Activation is re-checked here; if it fails, the method returns false and changes
            // nothing.
            if (IsUltimateSkillActivatable(skill))
            {
                Log.Info(LogCategory.Ultimate, LogLevelVerbose.Entries,
                    $"[TeamSkillService] Ultimate {skill.Configuration.Name} of hero {skill.Hero.Configuration.Balancing.HeroName} ({skill.Hero.InGameId}) started!");
                
                runningUltimateSkill = skill;
                remainingSkillDuration = skill.Configuration.MaximumDuration;

                // The Ultimate modifier is removed again in Update when the skill stops executing.
                runningUltimateSkill.Hero.IsInvincible.SetModifier(BattleBoolModifiers.Ultimate, true);
                ExternalDependenciesRegistry.Get<ITimeScaleProvider>().SetTimeScale(ultimateSkillTimeScale);
                // Only the UltimateSkill and AlwaysVisible layers stay visible until
                // ResetCameraCullingMask runs when the skill finishes.
                ExternalDependenciesRegistry.Get<ICameraProvider>().SetVisibleLayers(new []{"UltimateSkill", "AlwaysVisible"});
                ExternalDependenciesRegistry.Get<ICameraProvider>().SetBlackBackground();
                SignalRegistry.Get<UltimateSkillActivatedSignal>().Dispatch(skill);
                return true;
            }

            return false;
        }

        public float GetRemainingAdditionalCooldown()
        {
            Initialize();
            return remainingAdditionalGlobalCooldown;
        }

        public float GetGlobalCooldown()
        {
            Initialize();
            // Balancing is evaluated at the time elapsed since battle start, so the value can
            // change during a battle; Update compares it with lastGlobalCooldown.
            return globalCooldownBalancing.GetValue(ServiceRegistry.Get<BattleTimeService>().GetTimeSinceBattleStarted());
        }

        public float GetAdditonalGlobalCooldown()
        {
            Initialize();
            return additionalGlobalCooldownBalancing.GetValue(ServiceRegistry.Get<BattleTimeService>().GetTimeSinceBattleStarted());
        }

        public float GetRemainingGlobalCooldown(Teams team)
        {
            Initialize();
            // The team is cast straight to an array index, so its value must be below the number
            // of Teams values.
            return remainingGlobalCooldowns[(int)team];
        }

        public float GetRemainingSkillDuration()
        {
            // This getter does not initialize. It returns 0 before any ultimate and after one has
            // finished.
            return remainingSkillDuration;
        }

        public ISkillEntity GetRunningUltimateSkill()
        {
            return runningUltimateSkill;
        }

        private void Update(float deltaTime)
        {
            // Clamped so the value never goes below zero: with 0.3 left and a deltaTime of 0.5,
            // the result is 0.
            remainingAdditionalGlobalCooldown = System.Math.Max( remainingAdditionalGlobalCooldown - deltaTime, 0.0f);

            #region Handle updating of global cooldands in case they got changed for the battle during simulation

            // Example: if the value moves from 10 to 20 while a team has 4 left,
            // AdjustRemainingCooldowns makes it 8 before this tick's deltaTime is subtracted.
            float globalCooldown = GetGlobalCooldown();
            if (globalCooldown != lastGlobalCooldown)
            {
                AdjustRemainingCooldowns(globalCooldown);
                lastGlobalCooldown = globalCooldown;
            }

            #endregion
            
            // Every team counts down each tick, including the team whose ultimate is running.
            for (int i = 0; i < remainingGlobalCooldowns.Length; ++i)
            {
                remainingGlobalCooldowns[i] = System.Math.Max(remainingGlobalCooldowns[i] - deltaTime, 0.0f);
            }

            if (runningUltimateSkill != null)
            {
                if (runningUltimateSkill.IsExecuting)
                {
                    // deltaTime is multiplied by the provider's inverse time scale before it is
                    // subtracted from the remaining duration.
                    remainingSkillDuration -= deltaTime * ExternalDependenciesRegistry.Get<ITimeScaleProvider>().GetInversedTimeScale(false);
                }
                else
                {
                    Log.Info(LogCategory.Ultimate, LogLevelVerbose.Entries,
                        $"[TeamSkillService] Ultimate {runningUltimateSkill.Configuration.Name} of hero {runningUltimateSkill.Hero.Configuration.Balancing.HeroName} ({runningUltimateSkill.Hero.InGameId}) finished!");
                    // Finishing undoes activation: invincibility is removed and the duration is
                    // zeroed. Both cooldowns restart, the time scale and camera are reset, and
                    // then UltimateSkillFinishedSignal is sent.
                    runningUltimateSkill.Hero.IsInvincible.SetModifier(BattleBoolModifiers.Ultimate, false);
                    remainingSkillDuration = 0.0f;
                    // Uses the globalCooldown computed earlier in this tick, which already equals
                    // lastGlobalCooldown.
                    remainingGlobalCooldowns[(int)runningUltimateSkill.Hero.Team] = globalCooldown;
                    remainingAdditionalGlobalCooldown = GetAdditonalGlobalCooldown();
                    // Cleared before the finish signal is dispatched, so listeners querying the
                    // service see no running ultimate.
                    runningUltimateSkill = null;
                    ExternalDependenciesRegistry.Get<ITimeScaleProvider>().ResetTimeScale();
                    ExternalDependenciesRegistry.Get<ICameraProvider>().ResetCameraCullingMask();
                    ExternalDependenciesRegistry.Get<ICameraProvider>().SetSkyboxBackground();
                    SignalRegistry.Get<UltimateSkillFinishedSignal>().Dispatch();
                }
            }
        }

        /// <summary>
        /// Adjusts the remaining cool downs different arguments of the global cooldown can be specified in the balancing
        /// E.g. The development team changes the global cooldown during development. This could create a time gap.
        /// This method solved that time gap by extending (or shortening) the remaining cooldown depending on the new value.
        /// </summary>
        /// <param name="newGlobalCooldown"></param>
        private void AdjustRemainingCooldowns(float newGlobalCooldown)
        {
            for (var i = 0; i < remainingGlobalCooldowns.Length; i++)
            {
                // lastGlobalCooldown still holds the old value here, because Update assigns the
                // new one only after this call. Example: old 10, new 15 and remaining 4 gives 6.
                remainingGlobalCooldowns[i] = (newGlobalCooldown / lastGlobalCooldown) * remainingGlobalCooldowns[i];
            }
        }

        private void Reset()
        {
            // Runs on BattleStartRequestSucceededSignal. Cooldowns restart from the balancing
            // value at the current battle time, and the additional cooldown is restarted rather
            // than cleared.
            float globalCooldown = GetGlobalCooldown();
            remainingGlobalCooldowns[0] = globalCooldown;
            remainingGlobalCooldowns[1] = globalCooldown;
            remainingAdditionalGlobalCooldown = GetAdditonalGlobalCooldown();
            // Drops the running skill reference and resets only the time scale; camera layers and
            // hero modifiers are not touched here.
            runningUltimateSkill = null;
            ExternalDependenciesRegistry.Get<ITimeScaleProvider>().ResetTimeScale();
        }
    }
}
