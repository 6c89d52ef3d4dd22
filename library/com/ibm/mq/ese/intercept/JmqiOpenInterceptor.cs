/*
 * Declares before/after hook pairs around opening an object, for the MQOPEN call and the Spi open.
 * Each before hook returns an SmqiObject, and the matching after hook accepts it as its first
 * argument. Both hooks in each pair also receive the connection handle, the MQOD, the Phobj output
 * and two Pint arguments.
 */
namespace com.ibm.mq.ese.intercept
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.ese.intercept.JmqiInterceptor" })]
	public interface JmqiOpenInterceptor : JmqiInterceptor
	{
		global::com.ibm.mq.ese.intercept.SmqiObject beforeMQOPEN(global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.MQOD mqod, int i, global::com.ibm.mq.jmqi.handles.Phobj p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void afterMQOPEN(global::com.ibm.mq.ese.intercept.SmqiObject so, global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.MQOD mqod, int i, global::com.ibm.mq.jmqi.handles.Phobj p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		// The Spi pair passes SpiOpenOptions where the MQOPEN pair passes an int.
		global::com.ibm.mq.ese.intercept.SmqiObject beforeSpiOpen(global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.MQOD mqod, global::com.ibm.mq.jmqi.system.SpiOpenOptions soo, global::com.ibm.mq.jmqi.handles.Phobj p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void afterSpiOpen(global::com.ibm.mq.ese.intercept.SmqiObject so, global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.MQOD mqod, global::com.ibm.mq.jmqi.system.SpiOpenOptions soo, global::com.ibm.mq.jmqi.handles.Phobj p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
	}
}
