/*
 * Keeps an in-memory count for each integer tag, and a tag never written reads as 0.
 * AddValueForTag clamps each stored value at zero or above. ResetValueForTag sets an existing
 * entry back to 0 without removing it.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Enums;

namespace ElroRia.RiftWorlds.RiftWorldsClient.NotificationTags.Service
{
    public class NotificationTagService: BaseService
    {
        private Dictionary<int, int> tagMap;

        public NotificationTagService()
        {
            tagMap = new Dictionary<int, int>();
        }

        public int GetValueForTag(int tag)
        {
            if (tagMap.TryGetValue(tag, out int value))
            {
                return tagMap[tag];
            }

            return 0;
        }

        internal void AddValueForTag(int tag, int value)
        {
            // A first write stores the change itself, and the clamp below still applies: adding -3
            // to an unseen tag stores 0.
            if(!tagMap.TryGetValue(tag, out int valueMatch))
            {
                tagMap.Add(tag, value);
            }
            else
            {
                tagMap[tag] += value;
            }

            if(tagMap[tag] < 0)
            {
                tagMap[tag] = 0;
            }
        }

        internal void ResetValueForTag(int tag)
        {
            if (tagMap.TryGetValue(tag, out int value))
            {
                tagMap[tag] = 0;
            }
        }
    }
}
