// Stand-in for the converter's serialization bridge (ikvm.internal.Serialization): a Java-serializable object's fields into and out of .NET's SerializationInfo.
using System.Reflection;
using System.Runtime.Serialization;

namespace ikvm.@internal
{
    public static class Serialization
    {
        // Every instance field up the class chain that Java would write (not static, not transient = [NonSerialized]).
        private static System.Collections.Generic.IEnumerable<FieldInfo> fields(object obj)
        {
            for (System.Type t = obj.GetType(); t != null && t != typeof(object) && t != typeof(java.lang.Object) && t != typeof(System.Exception); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized) yield return f;
        }

        private static string key(FieldInfo f) => f.DeclaringType.FullName + "::" + f.Name;

        public static void writeObject(object obj, SerializationInfo info)
        {
            foreach (FieldInfo f in fields(obj)) info.AddValue(key(f), f.GetValue(obj), f.FieldType);
        }

        public static void readObject(object obj, SerializationInfo info)
        {
            foreach (FieldInfo f in fields(obj))
            {
                try { f.SetValue(obj, info.GetValue(key(f), f.FieldType)); }
                catch (SerializationException) { } // a field the writer did not have keeps its default, as in Java
            }
        }
    }
}
