/*
 * Fills the hero overview widgets from values a caller pushes in: labels get the name and mana
 * cost text, star objects are toggled to show a count, and the lock image is toggled. The role is
 * only stored in Role. The setters don't depend on each other, so they can be called in any order.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Hero.Enums;
using ElroRia.RiftWorlds.UI;

namespace ElroRia.RiftWorlds.HomerunPlot.UI
{
    /// <summary>
    /// The hero's name, role, stars, mana cost and lock state on the hero details.
    /// </summary>
    public class HeroOverviewController : BaseUI
    {
        public BaseLabel NameLabel;
        public BaseLabel ManacostLabel;
        public UnityEngine.GameObject[] Stars = new UnityEngine.GameObject[0];
        public UnityEngine.GameObject LockedImage;

        public HeroTypes Role { get; private set; }

        public void SetHeroName(string heroName)
        {
            NameLabel.SetLabel(heroName);
        }

        public void SetRolePicture(HeroTypes role)
        {
            Role = role;
        }

        /// <summary>
        /// Shows the first stars stars.
        /// </summary>
        public void SetStars(int stars)
        {
            // With 5 star objects and stars = 3, indices 0 to 2 are shown and 3 to 4 hidden; 0 or
            // less hides all, and a count above Stars.Length shows all.
            for (int i = 0; i < Stars.Length; i++)
            {
                Stars[i].SetActive(i < stars);
            }
        }

        public void SetManacost(int manacost)
        {
            ManacostLabel.SetLabel(manacost.ToString());
        }

        public void SetLocked(bool locked)
        {
            if (LockedImage != null)
            {
                LockedImage.SetActive(locked);
            }
        }
    }
}
