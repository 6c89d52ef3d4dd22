// Stand-in for the connector API (javax.resource.spi.CommException): a javax.resource.ResourceException with reason and error code.

namespace javax.resource.spi
{
    public class CommException : javax.resource.ResourceException
    {
        public CommException(string reason, string errorCode) : base(reason, errorCode) { }
    }
}
