// Stand-in for the Java class library (java.lang.IllegalArgumentException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
        public IllegalArgumentException(string message, global::System.Exception cause) : base(message, cause) { }
    }
}
