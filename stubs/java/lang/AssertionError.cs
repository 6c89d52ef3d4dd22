// Stand-in for the Java class library (java.lang.AssertionError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class AssertionError : Error
    {
        public AssertionError() { }

        // Java turns the detail object into the message, and keeps it as the cause when it is a Throwable.
        public AssertionError(object detail) : base(detail == null ? "null" : Object.instancehelper_toString(detail))
        {
            if (detail is global::System.Exception e) initCause(e);
        }
    }
}
