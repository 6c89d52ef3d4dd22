// Stand-in for the Java class library (java.lang.ArrayIndexOutOfBoundsException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
    {
        public ArrayIndexOutOfBoundsException() { }
        public ArrayIndexOutOfBoundsException(string message) : base(message) { }
    }
}
