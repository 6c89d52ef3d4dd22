// Stand-in for the Java class library (java.lang.Enum): the base of Java enum classes, each constant with its name and ordinal.
using System.Reflection;

namespace java.lang
{
    /// <summary>
    /// valueOf looks for the name among the class's static fields of its own type, so a class that
    /// is not an enum gives "No enum constant ...", where Java says it is not an enum class.
    /// </summary>
    [global::System.Serializable]
    public abstract class Enum : Object, Comparable
    {
        private readonly string name_;
        private readonly int ordinal_;

        protected Enum(string name, int ordinal) { name_ = name; ordinal_ = ordinal; }

        public string name() => name_;
        public override string toString() => name_;
        public sealed override bool equals(object other) => ReferenceEquals(this, other);
        public sealed override int hashCode() => base.hashCode();
        public sealed override object clone() => throw new CloneNotSupportedException();

        public Class getDeclaringClass()
        {
            global::System.Type t = GetType();
            while (t.BaseType != typeof(Enum)) t = t.BaseType;
            return Class.forType(t);
        }

        public int compareTo(object o)
        {
            var other = (Enum)o;
            if (getDeclaringClass() != other.getDeclaringClass()) throw new ClassCastException();
            return ordinal_ - other.ordinal_;
        }

        int global::System.IComparable.CompareTo(object obj) => compareTo(obj);

        // The constant of that enum class with that name, from the class's static constant fields.
        public static Enum valueOf(Class enumType, string name)
        {
            if (name == null) throw new NullPointerException("Name is null");
            global::System.Type t = enumType.getType();
            Class.initializeType(t);
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (t.IsAssignableFrom(f.FieldType) && f.GetValue(null) is Enum e && e.name_ == name) return e;
            throw new IllegalArgumentException("No enum constant " + enumType.getCanonicalName() + "." + name);
        }
    }
}
