// Stand-in for the JMS API (javax.jms.InvalidDestinationException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class InvalidDestinationException : JMSException
    {
        public InvalidDestinationException(string reason, string errorCode) : base(reason, errorCode) { }
        public InvalidDestinationException(string reason) : base(reason) { }
        protected InvalidDestinationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
