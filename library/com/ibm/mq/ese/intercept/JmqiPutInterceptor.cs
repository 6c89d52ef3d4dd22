/*
 * Declares before/after hook pairs for each put path: MQPUT, the Jmqi put with a buffer array, the
 * Spi put, and two variants that carry triplets. The first three before hooks return an
 * MQPutContext, and their after hooks take it as the first argument. The triplet hooks return void
 * and receive no context, so their signatures hand nothing from the before hook to the after hook.
 * Every hook gets the Hconn, the MQMD, the MQPMO and two Pint arguments.
 */
namespace com.ibm.mq.ese.intercept
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.ese.intercept.JmqiInterceptor" })]
	public interface JmqiPutInterceptor : JmqiInterceptor
	{
		// MQPUT passes the message as a single ByteBuffer, with an int alongside it.
		global::com.ibm.mq.ese.intercept.MQPutContext beforeMQPUT(global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		void afterMQPUT(global::com.ibm.mq.ese.intercept.MQPutContext mqpc, global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		// The Jmqi put passes the message as a ByteBuffer array and has no int parameter.
		global::com.ibm.mq.ese.intercept.MQPutContext beforeJmqiPut(global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, global::java.nio.ByteBuffer[] bbarr, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		void afterJmqiPut(global::com.ibm.mq.ese.intercept.MQPutContext mqpc, global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, global::java.nio.ByteBuffer[] bbarr, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		// The Spi put adds SpiPutOptions ahead of the int and the single ByteBuffer.
		global::com.ibm.mq.ese.intercept.MQPutContext beforeSpiPut(global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, global::com.ibm.mq.jmqi.system.SpiPutOptions spo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		void afterSpiPut(global::com.ibm.mq.ese.intercept.MQPutContext mqpc, global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, global::com.ibm.mq.jmqi.system.SpiPutOptions spo, int i, global::java.nio.ByteBuffer bb, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		// This triplet pair takes a ByteBuffer array and a Triplet array alongside the Hobj.
		void beforeJmqiPutWithTriplets(global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, global::java.nio.ByteBuffer[] bbarr, global::com.ibm.mq.jmqi.system.zrfp.Triplet[] tarr, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		void afterJmqiPutWithTriplets(global::com.ibm.mq.jmqi.handles.Hconn h1, global::com.ibm.mq.jmqi.handles.Hobj h2, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, global::java.nio.ByteBuffer[] bbarr, global::com.ibm.mq.jmqi.system.zrfp.Triplet[] tarr, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		// The Put1 triplet pair takes an MQOD where the other put hooks take an Hobj, so it
		// identifies the target by descriptor rather than by handle.
		void beforeJmqiPut1WithTriplets(global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.MQOD mqod, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, global::java.nio.ByteBuffer[] bbarr, global::com.ibm.mq.jmqi.system.zrfp.Triplet[] tarr, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
		void afterJmqiPut1WithTriplets(global::com.ibm.mq.jmqi.handles.Hconn h, global::com.ibm.mq.jmqi.MQOD mqod, global::com.ibm.mq.jmqi.MQMD mqmd, global::com.ibm.mq.jmqi.MQPMO mqpmo, global::java.nio.ByteBuffer[] bbarr, global::com.ibm.mq.jmqi.system.zrfp.Triplet[] tarr, global::com.ibm.mq.jmqi.handles.Pint p1, global::com.ibm.mq.jmqi.handles.Pint p2);
	}
}
