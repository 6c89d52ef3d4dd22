// Stand-in for the JMS API (javax.jms.ResourceAllocationException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class ResourceAllocationException : JMSException
    {
        public ResourceAllocationException(string reason, string errorCode) : base(reason, errorCode) { }
        protected ResourceAllocationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
