// Stand-in for the Java class library (java.lang.NoClassDefFoundError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class NoClassDefFoundError : LinkageError
    {
        public NoClassDefFoundError(string message) : base(message) { }
    }
}
