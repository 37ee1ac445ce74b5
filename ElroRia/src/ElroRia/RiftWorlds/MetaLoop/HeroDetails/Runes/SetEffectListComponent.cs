/*
 * Builds a newline-separated list of effect descriptions for the given active rune set ids and
 * shows it in a single label. Each id is looked up through the rune set configuration service, and
 * that set's effect type and value are turned into text by a helper.
 */
using ElroRia.RiftWorlds.Balancing;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.Communication.Helpers;
using ElroRia.RiftWorlds.Communication.Vos;
using ElroRia.RiftWorlds.Economy.Helpers;
using ElroRia.RiftWorlds.Gameplay.Model.Items.Enums;
using ElroRia.RiftWorlds.RiftWorldsClient;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Model;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Service;
using ElroRia.RiftWorlds.UI;
using UnityEngine;
using ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.Balancing.Services;

namespace ElroRia.RiftWorlds.MetaLoop.HeroDetails.Runes
{
    public class SetEffectListComponent : MonoBehaviour
    {
        [SerializeField] private BaseLabel setEffectsText;

        public void UpdateSetEffetcsListText(InternalList<int> activeSetsIds)
        {           
            var text = string.Empty;
            var curLines = 0;
 
            for (var i = 0; i < activeSetsIds.Count; ++i)
            {
                var runeSetVO = ServiceRegistry.Get<RuneSetConfigurationService>().GetRuneSetFromId(activeSetsIds[i]);
                var descriptionText = RunesHelper.GetRuneEffectText(runeSetVO.EffectType, runeSetVO.EffectValue);
                
                // The separator goes before every entry except the first, so three sets give
                // "A\nB\nC" with no trailing newline; an empty id list sets the label to an empty
                // string.
                if(curLines > 0)
                {
                    text += '\n';
                }

                text += descriptionText;
                ++curLines;                
            }

            setEffectsText.SetLabel(text);


        }

    }

}
