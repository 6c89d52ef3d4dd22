// Stand-in for the Java class library (java.lang.ArithmeticException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class ArithmeticException : RuntimeException
    {
        public ArithmeticException(string message) : base(message) { }
    }
}
