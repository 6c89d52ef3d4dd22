/*
 * Declares a single after hook for object close, with no before hook. Implementations are
 * therefore notified only after the close, and they receive both the Hobj and the Phobj.
 */
namespace com.ibm.mq.ese.intercept
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.ese.intercept.JmqiInterceptor" })]
	public interface JmqiCloseInterceptor : JmqiInterceptor
	{
		void afterMQCLOSE(global::com.ibm.mq.jmqi.handles.Hobj h1, global::com.ibm.mq.jmqi.handles.Hconn h2, global::com.ibm.mq.jmqi.handles.Phobj p1, int i, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
	}
}
