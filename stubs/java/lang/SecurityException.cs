// Stand-in for the Java class library (java.lang.SecurityException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class SecurityException : RuntimeException
    {
        public SecurityException() { }
        public SecurityException(string message) : base(message) { }
    }
}
