using ElroRia.RiftWorlds.Helpers.Pooling;
using ElroRia.RiftWorlds.Helpers.Unity;
using UnityEngine;

namespace ElroRia.RiftWorlds.UI.Helpers
{
    public static class UIHelper
    {
        public static void PlayEffectCentered(GameObject componentUi, GameObject prefabEffect)
        {
            // The effect is spawned from a pool under the UI element.
            var vfx = prefabEffect.Spawn(componentUi.transform);
            var rectTransform = componentUi.GetComponent<RectTransform>();
            var corners = new Vector3[4];
            rectTransform.GetWorldCorners(corners);
            // Corners 0 and 2 are opposite corners, so their midpoint is the rect's centre.
            var centerPos = (corners[0] + corners[2]) / 2;
            // Pulled 2 units back on the z axis so the effect draws in front of the UI.
            vfx.transform.position = centerPos - new Vector3(0f,0f,2f);
            vfx.transform.localScale = Vector3.one;
            
            var particleSystems = vfx.GetComponentsInChildren<ParticleSystem>();
            
            var particleSystemMaxDuration = ParticleSystemHelper.GetMaxDuration(particleSystems);
            // Particle effects go back to the pool once their longest system has finished.
            if (particleSystemMaxDuration > 0)
            {
                vfx.Recycle(particleSystemMaxDuration);
            }
            else
            {
                var animator = vfx.GetComponent<Animator>();
                if (animator)
                {
                    // The effect is moved to the UI element's sibling index, so it draws in that
                    // element's place among its siblings.
                    animator.SetBool("startglow", true);
                    // put it to the same relative position in its new hierarchy
                    vfx.transform.SetParent(componentUi.transform.parent);
                    vfx.transform.SetSiblingIndex(componentUi.transform.GetSiblingIndex());
                }
            }
        }

        public static float CalculateAspectIndependentYPos(float y)
        {
            // workaround because of resolution problems on portrait devices
            // resolution is set in Unity, and the scale should be aspect independent
            // it works for landscape devices, but not for portrait ones
            // we have to compute, what the Y-Coordinate of the game would be if a landscape device
            // would show the complete game

            // this is the game resolution, it is defined by the artists
            var gameWidth = 1280f;
            var gameHeight = 720f;

            var aspectRation = (float) Screen.width / (float) Screen.height;
            var gameAspectRatio = gameWidth / gameHeight;

            // Example on a 1080x1920 portrait screen: y=960 gives 960/1920*720*(1.778/0.5625),
            // which is about 1138.
            return y / (float) Screen.height * gameHeight * (gameAspectRatio / aspectRation);
        }
    }
}
