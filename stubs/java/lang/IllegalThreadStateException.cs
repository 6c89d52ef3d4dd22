// Stand-in for the Java class library (java.lang.IllegalThreadStateException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class IllegalThreadStateException : IllegalArgumentException
    {
        public IllegalThreadStateException() { }
    }
}
