/*
 * Shows one hero model through its own camera. Create instantiates the renderer prefab from
 * resources, and Awake caches the floor and roof guides and the camera and hides the prefab's mesh
 * renderers. SetHero recycles any previous model, builds the new one, and scales and places it so
 * it fits between the guides. The shadow, rotation and viewport calls then act on that current
 * model or on the camera.
 */
using ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.AnimationSystem.Helpers;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.Helpers.Pooling;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;

namespace ElroRia.RiftWorlds.MetaLoop.Common {
    using UnityEngine;

    public class HeroModelRenderer : MonoBehaviour {
        /// <summary>
        /// Null until the first SetHero; each later SetHero recycles it and replaces it.
        /// </summary>
        private CharacterConfigurator currentModelConfigurator;
        private Transform heroFloor;
        private Transform heroRoof;
        private Camera heroCamera;

        public static HeroModelRenderer Create() {
            // The prefab must sit at this resource path and must carry a HeroModelRenderer
            // component.
            var prefab = ResourceManager.Get<GameObject>("UI/HeroModelRenderer");
            var instance = Instantiate(prefab);
            return instance.GetComponent<HeroModelRenderer>();
        }

        private void Awake() {
            // The prefab must have children with these exact names, or the camera lookup below
            // fails.
            heroFloor = transform.FindChild("FloorGuide");
            heroRoof = transform.FindChild("RoofGuide");
            heroCamera = transform.FindChild("HeroCamera").GetComponent<Camera>();

            // disable all mesh renderers at startup
            var renderers = GetComponentsInChildren<MeshRenderer>();

            // Runs before any hero is attached, so it only hides renderers that belong to the
            // prefab itself.
            for (int i = 0; i < renderers.Length; i++) {
                renderers[i].enabled = false;
            }
        }

        public void SetShadowVisibility(bool showShadow) {
            // The null check lets callers set shadows before any hero has been shown.
            if (currentModelConfigurator != null) {
                currentModelConfigurator.SetShadowVisibility(showShadow);
            }
        }

        public void SetHero(int heroId) {
            var heroConfiguration = ServiceRegistry.Get<HeroConfigurationService>().GetHeroConfiguration(heroId);
            if (currentModelConfigurator != null) {
                currentModelConfigurator.Recycle();
            }
            currentModelConfigurator = HeroGameObjectFactory.Create(heroConfiguration);
            // Set base state of animation 
            currentModelConfigurator.AnimatorStateController.PlayState(HeroAnimationStates.Idle);
            // Turned 180° around Y while still unparented; SetParent with true keeps that world
            // rotation and position.
            currentModelConfigurator.transform.Rotate(0f, 180f, 0f);
            currentModelConfigurator.transform.SetParent(transform, true);
            // Target height is the distance between the guides; for example, guides 2 units apart
            // and a model 4 units tall give a scale of 0.5.
            var height = Vector3.Distance(heroFloor.transform.localPosition, heroRoof.transform.localPosition);
            Vector3 heroBounds = currentModelConfigurator.BoundsSize;
            float scale = height / heroBounds.y;
            // The bounds offset is scaled and rotated like the model, so subtracting it puts the
            // model's bounds offset point exactly on the floor guide.
            currentModelConfigurator.transform.localPosition = heroFloor.transform.localPosition - (currentModelConfigurator.transform.rotation * (currentModelConfigurator.BoundsOffset * scale));
            currentModelConfigurator.transform.localScale = Vector3.one * scale;
            // Translate works in the model's own space and shifts it back by half its scaled
            // depth, for example 0.25 for a depth of 1 at scale 0.5.
            currentModelConfigurator.transform.Translate(0, 0, -0.5f * heroBounds.z * scale);
        }

        public void RotateHeroAroundY(float degrees) {
            // Needs SetHero to have run first; unlike SetShadowVisibility, nothing checks for a
            // missing model here.
            currentModelConfigurator.transform.Rotate(Vector3.up, degrees);
        }

        public void SetViewportRect(Rect bounds) {
            Log.Info(LogCategory.UICommunication, "Positioning Hero Viewport: " + bounds);
            Log.Info(LogCategory.UICommunication, "Camera: " + heroCamera.transform.position);
            Log.Info(LogCategory.UICommunication, "Floor Guide: " + heroFloor.transform.position);
            // Camera.rect takes normalized viewport coordinates from 0 to 1, so bounds must
            // already be divided by the screen size.
            heroCamera.rect = bounds;
        }
    }
}
