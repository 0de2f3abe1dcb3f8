/*
 * Gives every type a DeepClone that serializes the object with BinaryFormatter into a memory
 * stream, rewinds it and deserializes a separate copy, so the type must be serializable.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace DockSample
{
    public static class ExtensionMethods
    {
        // Deep clone
        public static T DeepClone<T>(this T a)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, a);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }  
    }
}
