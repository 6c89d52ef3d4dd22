/*
 * Declares the hook pair around disconnect. The before hook receives only the Phconn and two Pint
 * arguments, while the after hook is also handed an Hconn as its first argument.
 */
namespace com.ibm.mq.ese.intercept
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.ese.intercept.JmqiInterceptor" })]
	public interface JmqiDiscInterceptor : JmqiInterceptor
	{
		void beforeMQDISC(global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void afterMQDISC(global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
	}
}
