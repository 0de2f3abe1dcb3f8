using System.ComponentModel;
using System.Reflection;

namespace DockSample
{
    /// <summary>
    /// The private field that holds a ReadOnlyAttribute's flag: isReadOnly on .NET Framework, the
    /// IsReadOnly property's backing field under Mono.
    /// </summary>
    public static class ReadOnlyFlag
    {
        public static FieldInfo Field(ReadOnlyAttribute attribute)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            return attribute.GetType().GetField("isReadOnly", flags)
                ?? attribute.GetType().GetField("<IsReadOnly>k__BackingField", flags);
        }
    }
}
