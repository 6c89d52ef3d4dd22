// Stand-in for the JMS API (javax.jms.InvalidClientIDException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class InvalidClientIDException : JMSException
    {
        public InvalidClientIDException(string reason, string errorCode) : base(reason, errorCode) { }
        public InvalidClientIDException(string reason) : base(reason) { }
        protected InvalidClientIDException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
