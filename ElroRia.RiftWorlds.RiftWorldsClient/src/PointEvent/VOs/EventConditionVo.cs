/*
 * Holds the localizable texts for one event condition. The constructor takes the main description
 * and starts the additional description as a default-constructed LocalizableText.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs
{
    public class EventConditionVO
    {
        public LocalizableText Description { get; internal set; }
        public LocalizableText AdditionalDescription { get; internal set; }

        public EventConditionVO(LocalizableText description)
        {
            Description = description;
            AdditionalDescription = new LocalizableText();
        }
    }
}
