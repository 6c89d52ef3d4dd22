using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	/// <summary>
	/// The client's connection: a javax.jms.Connection that is also a property context, and that can
	/// browse a destination or a durable subscription with a message reference handler.
	/// </summary>
	[Implements(new string[]
	{
		"javax.jms.Connection",
		"com.ibm.msg.client.jms.JmsPropertyContext"
	})]
	public interface JmsConnection : javax.jms.Connection, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		JmsConnectionBrowser createConnectionBrowser(JmsDestination destination, string selector, JmsMessageReferenceHandler messageRefHandler, int quantityHint);
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		JmsConnectionBrowser createDurableConnectionBrowser(JmsTopic topic, string subName, string selector, JmsMessageReferenceHandler messageRefHandler, int quantityHint, bool noLocal);
	}
}
