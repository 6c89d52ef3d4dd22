/*
 * Declares before/after hook pairs for four get paths: MQGET, the Jmqi get with a PbyteBuffer, the
 * Jmqi get-message and the Spi get. Each before hook returns an MQGetContext, and the matching
 * after hook takes an MQGetContext as its first argument, so an implementation can carry per-call
 * state from one to the other. Every hook receives the connection and object handles, the MQMD and
 * the MQGMO.
 */
namespace com.ibm.mq.ese.intercept
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.ese.intercept.JmqiInterceptor" })]
	public interface JmqiGetInterceptor : JmqiInterceptor
	{
		// afterJmqiGet is listed ahead of its before hook, which makes no difference in an
		// interface. Its parameters are those of beforeJmqiGet with the context added in front.
		void afterJmqiGet(global::com.ibm.mq.ese.intercept.MQGetContext mqgc, global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, int i1, int i2, global::com.ibm.mq.jmqi.handles.PbyteBuffer pb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3, global::com.ibm.mq.jmqi.handles.Pint p4);
		// The MQGET, get-message and Spi hooks pass the buffer as a single ByteBuffer, along with
		// one int and three Pint arguments.
		global::com.ibm.mq.ese.intercept.MQGetContext beforeMQGET(global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void afterMQGET(global::com.ibm.mq.ese.intercept.MQGetContext mqgc, global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		// The Jmqi get differs from the other get paths: it takes two ints, a PbyteBuffer holder
		// instead of a ByteBuffer, and four Pint arguments.
		global::com.ibm.mq.ese.intercept.MQGetContext beforeJmqiGet(global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, int i1, int i2, global::com.ibm.mq.jmqi.handles.PbyteBuffer pb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3, global::com.ibm.mq.jmqi.handles.Pint p4);
		global::com.ibm.mq.ese.intercept.MQGetContext beforeJmqiGetMessage(global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void afterJmqiGetMessage(global::com.ibm.mq.ese.intercept.MQGetContext mqgc, global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		// The Spi pair adds SpiGetOptions between the MQGMO and the int.
		global::com.ibm.mq.ese.intercept.MQGetContext beforeSpiGet(global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, global::com.ibm.mq.jmqi.system.SpiGetOptions sgo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void afterSpiGet(global::com.ibm.mq.ese.intercept.MQGetContext mqgc, global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQGMO mqgmo, global::com.ibm.mq.jmqi.system.SpiGetOptions sgo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
	}
}
