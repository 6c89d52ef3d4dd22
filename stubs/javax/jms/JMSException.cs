// Stand-in for the JMS API (javax.jms.JMSException): reason, provider error code and linked exception.
using System.Runtime.Serialization;

namespace javax.jms
{
    public class JMSException : global::java.lang.Exception
    {
        private string errorCode;
        private global::java.lang.Exception linkedException;

        public JMSException(string reason, string errorCode) : base(reason) { this.errorCode = errorCode; }
        public JMSException(string reason) : base(reason) { }
        protected JMSException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public virtual string getErrorCode() => errorCode;
        public virtual global::java.lang.Exception getLinkedException() => linkedException;

        public virtual void setLinkedException(global::java.lang.Exception ex)
        {
            lock (this) { linkedException = ex; }
        }
    }
}
