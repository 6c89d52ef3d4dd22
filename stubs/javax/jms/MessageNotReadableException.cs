// Stand-in for the JMS API (javax.jms.MessageNotReadableException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class MessageNotReadableException : JMSException
    {
        public MessageNotReadableException(string reason, string errorCode) : base(reason, errorCode) { }
        public MessageNotReadableException(string reason) : base(reason) { }
        protected MessageNotReadableException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
