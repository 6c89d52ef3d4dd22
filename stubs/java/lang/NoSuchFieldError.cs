// Stand-in for the Java class library (java.lang.NoSuchFieldError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class NoSuchFieldError : IncompatibleClassChangeError
    {
        public NoSuchFieldError() { }
        public NoSuchFieldError(string message) : base(message) { }
    }
}
