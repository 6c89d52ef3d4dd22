/*
 * Acts as a JMS listener that hands each delivered message to MQJMSASPSIVT: it prints a localized
 * notice, then, holding the shared lock object, records that a message arrived, stores it and
 * wakes one thread waiting on that lock. When tracing is on, entry and exit trace calls bracket
 * the work.
 */
namespace com.ibm.mq.jms
{

[global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.mq.jms.MQJMSASPSIVT", "main", "([Ljava.lang.String;)V")]
[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
[global::IKVM.Attributes.ImplementsAttribute(new string[]{"javax.jms.MessageListener"})]
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synchronized)]
[global::IKVM.Attributes.SourceFileAttribute("MQJMSASPSIVT.java")]
internal sealed class IvtMessageListener : global::java.lang.Object, global::javax.jms.MessageListener
{
#pragma warning disable 1591
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[global::IKVM.Attributes.LineNumberTableAttribute(680)]
	internal IvtMessageListener()
	{
	}
#pragma warning restore 1591
	[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 55, 103, 186, 116, 106, 103, 208, 172, 199, 167, 106, 143, 103, 144 })]
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void onMessage(global::javax.jms.Message message)
	{
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQJMSASPSIVT", "onMessage(Message)", new global::System.Object[]{message});
		}
		global::com.ibm.mq.jms.MQJMSASPSIVT.getOutputStream().println(global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSMQ5076"));
		global::com.ibm.mq.jms.MQJMSASPSIVT.getOutputStream().flush();
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			global::com.ibm.msg.client.commonservices.trace.Trace.traceData("MQJMSASPSIVT", "Receiving the message", (object)null);
		}
		global::System.Object _obj;
		// The same object returned by getLock is used for Enter, notify and Exit, since notify
		// only works while the caller holds that object's monitor.
		global::System.Threading.Monitor.Enter(_obj = global::com.ibm.mq.jms.MQJMSASPSIVT.getLock());
		try
		{
			// Both fields are set before notify, so a thread woken by it, or one taking the lock
			// later, finds them already set.
			global::com.ibm.mq.jms.MQJMSASPSIVT.setMessageReceived(true);
			global::com.ibm.mq.jms.MQJMSASPSIVT.setReceivedMessage(message);
			global::java.lang.Object.instancehelper_notify(global::com.ibm.mq.jms.MQJMSASPSIVT.getLock());
		}
		finally
		{
			// Releasing in finally frees the lock even if a setter or notify throws.
			global::System.Threading.Monitor.Exit(_obj);
		}
		if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{
			global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.null", "onMessage(Message)");
		}
	}
}

}
