// Stand-in for the Java class library (java.lang.NoSuchFieldException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class NoSuchFieldException : ReflectiveOperationException
    {
        public NoSuchFieldException() { }
        public NoSuchFieldException(string message) : base(message) { }
    }
}
