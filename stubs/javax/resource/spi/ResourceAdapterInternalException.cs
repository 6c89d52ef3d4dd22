// Stand-in for the connector API (javax.resource.spi.ResourceAdapterInternalException): a javax.resource.ResourceException with reason and error code.

namespace javax.resource.spi
{
    public class ResourceAdapterInternalException : javax.resource.ResourceException
    {
        public ResourceAdapterInternalException(string reason, string errorCode) : base(reason, errorCode) { }
    }
}
