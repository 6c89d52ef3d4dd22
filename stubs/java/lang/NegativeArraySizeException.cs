// Stand-in for the Java class library (java.lang.NegativeArraySizeException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class NegativeArraySizeException : RuntimeException
    {
        public NegativeArraySizeException() { }
        public NegativeArraySizeException(string message) : base(message) { }
    }
}
