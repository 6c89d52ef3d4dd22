// Stand-in for the Java class library (java.lang.Boolean): the boxed boolean.
namespace java.lang
{
    /// <summary>
    /// Boxes a bool as Java does, except that compareTo with an object of another type throws
    /// .NET's InvalidCastException rather than Java's ClassCastException.
    /// </summary>
    [global::System.Serializable]
    public sealed class Boolean : Object, Comparable
    {
        public static readonly Boolean TRUE = new Boolean(true);
        public static readonly Boolean FALSE = new Boolean(false);
        public static readonly Class TYPE = Class.forType(typeof(bool));
        private readonly bool value;

        public Boolean(bool value) { this.value = value; }
        public Boolean(string s) : this(parseBoolean(s)) { }

        public static Boolean valueOf(bool b) => b ? TRUE : FALSE;
        public static Boolean valueOf(string s) => parseBoolean(s) ? TRUE : FALSE;
        public static bool parseBoolean(string s) => s != null && s.Equals("true", global::System.StringComparison.OrdinalIgnoreCase);
        public static bool getBoolean(string name) => name != null && name.Length > 0 && parseBoolean(System.getProperty(name));
        public static string toString(bool b) => b ? "true" : "false";
        public static int compare(bool x, bool y) => x == y ? 0 : x ? 1 : -1;

        public bool booleanValue() => value;
        public override string toString() => toString(value);
        public override bool equals(object obj) => obj is Boolean o && o.value == value;
        public override int hashCode() => value ? 1231 : 1237;
        public int compareTo(Boolean other) => compare(value, other.value);
        public int compareTo(object obj) => compareTo((Boolean)obj);
        int global::System.IComparable.CompareTo(object obj) => compareTo(obj);
    }
}
