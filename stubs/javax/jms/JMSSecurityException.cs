// Stand-in for the JMS API (javax.jms.JMSSecurityException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class JMSSecurityException : JMSException
    {
        public JMSSecurityException(string reason, string errorCode) : base(reason, errorCode) { }
        public JMSSecurityException(string reason) : base(reason) { }
        protected JMSSecurityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
