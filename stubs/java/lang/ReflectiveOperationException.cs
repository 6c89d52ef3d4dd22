// Stand-in for the Java class library (java.lang.ReflectiveOperationException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class ReflectiveOperationException : Exception
    {
        public ReflectiveOperationException() { }
        public ReflectiveOperationException(string message) : base(message) { }
        public ReflectiveOperationException(string message, global::System.Exception cause) : base(message, cause) { }
    }
}
