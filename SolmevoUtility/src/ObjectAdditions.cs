/*
 * Deep-copies an object by serialising it to an in-memory stream with BinaryFormatter and
 * deserialising the copy back.
 */
using System;

using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Solmevo.Utility
{
    public static class ObjectAdditions
    {
        // deep copy of a serializable object
        public static T Clone<T>(this T source)
        {
            // The check uses the static type T, so it runs before the null check and throws even
            // for a null source of an unserialisable type.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("Type is not serializable.", "source");
            }

            if (ReferenceEquals(source, null))
            {
                return default(T);
            }

            IFormatter formatter = new BinaryFormatter();
            Stream stream = new MemoryStream();
            using (stream)
            {
                formatter.Serialize(stream, source);
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        } 
    }
}
