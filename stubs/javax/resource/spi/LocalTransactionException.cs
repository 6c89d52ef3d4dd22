// Stand-in for the connector API (javax.resource.spi.LocalTransactionException): a javax.resource.ResourceException with reason and error code.

namespace javax.resource.spi
{
    public class LocalTransactionException : javax.resource.ResourceException
    {
        public LocalTransactionException(string reason, string errorCode) : base(reason, errorCode) { }
    }
}
