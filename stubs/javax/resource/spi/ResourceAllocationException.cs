// Stand-in for the connector API (javax.resource.spi.ResourceAllocationException): a javax.resource.ResourceException with reason and error code.

namespace javax.resource.spi
{
    public class ResourceAllocationException : javax.resource.ResourceException
    {
        public ResourceAllocationException(string reason, string errorCode) : base(reason, errorCode) { }
    }
}
