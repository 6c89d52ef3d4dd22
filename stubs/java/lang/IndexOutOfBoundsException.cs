// Stand-in for the Java class library (java.lang.IndexOutOfBoundsException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException() { }
        public IndexOutOfBoundsException(string message) : base(message) { }
    }
}
