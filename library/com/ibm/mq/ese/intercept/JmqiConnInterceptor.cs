/*
 * Declares before/after hook pairs for four connect entry points: MQCONN, MQCONNX, the Jmqi
 * connect and the Spi connect. Every hook takes the name string, the Phconn and two Pint
 * arguments. Only the after hooks also take a QmgrSplCapability, as their first argument.
 */
namespace com.ibm.mq.ese.intercept
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.ese.intercept.JmqiInterceptor" })]
	public interface JmqiConnInterceptor : JmqiInterceptor
	{
		void beforeMQCONN(string str, global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		// Logic that needs the QmgrSplCapability has to go in an after hook, because the matching
		// before hook is never given it.
		void afterMQCONN(global::com.ibm.mq.constants.QmgrSplCapability qsc, string str, global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void beforeMQCONNX(string str, global::com.ibm.mq.jmqi.MQCNO mqcno, global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void afterMQCONNX(global::com.ibm.mq.constants.QmgrSplCapability qsc, string str, global::com.ibm.mq.jmqi.MQCNO mqcno, global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		// The Jmqi pair is the only connect pair that takes an existing Hconn alongside the
		// Phconn. It also takes JmqiConnectOptions and the MQCNO.
		void beforeJmqiConnect(string str, global::com.ibm.mq.jmqi.system.JmqiConnectOptions jco, global::com.ibm.mq.jmqi.MQCNO mqcno, global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void afterJmqiConnect(global::com.ibm.mq.constants.QmgrSplCapability qsc, string str, global::com.ibm.mq.jmqi.system.JmqiConnectOptions jco, global::com.ibm.mq.jmqi.MQCNO mqcno, global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		// The Spi pair takes SpiConnectOptions where the Jmqi pair takes JmqiConnectOptions, and
		// unlike the Jmqi pair it takes no Hconn.
		void beforeSpiConnect(string str, global::com.ibm.mq.jmqi.system.SpiConnectOptions sco, global::com.ibm.mq.jmqi.MQCNO mqcno, global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
		void afterSpiConnect(global::com.ibm.mq.constants.QmgrSplCapability qsc, string str, global::com.ibm.mq.jmqi.system.SpiConnectOptions sco, global::com.ibm.mq.jmqi.MQCNO mqcno, global::com.ibm.mq.jmqi.handles.Phconn p1, global::com.ibm.mq.jmqi.handles.Pint p2, global::com.ibm.mq.jmqi.handles.Pint p3);
	}
}
