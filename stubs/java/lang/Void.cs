// Stand-in for the Java class library (java.lang.Void): holds the Class of the void type.
namespace java.lang
{
    public sealed class Void : Object
    {
        public static readonly Class TYPE = Class.forType(typeof(void));
        private Void() { }
    }
}
