// Stand-in for the JMS API (javax.jms.InvalidSelectorException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class InvalidSelectorException : JMSException
    {
        public InvalidSelectorException(string reason, string errorCode) : base(reason, errorCode) { }
        public InvalidSelectorException(string reason) : base(reason) { }
        protected InvalidSelectorException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
