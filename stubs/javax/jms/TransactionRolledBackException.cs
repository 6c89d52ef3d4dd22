// Stand-in for the JMS API (javax.jms.TransactionRolledBackException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class TransactionRolledBackException : JMSException
    {
        public TransactionRolledBackException(string reason, string errorCode) : base(reason, errorCode) { }
        public TransactionRolledBackException(string reason) : base(reason) { }
        protected TransactionRolledBackException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
