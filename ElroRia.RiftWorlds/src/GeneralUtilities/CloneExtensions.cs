/*
 * Makes a deep copy of any value by writing it to an in-memory stream with BinaryFormatter and
 * reading it back. A null source yields default(T). A SerializationException is logged and also
 * yields default(T), so callers cannot tell it apart from a null source.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public static class CloneExtensions
    {
        public static T Clone<T>(this T source)
        {
            // The check uses the static type T, not the runtime type of source, and it runs before
            // the null check, so a null of a non-serializable type still throws.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            // Don't serialize a null object, simply return the default for that object
            if (ReferenceEquals(source, null))
            {
                return default(T);
            }

            IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            try
            {
                using (stream)
                {
                    formatter.Serialize(stream, source);
                    // Rewinds the stream so that Deserialize reads from the start of what was just
                    // written.
                    stream.Seek(0, SeekOrigin.Begin);
                    return (T)formatter.Deserialize(stream);
                }
            }
            catch (SerializationException exception)
            {
                Log.Error(LogCategory.Database, 2, exception.Message);
            }

            return default(T);
        }
    }
}
