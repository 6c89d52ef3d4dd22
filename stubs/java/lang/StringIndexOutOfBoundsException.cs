// Stand-in for the Java class library (java.lang.StringIndexOutOfBoundsException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class StringIndexOutOfBoundsException : IndexOutOfBoundsException
    {
        public StringIndexOutOfBoundsException(string message) : base(message) { }
        public StringIndexOutOfBoundsException(int index) : base("String index out of range: " + index) { }
    }
}
