// Stand-in for the application server's JMS wrapper (com.ibm.ejs.jms.mq.JMSWrapXATopicConnectionFactory): the type only; the code tests objects against it.

namespace com.ibm.ejs.jms.mq
{
    public class JMSWrapXATopicConnectionFactory : global::java.lang.Object
    {
    }
}
