// Stand-in for the Java class library (java.lang.SecurityException): a Java exception type as a .NET exception class.
namespace java.lang
{
    [global::System.Serializable]
    public class SecurityException : RuntimeException
    {
        public SecurityException() { }
        public SecurityException(string message) : base(message) { }
        public SecurityException(string message, global::System.Exception cause) : base(message, cause) { }
        public SecurityException(global::System.Exception cause) : base(cause) { }
        protected SecurityException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
