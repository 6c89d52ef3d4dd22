// Stand-in for the Java class library (java.lang.IllegalArgumentException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }
        public IllegalArgumentException(string message) : base(message) { }
        public IllegalArgumentException(string message, global::System.Exception cause) : base(message, cause) { }
        public IllegalArgumentException(global::System.Exception cause) : base(cause) { }
        protected IllegalArgumentException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
