/*
 * Links a 3D hero view to this UI element. The first SetHero creates a HeroModelRenderer and fits
 * its camera viewport to the element's on-screen rectangle, and later calls reuse it. The shadow
 * and rotation calls need that first SetHero.
 */
using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.MetaLoop.Common {
    using UnityEngine;
    using Rect = UnityEngine.Rect;

    [RequireComponent(typeof(RectTransform))]
    public class HeroModelUI : BaseUI {
        // Initialized with first usage.
        private HeroModelRenderer heroModelRenderer;
        
        public void SetHero(int heroId) {
            if (heroModelRenderer == null) {
                heroModelRenderer = HeroModelRenderer.Create();
                // Bounds are worked out only here, when the renderer is created, so later layout
                // changes don't move the viewport.
                UpdateBounds();
            }
            heroModelRenderer.SetHero(heroId);
        }

        public void SetShadowVisibility(bool showShadow) {
            heroModelRenderer.SetShadowVisibility(showShadow);
        }

        public void RotateHeroAroundY(float degrees) {
            heroModelRenderer.RotateHeroAroundY(degrees);
        }

        private void UpdateBounds() {
            var rectTransform = GetComponent<RectTransform>();
            var canvas = GetComponentInParent<Canvas>();
            var relativePoint = canvas.worldCamera.WorldToScreenPoint(rectTransform.transform.position);
            var rect = rectTransform.rect;
            // Removes the pivot offset to reach the bottom-left corner; for example, a 400×600
            // rect with pivot 0.5 at screen point (960,540) and scale factor 1 gives (760,240).
            relativePoint.x -= rect.size.x * canvas.scaleFactor * rectTransform.pivot.x;
            relativePoint.y -= rect.size.y * canvas.scaleFactor * rectTransform.pivot.y;
            relativePoint.x /= Screen.width;
            relativePoint.y /= Screen.height;
            rect.position = relativePoint;
            // On a 1920×1080 screen, that example gives a position of (0.396,0.222) and a size of
            // (0.208,0.556), which is the normalized form Camera.rect needs.
            var size = rect.size * canvas.scaleFactor;
            size.x /= Screen.width;
            size.y /= Screen.height;
            rect.size = size;
            heroModelRenderer.SetViewportRect(rect);
        }
    }
}
