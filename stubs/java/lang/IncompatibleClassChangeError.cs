// Stand-in for the Java class library (java.lang.IncompatibleClassChangeError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class IncompatibleClassChangeError : LinkageError
    {
        public IncompatibleClassChangeError() { }
        public IncompatibleClassChangeError(string message) : base(message) { }
    }
}
