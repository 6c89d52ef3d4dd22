// Stand-in for the Java class library (java.lang.InstantiationError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class InstantiationError : IncompatibleClassChangeError
    {
        public InstantiationError() { }
        public InstantiationError(string message) : base(message) { }
    }
}
