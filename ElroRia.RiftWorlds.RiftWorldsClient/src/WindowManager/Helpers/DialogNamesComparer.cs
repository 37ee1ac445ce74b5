/*
 * Equality comparer for DialogNames that compares values directly and hashes by the enum's integer
 * value, shared through Instance.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager.Helpers
{
    /// <summary>
    /// consts dictonary keys to reduce garbage when switching dialogs
    /// </summary>
    public class DialogNamesComparer : IEqualityComparer<DialogNames>
    {
        public static readonly DialogNamesComparer Instance = new DialogNamesComparer();

        public bool Equals(DialogNames x, DialogNames y)
        {
            return x == y;
        }

        public int GetHashCode(DialogNames obj)
        {
            // Equal underlying values hash equally, as Equals requires.
            return (int)obj;
        }
    }
}
