/*
 * Deep-copies any object by binary-serializing it into an in-memory stream and reading it back, so
 * the whole object graph must be serializable.
 */
using System.IO;
using System.Windows.Forms;

namespace DockSample {
    // Extension methods cannot be nested!
    public static class ExtensionMethods {
        public static T DeepClone<T>(this T a) {
            using (MemoryStream stream = new MemoryStream()) {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(stream, a);
                // Rewind so deserialization reads from the start.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
