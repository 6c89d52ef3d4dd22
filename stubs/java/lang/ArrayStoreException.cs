// Stand-in for the Java class library (java.lang.ArrayStoreException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class ArrayStoreException : RuntimeException
    {
        public ArrayStoreException(string message) : base(message) { }
    }
}
