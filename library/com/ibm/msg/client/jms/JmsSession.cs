/*
 * Extends the standard javax.jms.Session with property access from JmsPropertyContext and with
 * four calls that work on message references. Those calls rebuild a reference from a byte array,
 * consume a message identified by a byte array, deliver a list of references, and clear the
 * references that are held. Queue and topic sessions, and through them the XA queue session, build
 * on this type.
 */
namespace com.ibm.msg.client.jms
{
	using global::java.util;
	using global::IKVM.Attributes;
	using global::javax.jms;

	[Implements(new string[] { "com.ibm.msg.client.jms.JmsPropertyContext", "javax.jms.Session" })]
	public interface JmsSession
		: JmsPropertyContext, global::javax.jms.Session
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsSession.java";

		// Turns a byte array back into a JmsMessageReference. Failure surfaces as JMSException.
		[Throws(new string[] { "javax.jms.JMSException" })]
		JmsMessageReference recreateMessageReference(byte[] barr);

		// Returns a javax.jms.Message for the given bytes rather than a reference. It also
		// declares JMSException.
		[Throws(new string[] { "javax.jms.JMSException" })]
		global::javax.jms.Message consume(byte[] barr);

		// The Signature attribute records the element type JmsMessageReference. In C# the
		// parameter is a raw java.util.List, so nothing checks the element type at compile time.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[Signature("(Ljava/util/List<Lcom/ibm/msg/client/jms/JmsMessageReference;>;)V")]
		void deliver(List l);

		// The only member here without a Throws attribute, so Java callers see no checked
		// exception from it.
		void clearMessageReferences();

		// Second copies of both constants, hidden from Java. They are separate literals from the
		// ones above.
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsSession.java";
		}
	}
}
