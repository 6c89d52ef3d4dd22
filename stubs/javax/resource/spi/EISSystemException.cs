// Stand-in for the connector API (javax.resource.spi.EISSystemException): a javax.resource.ResourceException with reason and error code.

namespace javax.resource.spi
{
    public class EISSystemException : javax.resource.ResourceException
    {
        public EISSystemException(string reason, string errorCode) : base(reason, errorCode) { }
    }
}
