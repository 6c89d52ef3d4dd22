// Stand-in for the Java class library (java.lang.IllegalMonitorStateException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class IllegalMonitorStateException : RuntimeException
    {
        public IllegalMonitorStateException() { }
        public IllegalMonitorStateException(string message) : base(message) { }
    }
}
