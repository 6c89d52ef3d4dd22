// Stand-in for the connector API (javax.resource.spi.ApplicationServerInternalException): a javax.resource.ResourceException with reason and error code.

namespace javax.resource.spi
{
    public class ApplicationServerInternalException : javax.resource.ResourceException
    {
        public ApplicationServerInternalException(string reason, string errorCode) : base(reason, errorCode) { }
    }
}
