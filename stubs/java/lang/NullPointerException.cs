// Stand-in for the Java class library (java.lang.NullPointerException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class NullPointerException : RuntimeException
    {
        public NullPointerException() { }
        public NullPointerException(string message) : base(message) { }
    }
}
