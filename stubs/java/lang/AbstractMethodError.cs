// Stand-in for the Java class library (java.lang.AbstractMethodError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class AbstractMethodError : IncompatibleClassChangeError
    {
        public AbstractMethodError(string message) : base(message) { }
    }
}
