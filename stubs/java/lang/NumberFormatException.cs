// Stand-in for the Java class library (java.lang.NumberFormatException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class NumberFormatException : IllegalArgumentException
    {
        public NumberFormatException() { }
        public NumberFormatException(string message) : base(message) { }
    }
}
