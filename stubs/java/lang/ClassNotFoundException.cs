// Stand-in for the Java class library (java.lang.ClassNotFoundException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class ClassNotFoundException : ReflectiveOperationException
    {
        public ClassNotFoundException() { }
        public ClassNotFoundException(string message) : base(message) { }
    }
}
