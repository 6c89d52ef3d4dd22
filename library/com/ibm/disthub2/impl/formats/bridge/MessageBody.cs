/*
 * Represents the body of a NormalMessage as a view over the same MessageDataHandle the message
 * uses, tagged with an int type. construct is the factory that NormalMessage calls with the choice
 * it read or set. Type 2 yields a SubscribeReq, type 3 a SubscribeId, and any other value a plain
 * MessageBody. Subclasses read their fields through the shared cursor and reach the message's
 * jgram through msg.
 */
using System;
namespace com.ibm.disthub2.impl.formats.bridge
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.formats.Envelop$Constants"})]
	public class MessageBody : global::java.lang.Object, global::com.ibm.disthub2.impl.formats.Envelop.Constants
	{
		private static readonly global::com.ibm.disthub2.impl.client.DebugObject debug;
		// Set only in the constructor, so a body keeps the type it was built with; a different
		// type needs a new body, which NormalMessage.setBody builds.
		private int type;
		protected internal global::com.ibm.disthub2.impl.formats.bridge.NormalMessage msg;
		protected internal global::com.ibm.disthub2.impl.formats.MessageDataHandle cursor;

		static MessageBody()
		{
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("MessageBody");
		}
		
		public virtual int getType()
		{
			return type;
		}
		
		public virtual global::com.ibm.disthub2.impl.formats.bridge.NormalMessage getNormalMessage()
		{
			return msg;
		}
		
		public static global::com.ibm.disthub2.impl.formats.bridge.MessageBody construct(int i, global::com.ibm.disthub2.impl.formats.MessageDataHandle mdh, global::com.ibm.disthub2.impl.formats.bridge.NormalMessage nm)
		{
			switch (i)
			{
				case 2:
					return new global::com.ibm.disthub2.impl.formats.bridge.SubscribeReq(i, mdh, nm);
				case 3:
					return new global::com.ibm.disthub2.impl.formats.bridge.SubscribeId(i, mdh, nm);
				default:
					return new global::com.ibm.disthub2.impl.formats.bridge.MessageBody(i, mdh, nm);
			}
		}
		
		protected internal MessageBody(int i, global::com.ibm.disthub2.impl.formats.MessageDataHandle mdh, global::com.ibm.disthub2.impl.formats.bridge.NormalMessage nm)
		{
			type = i;
			cursor = mdh;
			msg = nm;
		}
		
		// Delegates to the owning message, so a body built with a null nm fails here.
		public virtual object getJgram()
		{
			return msg.getJgram();
		}
	}
}
