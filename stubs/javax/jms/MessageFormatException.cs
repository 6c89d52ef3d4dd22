// Stand-in for the JMS API (javax.jms.MessageFormatException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class MessageFormatException : JMSException
    {
        public MessageFormatException(string reason, string errorCode) : base(reason, errorCode) { }
        public MessageFormatException(string reason) : base(reason) { }
        protected MessageFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
