// Stand-in for the management API (javax.management.InstanceAlreadyExistsException): a management failure the code catches.

namespace javax.management
{
    public class InstanceAlreadyExistsException : global::java.lang.Exception
    {
        public InstanceAlreadyExistsException(string message) : base(message) { }
    }
}
