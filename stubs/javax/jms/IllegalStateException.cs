// Stand-in for the JMS API (javax.jms.IllegalStateException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class IllegalStateException : JMSException
    {
        public IllegalStateException(string reason, string errorCode) : base(reason, errorCode) { }
        public IllegalStateException(string reason) : base(reason) { }
        protected IllegalStateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
