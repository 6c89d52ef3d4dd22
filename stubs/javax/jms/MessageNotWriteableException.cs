// Stand-in for the JMS API (javax.jms.MessageNotWriteableException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class MessageNotWriteableException : JMSException
    {
        public MessageNotWriteableException(string reason, string errorCode) : base(reason, errorCode) { }
        public MessageNotWriteableException(string reason) : base(reason) { }
        protected MessageNotWriteableException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
