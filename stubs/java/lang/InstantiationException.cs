// Stand-in for the Java class library (java.lang.InstantiationException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class InstantiationException : ReflectiveOperationException
    {
        public InstantiationException(string message) : base(message) { }
    }
}
