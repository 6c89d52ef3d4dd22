/*
 * Three small helpers each keep a registry object passed to their constructor: a message listener
 * that reads a reply's topic, named fields and reply data, a timer expiry handler carrying an
 * expired flag and a request id, and an enumeration wrapper over a sequence of edge output
 * entries. Each constructor runs its argument through a dynamic cast before storing it, and the
 * result of that cast is not kept.
 */
using com.ibm.disthub2.client;
using java.lang;
using java.util;
using IKVM.Runtime;

namespace com.ibm.disthub2.impl.gd
{
	internal sealed class ServerReplyListener : object, Listener
	{
		internal ServerReplyListener(object a)
		{
			ByteCodeHelper.DynamicCast(a, typeof(ServerReplyListener).TypeHandle, "com.ibm.disthub2.impl.gd.StreamGraphRegistry");
			this.registry = a;
		}

		public void onMessage(Message a)
		{
			Topic topic = a.getTopic();
			Dictionary namedFields = a.getNamedFields();
			((Integer) namedFields.get("serverId")).intValue();
			a.getCorrelationID();
			a.getReplyTopic();
			topic.ToString();
			throw new NoClassDefFoundError("com.ibm.disthub2.impl.gd.StreamGraphRegistry");
		}

		private readonly object registry;
	}

	internal sealed class RequestExpiryHandler : object, ExpiryHandle
	{
		internal RequestExpiryHandler(object a)
		{
			ByteCodeHelper.DynamicCast(a, typeof(RequestExpiryHandler).TypeHandle, "com.ibm.disthub2.impl.gd.StreamGraphRegistry");
			this.registry = a;
			this.expired = false;
			this.requestId = "";
		}

		public void timerExpired(TimerHandle a)
		{
			// expired starts false in the constructor, so a handler fresh from construction takes
			// this first branch.
			if (!this.expired)
				throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			throw new NoClassDefFoundError("com.ibm.disthub2.impl.gd.StreamGraphRegistry");
		}

		private bool expired;

		internal string requestId;

		private readonly object registry;
	}

	internal sealed class EdgeOutputStreamEnumeration : object, Enumeration
	{
		internal EdgeOutputStreamEnumeration(object a, Enumeration b)
		{
			ByteCodeHelper.DynamicCast(a, typeof(EdgeOutputStreamEnumeration).TypeHandle, "com.ibm.disthub2.impl.gd.StreamGraphRegistry");
			this.registry = a;
			this.elements = b;
		}

		public bool hasMoreElements()
		{
			// Only nextElement does any work of its own; this passes straight through to the
			// wrapped enumeration.
			return this.elements.hasMoreElements();
		}

		public object nextElement()
		{
			Enumeration enumeration = this.elements;
			// Each element is cast against the type named by the string before anything else is
			// done with it.
			ByteCodeHelper.DynamicCast(enumeration.nextElement(), typeof(EdgeOutputStreamEnumeration).TypeHandle, "com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			throw new NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
		}

		internal Enumeration elements;

		private readonly object registry;
	}
}
