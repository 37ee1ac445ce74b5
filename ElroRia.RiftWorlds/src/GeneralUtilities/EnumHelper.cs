using System;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public static class EnumHelper
    {
        /// <summary>
        /// Parses an enum member by name, ignoring case.
        /// </summary>
        public static T ToEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value.Trim(), true);
        }
    }
}
