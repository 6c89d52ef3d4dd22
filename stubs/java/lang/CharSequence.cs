// Stand-in for the Java class library (java.lang.CharSequence): a ghost interface, a struct wrapping the reference (a string, a StringBuilder/StringBuffer or an implementing object).
namespace java.lang
{
    /// <summary>
    /// Wraps a string or an implementing object, whose class need supply only length, charAt and
    /// toString; Java's interface also requires subSequence, which this stub lacks.
    /// </summary>
    public struct CharSequence
    {
        public object __n419d09ce27d40ccf8a2fb2a7;

        public interface __Interface
        {
            int length();
            char charAt(int index);
            string toString();
        }

        public static CharSequence Cast(object o)
        {
            if (o != null && !(o is string || o is __Interface)) throw new ClassCastException(Object.instancehelper_getClass(o).getName() + " cannot be cast to java.lang.CharSequence");
            CharSequence cs;
            cs.__n419d09ce27d40ccf8a2fb2a7 = o;
            return cs;
        }

        public static bool IsInstance(object o) => o is string || o is __Interface;
        public object ToObject() => __n419d09ce27d40ccf8a2fb2a7;

        public static implicit operator CharSequence(string s) => Cast(s);
        public static explicit operator string(CharSequence cs) => (string)cs.__n419d09ce27d40ccf8a2fb2a7;

        private object o => __n419d09ce27d40ccf8a2fb2a7 ?? throw new NullPointerException();

        public int length() => o is string s ? s.Length : ((__Interface)o).length();
        public char charAt(int index) => o is string s ? String.instancehelper_charAt(s, index) : ((__Interface)o).charAt(index);
        public string toString() => o is string s ? s : ((__Interface)o).toString();
        public override string ToString() => toString();
        public override bool Equals(object obj) => Equals(__n419d09ce27d40ccf8a2fb2a7, obj is CharSequence cs ? cs.__n419d09ce27d40ccf8a2fb2a7 : obj);
        public override int GetHashCode() => __n419d09ce27d40ccf8a2fb2a7?.GetHashCode() ?? 0;
    }
}
