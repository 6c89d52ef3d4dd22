/*
 * An XA session for topics whose only own work is handing out a plain topic session bound to
 * itself; the constructor and the serialization constructor both delegate to JmsXASessionImpl.
 * Class loading first calls the base class's static us() and then, only when Trace.isOn is set,
 * records the sccsid2 identifier. Every method records entry, exit and data through Trace only
 * while Trace.isOn is true.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.jms.@internal
{
	[Serializable]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.msg.client.jms.JmsXATopicSession"})]
	public class JmsXATopicSessionImpl : JmsXASessionImpl, JmsXATopicSession
	{
		//class static initialiser

		static JmsXATopicSessionImpl()
		{
			// The base class's static us() is called before this class's own identifier is traced.
			com.ibm.msg.client.jms.@internal.JmsXASessionImpl.us();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.internal.JmsXATopicSessionImpl", "static", "SCCS id", sccsid2);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void uv()
		{
		}

		[LineNumberTable(new byte[] {
		91, 103, 112, 149, 231, 163, 181, 103, 103, 177})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"javax.jms.JMSException"})]
		public virtual global::javax.jms.TopicSession getTopicSession()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXATopicSessionImpl", "getTopicSession()");
				Trace.data(this, "com.ibm.msg.client.jms.internal.JmsXATopicSessionImpl", "getTopicSession()", "creating new JmsTopicSession() for use with this XA session");
			}
			// A new JmsTopicSessionImpl is built around this XA session on every call and not
			// cached, so two calls return two distinct session objects.
			JmsTopicSession topicSession = new JmsTopicSessionImpl(this);
			javax.jms.TopicSession topicSession2 = topicSession;
			if (Trace.isOn)
			{
				// The exit trace records the session that is about to be returned.
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXATopicSessionImpl", "getTopicSession()", topicSession2);
			}
			return topicSession2;
		}

		[LineNumberTable(new byte[] {
		53, 105, 103, 186, 103, 178})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"javax.jms.JMSException"})]
		protected internal JmsXATopicSessionImpl(JmsXATopicConnectionImpl connection)
			: base(connection)
		{
            // The base constructor has already run with the connection by this point, so the entry
            // trace comes after base setup.
            if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXATopicSessionImpl", "<init>(JmsXATopicConnectionImpl)", (object) new object[1]
				{
			  connection
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXATopicSessionImpl", "<init>(JmsXATopicConnectionImpl)");
			}
		}

		// Fixed serialization version identifier; changing it makes previously serialized
		// instances incompatible.
		private const long serialVersionUID = -918832292474539111L;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		// Traced once by the static initializer when tracing is on.
		public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsXATopicSessionImpl.java";

		[HideFromJava]
		public static implicit operator java.io.Serializable(JmsXATopicSessionImpl session)
		{
			// Places the session reference in the wrapper and returns it, so the session can be
			// passed where java.io.Serializable is expected.
			java.io.Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = session;
			return result;
		}

		// Passes info and context to the base class; this class restores no state of its own.
		[HideFromJava]
		protected JmsXATopicSessionImpl(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
