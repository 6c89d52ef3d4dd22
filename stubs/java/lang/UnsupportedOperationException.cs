// Stand-in for the Java class library (java.lang.UnsupportedOperationException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException() { }
        public UnsupportedOperationException(string message) : base(message) { }
    }
}
