// Stand-in for the Java class library (java.lang.CloneNotSupportedException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class CloneNotSupportedException : Exception
    {
        public CloneNotSupportedException() { }
        public CloneNotSupportedException(string message) : base(message) { }
    }
}
