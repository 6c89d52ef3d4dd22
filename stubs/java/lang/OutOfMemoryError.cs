// Stand-in for the Java class library (java.lang.OutOfMemoryError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class OutOfMemoryError : VirtualMachineError
    {
        public OutOfMemoryError(string message) : base(message) { }
    }
}
