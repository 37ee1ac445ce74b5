using System.Collections.Generic;
using React;
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.React.Skill
{
    /// <summary>
    /// A skill run by a behaviour tree: Begin lasts until Finish is called.
    /// </summary>
    public class Skill : MonoBehaviour
    {
        private bool running;

        public IEnumerator<NodeResult> Begin()
        {
            running = true;
            while (running)
            {
                yield return NodeResult.Continue;
            }
            yield return NodeResult.Success;
        }

        public void Finish()
        {
            running = false;
        }
    }
}
