// Stand-in for the management API (javax.management.MBeanRegistrationException): a management failure the code catches.

namespace javax.management
{
    public class MBeanRegistrationException : global::java.lang.Exception
    {
    }
}
