/*
 * Scroll list cell that shows one hero: portrait, type icon, quality star, mana cost, level,
 * favourite and leader markers, plus selected, greyed-out and semitransparent states. UpdateView
 * fills it from a HeroVO and its configuration balancing. UpdateViewWithConfigID fills it from a
 * configuration alone and hides the stars and level. The setters for quality, level and mana cost
 * also store those values, which CompareTo uses to order buttons. The Id lives on the DragElement
 * taken from the same GameObject in Awake.
 */
using System;
using DG.Tweening;
using ElroRia.RiftWorlds.Assets.Scripts.Helpers.Resources.Provider;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.MetaLoop.Common;
using ElroRia.RiftWorlds.RiftWorldsClient.Balancing.Services;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.VOs;
using ElroRia.RiftWorlds.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Balancing.Services;

namespace ElroRia.RiftWorlds.Assets.Scripts.CoreLoop.Battle.UI.DropPhase
{
    public class HeroButton : ScrollListCellView<HeroVO>, ISelectable, IPointerClickHandler
    {

        //----------------------------------------------------------------------------------------------
        //  SerializeFields
        //----------------------------------------------------------------------------------------------

        [SerializeField]
        private Image heroImage;
        [SerializeField]
        private Image manacostBackground;
        [SerializeField]
        private BaseLabel manacostText;
        [SerializeField]
        private BaseLabel levelText;
        [SerializeField]
        private Material greyOutMaterial;
        [SerializeField]
        private Transform buttonPanel;

        [SerializeField]
        private GameObject[] stars;

        [SerializeField]
        private Image leaderImage;

        [SerializeField]
        private GameObject favoriteImage;

        [SerializeField]
        private Image heroTypeImage;

        [SerializeField]
        private CanvasGroup visibilityControl;

        //----------------------------------------------------------------------------------------------
        //  Events
        //----------------------------------------------------------------------------------------------

        public event Action<Int64> Select;

        //----------------------------------------------------------------------------------------------
        //  Properties
        //----------------------------------------------------------------------------------------------

        public Int64 Id { get { return dragElement.Id; } set { dragElement.Id = value; } }
        
        //----------------------------------------------------------------------------------------------
        //  Members
        //----------------------------------------------------------------------------------------------

        private int heroManacost;
        /// <summary>
        /// Sort keys for CompareTo, written by SetQualityStars, SetLevel and SetManacost; they stay
        /// zero until those run.
        /// </summary>
        private int heroQuality;
        private int heroLevel;

        /// <summary>
        /// Holds the Id; it is fetched in Awake, so Id must not be read or set before Awake.
        /// </summary>
        private DragElement dragElement;

        //----------------------------------------------------------------------------------------------
        //  Comparison
        //----------------------------------------------------------------------------------------------

        public int CompareTo(HeroButton other)
        {
            // Orders ascending by quality, then level, then mana cost, with Id as the final
            // tie-breaker. Example: two buttons at quality 3 with levels 10 and 12 compare as -1
            // for the level-10 one.
            int result = this.heroQuality.CompareTo(other.heroQuality);
            if (result == 0)
            {
                result = this.heroLevel.CompareTo(other.heroLevel);
                if (result == 0)
                {
                    result = this.heroManacost.CompareTo(other.heroManacost);
                    if (result == 0)
                    {
                        return this.Id.CompareTo(other.Id);
                    }
                    else
                    {
                        return result;
                    }
                }
                else
                {
                    return result;
                }
            }
            else
            {
                return result;
            }
        }

        //----------------------------------------------------------------------------------------------
        //  IPointerClickHandler Implementation
        //----------------------------------------------------------------------------------------------

        public void OnPointerClick(PointerEventData eventData)
        {
        }

        //----------------------------------------------------------------------------------------------
        //  Public Methods
        //----------------------------------------------------------------------------------------------

        public override void SetSelected(bool selected)
        {
            // Without a SelectedBackground, selection has no visible effect at all, not even the
            // panel move.
            if (SelectedBackground != null)
            {
                if (selected)
                {
                    // Selecting moves the button panel onto the selected background and plays a
                    // short punch on it. DOComplete first finishes any running tween so that
                    // repeated selections do not stack scales.
                    buttonPanel.rectTransform().localPosition = SelectedBackground.GetComponent<RectTransform>().localPosition;
                    SelectedBackground.transform.DOComplete();
                    SelectedBackground.transform.DOPunchScale(new Vector3(0.1f, 0.1f, 0), 0.3f, 10);
                }
                else
                {
                    buttonPanel.rectTransform().localPosition = Vector3.zero;
                    SelectedBackground.transform.DOComplete();
                }

                SelectedBackground.SetActive(selected);
            }
        }

        public void SetSemitransparent(bool semitransparent)
        {
            // An alpha of 0.3 fades the whole cell through its CanvasGroup, and 1 restores full
            // opacity.
            visibilityControl.alpha = semitransparent ? 0.3f : 1f;
        }
        
        public override void UpdateView(HeroVO hero)
        {
            var configService = ServiceRegistry.Get<HeroConfigurationService>();
            var balancing = configService.GetHeroConfiguration(hero.ConfigId).Balancing;

            // The icon is looked up by the balancing Id here, whereas UpdateViewWithConfigID looks
            // it up by the configuration id.
            SetHeroPicture(IconProvider.HeroIconProvider.GetAsset(balancing.Id));
            SetQualityStars(hero.StarValue);

            SetManacost(balancing.BaseManaValue);
            SetLevel(hero.Level);
            SetFavorite(hero.Favorite);
            SetHeroTypePicture(balancing.Type);
            // A missing icon only logs a warning; the rest of the cell is still filled.
            if (heroImage.sprite == null)
            {
                Log.Warning(LogCategory.UIBattle, LogPrio.Info, "No hero icon set for hero " + balancing.HeroName);
            }
        }

        public void UpdateViewWithConfigID(int configId)
        {
            var configService = ServiceRegistry.Get<HeroConfigurationService>();
            var balancing = configService.GetHeroConfiguration(configId).Balancing;

            SetHeroPicture(IconProvider.HeroIconProvider.GetAsset(configId));

            // Hides every star and the level directly instead of calling SetQualityStars and
            // SetLevel, so heroQuality and heroLevel keep their earlier values for sorting.
            for (int i = 0, length = stars.Length; i < length; i++)
            {
                stars[i].SetActive(false);
            }

            SetManacost(balancing.BaseManaValue);
            levelText.SetVisible(false);
            SetFavorite(false);
            SetHeroTypePicture(balancing.Type);
            if (heroImage.sprite == null)
            {
                Log.Warning(LogCategory.UIBattle, 1, "No hero icon set for hero " + balancing.HeroName);
            }
        }

        public void SetLeader(bool leader)
        {
            // Leader and favourite markers are optional fields, and without them these calls do
            // nothing.
            if (leaderImage != null)
            {
                leaderImage.gameObject.SetActive(leader);
            }
        }

        public void SetQualityStars(int quality)
        {
            this.heroQuality = quality;
            for (int i = 0, length = stars.Length; i < length; i++)
            {
                // Only the star at index quality minus one is shown, so stars holds one object per
                // quality value. Quality 3 shows stars[2] alone, and 0 or a value above the array
                // length shows none.
                stars[i].SetActive(i + 1 == quality);
            }
        }

        public void SetManacost(int manacost)
        {
            this.heroManacost = manacost;
            manacostText.SetLabel(heroManacost.ToString());
        }

        public void SetLevel(int level)
        {
            heroLevel = level;

            // Reactivates the level label's GameObject, which ShowStats(false) may have turned
            // off.
            levelText.gameObject.SetActive(true);
            levelText.SetLabel(heroLevel.ToString());
        }

        public void SetEnabled(bool enabled)
        {
            if (enabled)
            {
                // A null material lets the Image fall back to Unity's default UI material, which
                // undoes the grey-out.
                heroImage.material = null;
            }
            else
            {
                heroImage.material = greyOutMaterial;
            }
        }

        public void SetHeroPicture(Sprite icon)
        {
            heroImage.sprite = icon;
        }

        public void SetHeroTypePicture(RiftWorldsClient.Hero.Enums.HeroTypes type)
        {
            var sprite = IconProvider.HeroTypesIconProvider.GetAsset(type);
            heroTypeImage.sprite = sprite;
        }

        public void SetFavorite(bool favorite)
        {
            if (favoriteImage != null)
            {
                favoriteImage.SetActive(favorite);
            }
        }

        public void ShowStats(bool showStats)
        {
            manacostBackground.gameObject.SetActive(showStats);
            manacostText.gameObject.SetActive(showStats);
            levelText.gameObject.SetActive(showStats);

            for (int i = 0; i < stars.Length; i++)
            {
                // Turns all stars on or off, not just the one for the hero's quality; calling
                // SetQualityStars afterwards brings back the single star.
                stars[i].SetActive(showStats);
            }

            heroTypeImage.gameObject.SetActive(showStats);
        }

        //----------------------------------------------------------------------------------------------
        //  Protected Methods
        //----------------------------------------------------------------------------------------------

        protected override void Awake()
        {
            base.Awake();

            dragElement = GetComponent<DragElement>();

            // The button starts unselected, which also resets the panel position when a
            // SelectedBackground exists; leader and favourite markers start hidden.
            SetSelected(false);

            if (leaderImage != null)
            {
                leaderImage.gameObject.SetActive(false);
            }
            if (favoriteImage != null)
            {
                favoriteImage.SetActive(false);
            }
        }
    }
}
