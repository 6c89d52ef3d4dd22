// Stand-in for the management API (javax.management.MalformedObjectNameException): a management failure the code catches.

namespace javax.management
{
    public class MalformedObjectNameException : global::java.lang.Exception
    {
        public MalformedObjectNameException(string message) : base(message) { }
    }
}
