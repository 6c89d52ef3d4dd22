// Stand-in for the connector API (javax.resource.spi.SecurityException): a javax.resource.ResourceException with reason and error code.

namespace javax.resource.spi
{
    public class SecurityException : javax.resource.ResourceException
    {
        public SecurityException(string reason, string errorCode) : base(reason, errorCode) { }
    }
}
