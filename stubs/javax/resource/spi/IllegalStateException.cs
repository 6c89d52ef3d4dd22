// Stand-in for the connector API (javax.resource.spi.IllegalStateException): a javax.resource.ResourceException with reason and error code.

namespace javax.resource.spi
{
    public class IllegalStateException : javax.resource.ResourceException
    {
        public IllegalStateException(string reason, string errorCode) : base(reason, errorCode) { }
        public IllegalStateException(string reason) : base(reason) { }
    }
}
