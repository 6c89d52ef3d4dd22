// Stand-in for the JMS API (javax.jms.MessageEOFException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class MessageEOFException : JMSException
    {
        public MessageEOFException(string reason, string errorCode) : base(reason, errorCode) { }
        public MessageEOFException(string reason) : base(reason) { }
        protected MessageEOFException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
