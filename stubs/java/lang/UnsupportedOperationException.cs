// Stand-in for the Java class library (java.lang.UnsupportedOperationException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException() { }
        public UnsupportedOperationException(string message) : base(message) { }
        public UnsupportedOperationException(string message, global::System.Exception cause) : base(message, cause) { }
        public UnsupportedOperationException(global::System.Exception cause) : base(cause) { }
    }
}
