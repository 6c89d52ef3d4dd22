// Stand-in for the Java class library (java.lang.UnsatisfiedLinkError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class UnsatisfiedLinkError : LinkageError
    {
        public UnsatisfiedLinkError(string message) : base(message) { }
    }
}
