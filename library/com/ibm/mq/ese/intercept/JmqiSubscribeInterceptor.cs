/*
 * Declares after hooks only for subscription, one for MQSUB and one for the Spi subscribe. Both
 * receive the Hconn, the MQSD, two Phobj outputs and two Pint arguments.
 */
namespace com.ibm.mq.ese.intercept
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.ese.intercept.JmqiInterceptor" })]
	public interface JmqiSubscribeInterceptor : JmqiInterceptor
	{
		// Only the Spi hook also receives an LpiSD, placed ahead of the MQSD.
		void afterSpiSubscribe(global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.system.LpiSD lsd, global::com.ibm.mq.jmqi.MQSD mqsd, global::com.ibm.mq.jmqi.handles.Phobj p1, global::com.ibm.mq.jmqi.handles.Phobj p2, global::com.ibm.mq.jmqi.handles.Pint p3, global::com.ibm.mq.jmqi.handles.Pint p4);
		void afterMQSUB(global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.MQSD mqsd, global::com.ibm.mq.jmqi.handles.Phobj p1, global::com.ibm.mq.jmqi.handles.Phobj p2, global::com.ibm.mq.jmqi.handles.Pint p3, global::com.ibm.mq.jmqi.handles.Pint p4);
	}
}
