/*
 * Drives one island on the world map. It writes a name into its nameplate label, marks itself
 * locked by disabling a child collider and swapping a child skinned mesh's material, and fires
 * OnWorldPressed when clicked. Child components are looked up again on each call rather than kept,
 * except the name label that SetupWorldName stores.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Helpers;
using ElroRia.RiftWorlds.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ElroRia.RiftWorlds.MetaLoop.WorldMap
{
    public class WorldIsland : BaseUI, IPointerClickHandler
    {
        public GenericAction OnWorldPressed;
        private BaseLabel worldNameText;

        public Vector3 GetWorldPosition()
        {
            return transform.position;
        }

        public void SetupWorldName(string locaidWorldName)
        {
            worldNameText = this.GetUIComponent<BaseLabel>("NamePlateCanvas/NamePlateImage/NameText");
            worldNameText.SetLabel(locaidWorldName);
        }

        public void SetupWorldLock(bool isLocked, Material lockedMaterial)
        {
            SkinnedMeshRenderer mesh = GetComponentInChildren<SkinnedMeshRenderer>();

            // Unlocking only re-enables the collider, because the mesh material is changed only
            // when locking.
            SetWorldEnabled(!isLocked);
            
            if (isLocked)
            {
                if (mesh == null)
                {
                    Log.Info(LogCategory.Window, 1, "no worldMeshRenderer=" + this.name);
                }
                else
                {
                    mesh.material = lockedMaterial;
                }
            }
        }

        public void SetWorldEnabled(bool isEnabled)
        {
            // Takes the first BoxCollider found on this object or its children; if there is none,
            // that is only logged.
            BoxCollider collider = GetComponentInChildren<BoxCollider>();

            if (collider != null)
            {
                collider.enabled = isEnabled;
            }
            else
            {
                Log.Info(LogCategory.Window, 1, "No world collider found" + this.name);
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData != null && eventData.pointerPress != null && eventData.pointerPress.name != null)
            {
                Log.Info(LogCategory.Window, 1, "WorldIsland::OnPointerClick=" + eventData.pointerPress.name);
            }

            // Fires whether or not the event data was usable, since the checks above only guard
            // the log line.
            GenericEventHandlerHelper.Fire(OnWorldPressed);
        }
    }
}
