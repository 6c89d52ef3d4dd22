/*
 * Declares the hook pair an interceptor implements around MQCB callback registration. Both hooks
 * receive the connection handle, an int, the callback descriptor, the object handle, the message
 * descriptor, the get options and two Pint arguments.
 */
namespace com.ibm.mq.ese.intercept
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.ese.intercept.JmqiInterceptor" })]
	public interface JmqiCBInterceptor : JmqiInterceptor
	{
		void beforeMQCB(global::com.ibm.mq.jmqi.handles.Hconn h1, int i, global::com.ibm.mq.jmqi.MQCBD mqcbd, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		// Only the after hook declares EseMQException to Java callers; beforeMQCB declares no
		// checked exception.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.ese.service.EseMQException" })]
		void afterMQCB(global::com.ibm.mq.jmqi.handles.Hconn h1, int i, global::com.ibm.mq.jmqi.MQCBD mqcbd, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
	}
}
