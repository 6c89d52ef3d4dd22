// Stand-in for the Java class library (java.lang.LinkageError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class LinkageError : Error
    {
        public LinkageError() { }
        public LinkageError(string message) : base(message) { }
        public LinkageError(string message, global::System.Exception cause) : base(message, cause) { }
    }
}
