// Stand-in for the Java class library (java.lang.ExceptionInInitializerError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class ExceptionInInitializerError : LinkageError
    {
        public ExceptionInInitializerError(global::System.Exception thrown) : base(null, thrown) { }
    }
}
