// Stand-in for the Java class library (java.lang.InterruptedException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class InterruptedException : Exception
    {
        public InterruptedException() { }
        public InterruptedException(string message) : base(message) { }
    }
}
