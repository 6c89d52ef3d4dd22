// Stand-in for the JMS API (javax.jms.TransactionInProgressException): a JMSException with reason and provider error code.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class TransactionInProgressException : JMSException
    {
        public TransactionInProgressException(string reason, string errorCode) : base(reason, errorCode) { }
        public TransactionInProgressException(string reason) : base(reason) { }
        protected TransactionInProgressException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
