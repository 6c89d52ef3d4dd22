// Stand-in for the Java class library (java.lang.InternalError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class InternalError : VirtualMachineError
    {
        public InternalError() { }
        public InternalError(string message) : base(message) { }
        public InternalError(string message, global::System.Exception cause) : base(message, cause) { }
        public InternalError(global::System.Exception cause) : base(cause) { }
    }
}
