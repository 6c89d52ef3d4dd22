// Stand-in for the Java class library (java.lang.StackOverflowError): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class StackOverflowError : VirtualMachineError
    {
        public StackOverflowError() { }
        public StackOverflowError(string message) : base(message) { }
    }
}
