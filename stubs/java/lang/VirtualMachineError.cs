// Stand-in for the Java class library (java.lang.VirtualMachineError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class VirtualMachineError : Error
    {
        public VirtualMachineError() { }
        public VirtualMachineError(string message) : base(message) { }
        public VirtualMachineError(string message, global::System.Exception cause) : base(message, cause) { }
        public VirtualMachineError(global::System.Exception cause) : base(cause) { }
    }
}
