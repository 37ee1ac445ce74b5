/*
 * Marker attribute without members that may be applied to any kind of target.
 */
using System;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    
    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
    }
}
