// Stand-in for the Java class library (java.lang.VirtualMachineError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class VirtualMachineError : Error
    {
        public VirtualMachineError(string message) : base(message) { }
    }
}
