// Stand-in for the Java class library (java.lang.NoSuchMethodException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class NoSuchMethodException : ReflectiveOperationException
    {
        public NoSuchMethodException(string message) : base(message) { }
    }
}
