/*
 * Acts as a JMS message listener: on each delivered message it prints and flushes a localized
 * notice, then, holding the monitor of the object from MQJMSASIVT.ib(), passes true to ic and the
 * message to ie and notifies one thread waiting on that monitor.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	internal sealed class AsyncMessageListener : global::java.lang.Object, global::javax.jms.MessageListener
	{
		[LineNumberTable(924)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AsyncMessageListener()
		{
		}
		
		[LineNumberTable(new byte[]
		{
			163, 43, 103, 186, 116, 106, 103, 208, 172, 199, 
			167, 106, 143, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onMessage(global::javax.jms.Message message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQJMSASIVT", "onMessage(Message)", new object[]
				{
					message
				});
			}
			MQJMSASIVT.hw().println(com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSMQ5076"));
			MQJMSASIVT.hw().flush();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData("MQJMSASIVT", "Receiving the message", null);
			}
			// The later notify calls ib() again, so ib() must return this same object each time,
			// or notify runs on a monitor not held and throws IllegalMonitorStateException.
			object obj = MQJMSASIVT.ib();
			// Doing both calls and the notify under one lock means a waiter woken by notify can
			// only resume after both updates are made.
			lock (obj)
			{
				MQJMSASIVT.ic(true);
				MQJMSASIVT.ie(message);
				java.lang.Object.instancehelper_notify(MQJMSASIVT.ib());
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.null", "onMessage(Message)");
			}
		}
	}
}
