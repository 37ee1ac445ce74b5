/*
 * Hides the tip object on wake, then flips its visibility each time TriggerTip is called.
 */
using UnityEngine;

namespace ElroRia.RiftWorlds.Assets
{
    public class ShowTipForHero : MonoBehaviour
    {
        [SerializeField]
        public GameObject Tip;

        public void Awake()
        {
            Tip.SetActive(false);
        }

        public void TriggerTip()
        {
            Tip.SetActive(!Tip.activeSelf);
        }        
    }
}
