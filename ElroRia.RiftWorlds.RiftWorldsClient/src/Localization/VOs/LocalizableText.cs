/*
 * Holds an ordered sequence of localization entries, each a key with optional format arguments and
 * a flag, and renders them by looking each key up in the registered ILocalizationProvider. The
 * results are joined without separators. Set replaces all entries with a single one, and Add
 * appends entries, either one at a time or all of another instance's.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication.Manage;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;
using System.Text;

namespace ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs
{
    public class LocalizableText
    {
        /// <summary>
        /// LocaKeys, LocaArgs and UseNamedArgs are parallel lists: index i of each belongs to the
        /// same entry, so all three must keep the same length, because ToString indexes all three
        /// by the same i.
        /// </summary>
        public List<string> LocaKeys;
        public List<object[]> LocaArgs;
        public List<bool> UseNamedArgs;

        public LocalizableText()
        {
            this.LocaKeys = new List<string>();
            this.LocaArgs = new List<object[]>();
            this.UseNamedArgs = new List<bool>();
        }

        /// <summary>
        /// Passing null as the params array stores a null argument entry, which LocalizeEntry
        /// treats the same as having no arguments.
        /// </summary>
        public LocalizableText(string locaKey) : this(locaKey, false, null)
        {
        }

        public LocalizableText(string locaKey, params object[] locaArgs) : this(locaKey, false, locaArgs)
        {
        }

        public LocalizableText(string locaKey, bool useNamedArgs, params object[] locaArgs) : this()
        {
            LocaKeys.Add(locaKey);
            LocaArgs.Add(locaArgs);
            UseNamedArgs.Add(useNamedArgs);
        }

        public void Set(string locaKey)
        {
            Set(locaKey, false, null);
        }

        public void Set(string locaKey, params object[] locaArgs)
        {
            Set(locaKey, false, locaArgs);
        }

        public void Set(string locaKey, bool useNamedArgs, params object[] locaArgs)
        {
            // Clearing first is what makes Set leave exactly one entry, whereas Add keeps the
            // earlier entries.
            Reset();

            LocaKeys.Add(locaKey);
            LocaArgs.Add(locaArgs);
            UseNamedArgs.Add(useNamedArgs);
        }

        private void Reset()
        {
            this.LocaKeys.Clear();
            this.LocaArgs.Clear();
            this.UseNamedArgs.Clear();
        }

        public void Add(string locaKey)
        {
            Add(locaKey, false, null);
        }

        public void Add(string locaKey, params object[] locaArgs)
        {
            Add(locaKey, false, locaArgs);
        }

        public void Add(string locaKey, bool useNamedArgs, params object[] locaArgs)
        {
            LocaKeys.Add(locaKey);
            LocaArgs.Add(locaArgs);
            UseNamedArgs.Add(useNamedArgs);
        }

        /// <summary>
        /// Appends every entry of locaText after the current ones; the three lists stay aligned
        /// only if locaText's lists are aligned too.
        /// </summary>
        public void Add(LocalizableText locaText)
        {
            LocaKeys.AddRange(locaText.LocaKeys);
            LocaArgs.AddRange(locaText.LocaArgs);
            UseNamedArgs.AddRange(locaText.UseNamedArgs);
        }

        public override string ToString()
        {
            // The provider is fetched from the registry on every call rather than stored in the
            // instance.
            ILocalizationProvider localizationProvider = ExternalDependenciesRegistry.Get<ILocalizationProvider>();
            StringBuilder stringBuilder = new StringBuilder();

            // Entries are concatenated in insertion order with nothing between them: keys
            // ["a","b"] give Text("a") followed directly by Text("b"). An instance with no entries
            // yields an empty string.
            for (int i = 0; i < LocaKeys.Count; ++i)
            {
                stringBuilder.Append(LocalizeEntry(localizationProvider, LocaKeys[i], LocaArgs[i], UseNamedArgs[i]));
            }

            return stringBuilder.ToString();
        }

        private string LocalizeEntry(ILocalizationProvider localizationProvider, string locaKey,
            object[] locaArgs, bool useNamedArgs)
        {
            // Null or empty arguments go to the key-only overload, so entries built through
            // Set(key) or Add(key) never pass an argument array to the provider.
            if (locaArgs == null || locaArgs.Length == 0)
            {
                return localizationProvider.Text(locaKey);
            }

            if (!useNamedArgs)
            {
                return localizationProvider.Text(locaKey, locaArgs);
            }

            return localizationProvider.Text(locaKey, locaArgs);
        }
    }
}
