// Stand-in for the Java class library (java.lang.IllegalAccessException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class IllegalAccessException : ReflectiveOperationException
    {
        public IllegalAccessException(string message) : base(message) { }
    }
}
