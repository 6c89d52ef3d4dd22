// Stand-in for the Java class library (java.lang.ThreadDeath): a Java error type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class ThreadDeath : Error
    {
        public ThreadDeath() { }
    }
}
