// Stand-in for the connector API (javax.resource.NotSupportedException): a ResourceException with reason and error code.

namespace javax.resource
{
    public class NotSupportedException : ResourceException
    {
        public NotSupportedException(string reason, string errorCode) : base(reason, errorCode) { }
        public NotSupportedException(string reason) : base(reason) { }
    }
}
