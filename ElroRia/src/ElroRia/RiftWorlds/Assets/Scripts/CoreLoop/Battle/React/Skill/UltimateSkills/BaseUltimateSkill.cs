/*
 * React-exposed skill behaviour whose WaitForUltimateSkillToFinish yields Continue on each step
 * while UltimateSkillService reports an ultimate skill running, then a single Success. The service
 * is fetched in Awake, so the wait must not start before Awake has run.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.MetaLoop.WM;
using ElroRia.RiftWorlds.RiftWorldsClient.Battle.Services;
using ElroRia.RiftWorlds.UI;
using React;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.React.Skill.UltimateSkills
{
    [ReactExpose("Skill/")]
    public class BaseUltimateSkill : MonoBehaviour
    {
        private UltimateSkillService skillService;

        protected virtual void Awake()
        {
            this.skillService = ServiceRegistry.Get<UltimateSkillService>();
        }

        public IEnumerator<NodeResult> WaitForUltimateSkillToFinish()
        {
            while (skillService.IsUltimateSkillRunning())
            {
                yield return NodeResult.Continue;
            }
            yield return NodeResult.Success;
        }
    }
}
