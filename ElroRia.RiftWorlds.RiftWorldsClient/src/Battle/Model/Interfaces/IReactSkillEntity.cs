/*
 * A skill that callers check with IsActivateable, run with Execute against an ITarget, reset, and
 * hear from through the OnExecutionFinished event.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Helper;
using ElroRia.RiftWorlds.RiftWorldsClient.SkillSystem.Balancing.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Battle.Model.Interfaces
{
    public interface IReactSkillEntity
    {
        #region '=== EVENTS ==='

        event Action OnExecutionFinished;

        #endregion

        #region '=== PROPERTIES ==='

        SkillConfigurationVO Configuration { get; }
        HeroAdapter Hero { get; }
        bool IsExecuting { get; }
        /// <summary>
        /// Target has a public setter, so it can change separately from the argument given to
        /// Execute.
        /// </summary>
        ITarget Target { get; set; }

        #endregion

        #region '=== PUBLIC METHODS ==='

        bool IsActivateable(ITarget target);
        /// <summary>
        /// RemainingCooldown and Cooldown are float properties, even though they sit in the methods
        /// region.
        /// </summary>
        float RemainingCooldown { get; }
        float Cooldown { get; }
        /// <summary>
        /// Returns a bool that callers can check after asking for execution.
        /// </summary>
        bool Execute(ITarget target);
        void OnHeroDied();
        void Reset();

        #endregion
    }
}
