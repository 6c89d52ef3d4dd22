// Stand-in for the Java class library (java.lang.IllegalStateException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
        public IllegalStateException(string message, global::System.Exception cause) : base(message, cause) { }
    }
}
