/*
 * Models a temporary topic that belongs to the session that created it and can later be marked
 * deleted. Each instance keeps the owning session and a deleted flag. delete() clears the session
 * and sets the flag, so isDeleted() then reports true and isCreatedOnThisConnection() then reports
 * false. Equality and hashing are left to the base topic, and every method writes entry, exit or
 * data records to Trace and the static debug object when those are switched on.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	using System.Runtime.CompilerServices;
	using global::IKVM.Attributes;
	using global::com.ibm.disthub2.impl.client;
	using global::com.ibm.disthub2.spi;
	using global::com.ibm.msg.client.commonservices.trace;
	using global::com.ibm.msg.client.jms;
	using global::com.ibm.msg.client.wmq.common.@internal;
	using global::javax.jms;
	[Serializable]
	[Implements(new string[]{ "com.ibm.disthub2.spi.ClientLogConstants", "com.ibm.disthub2.spi.ClientExceptionConstants" })]
	public class TemporaryTopicImpl : WMQTemporaryTopic, ClientLogConstants, ClientExceptionConstants
	{
		// Builds a topic bound to a session, giving the base the session's connection and the
		// given property context.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]{ "javax.jms.JMSException" })]
		internal TemporaryTopicImpl(SessionImpl session, string name, JmsPropertyContext propertyContext) : base(name, session.getConnection(), propertyContext)
		{
			// Every constructor starts the topic as not deleted, and isDeleted() reports this
			// flag.
			this.deleted = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "<init>(SessionImpl,String,JmsPropertyContext)", new object[]{session, name, propertyContext});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "TemporaryTopicImpl", session, name);
			}
			// The session is stored only after the base constructor has run;
			// isCreatedOnThisConnection() compares against this reference and delete() clears it.
			this.session = session;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "TemporaryTopicImpl");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "<init>(SessionImpl,String,JmsPropertyContext)");
			}
		}

		// Same as the constructor above, but the session itself is passed in the base
		// constructor's property-context position.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]{ "javax.jms.JMSException" })]
		internal TemporaryTopicImpl(SessionImpl session, string name) : base(name, session.getConnection(), session)
		{
			this.deleted = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "<init>(SessionImpl,String)", new object[]{session, name});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "TemporaryTopicImpl", session, name);
			}
			this.session = session;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "TemporaryTopicImpl");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "<init>(SessionImpl,String)");
			}
		}

		// Name-only topic with null connection and context; the session field stays null, so
		// isCreatedOnThisConnection() returns false for it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]{ "javax.jms.JMSException" })]
		internal TemporaryTopicImpl(string name) : base(name, null, null)
		{
			this.deleted = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "<init>(String)", new object[]{name});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "TemporaryTopicImpl", name);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "TemporaryTopicImpl");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "<init>(String)");
			}
		}

		
		// Marks the topic deleted by changing only these two fields, with no check for an earlier
		// deletion, so calling it twice leaves the same state.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]{ "javax.jms.JMSException" })]
		public override void delete()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "delete()");
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "delete");
			}
			// Dropping the session makes every later isCreatedOnThisConnection() call return
			// false, whatever session is passed.
			this.session = null;
			this.deleted = true;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "delete");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "delete()");
			}
		}

		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isDeleted()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isDeleted");
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isDeleted", java.lang.Boolean.valueOf(this.deleted));
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "isDeleted()", "getter", java.lang.Boolean.valueOf(this.deleted));
			}
			return this.deleted;
		}

		// Tells whether another session may treat this topic as its own: true on the same session
		// or on a different session of the same connection.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual bool isCreatedOnThisConnection(SessionImpl otherSession)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "isCreatedOnThisConnection(SessionImpl)", new object[]{otherSession});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isCreatedOnThisConnection", otherSession);
			}
			// Example: created on session A of connection C, then asked with session B of C gives
			// true because the connections match; after delete() the null check alone gives false.
			bool result = this.session != null && ((this.session == otherSession || this.session.getConnection() == otherSession.getConnection()));
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isCreatedOnThisConnection", java.lang.Boolean.valueOf(result));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "isCreatedOnThisConnection(SessionImpl)", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		// hashCode and equals both defer to the base, so the session and deleted flag play no part
		// in equality and the two stay consistent.
		[LineNumberTable(265)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			return base.hashCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(273)]
		public override bool equals(object o)
		{
			return base.equals(o);
		}

		// The base class's static setup runs first, then the debug object is created, which the
		// instance members need before they run.
		[LineNumberTable(new byte[]{159, 128, 165, 103, 249, 87})]
		static TemporaryTopicImpl()
		{
			WMQTemporaryTopic.wg();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.TemporaryTopicImpl", "static", "SCCS id", sccsid);
			}
			TemporaryTopicImpl.debug = new DebugObject("TemporaryTopicImpl");
		}

		// Serialization constructor; its body sets none of this class's fields itself.
		[HideFromJava]
		protected TemporaryTopicImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		// Fields
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/TemporaryTopicImpl.java";
		private const long serialVersionUID = -3938142552812498469L;
		// Null for name-only topics and after delete().
		private SessionImpl session;
		private bool deleted;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;
	}
}
