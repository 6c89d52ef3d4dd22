// Stand-in for the Java class library (java.lang.IllegalAccessError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class IllegalAccessError : IncompatibleClassChangeError
    {
        public IllegalAccessError() { }
    }
}
