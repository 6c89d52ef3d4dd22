// Stand-in for the Java class library (java.lang.ClassCastException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class ClassCastException : RuntimeException
    {
        public ClassCastException() { }
        public ClassCastException(string message) : base(message) { }
    }
}
