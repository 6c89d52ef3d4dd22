// Stand-in for the management API (javax.management.NotCompliantMBeanException): a management failure the code catches.

namespace javax.management
{
    public class NotCompliantMBeanException : global::java.lang.Exception
    {
        public NotCompliantMBeanException(string message) : base(message) { }
    }
}
