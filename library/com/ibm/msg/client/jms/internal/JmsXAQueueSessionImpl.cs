/*
 * An XA queue session that reuses all of its session setup from the XA session base class and adds
 * one call that hands out a queue session view built around itself. When tracing is on, each
 * method logs entry and exit, and the static initializer logs the class identifier once. Another
 * type's static initializer can call ensureStaticInitialized to force this class's initializer to
 * run first.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1591

namespace com.ibm.msg.client.jms.@internal
{
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsXAQueueSession" })]
	[Serializable]
	public class JmsXAQueueSessionImpl : JmsXASessionImpl, JmsXAQueueSession, JmsXASession, JmsSession, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.jms.Session, java.lang.Runnable, javax.jms.XASession, javax.jms.XAQueueSession
	{
		// Lets this object be passed where the java.io.Serializable struct is expected; the struct
		// just holds this instance as its interface reference.
		[HideFromJava]
		public static implicit operator java.io.Serializable(JmsXAQueueSessionImpl p0)
		{
			java.io.Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = (java.io.Serializable.__Interface)(object)p0;
			return result;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsXAQueueSessionImpl.java";

		// Java serialization compares this value when reading a stream, so changing it makes
		// previously serialized instances unreadable.
		private const long serialVersionUID = 3599902885610897632L;

		[LineNumberTable(new byte[] { 159, 123, 101, 103, 187 })]
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		static JmsXAQueueSessionImpl()
		{
			// Runs the base class's static setup first, so the base statics are ready before this
			// class traces anything.
			JmsXASessionImpl.ensureStaticInitialized();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsXAQueueSessionImpl", "static", "SCCS id", sccsid2);
			}
		}

		[LineNumberTable(new byte[] { 93, 103, 112, 181, 231, 163, 179, 103, 103, 177 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public virtual javax.jms.QueueSession getQueueSession()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAQueueSessionImpl", "getQueueSession()");
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsXAQueueSessionImpl", "getQueueSession()", "creating new JmsQueueSession() for use with this XA session");
			}
			// Every call builds a new JmsQueueSessionImpl around this session, so two calls return
			// two distinct objects that are both tied to this one XA session.
			JmsQueueSessionImpl jmsQueueSessionImpl = new JmsQueueSessionImpl(this);
			javax.jms.QueueSession queueSession = (javax.jms.QueueSession)(object)jmsQueueSessionImpl;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAQueueSessionImpl", "getQueueSession()", queueSession);
			}
			return queueSession;
		}

		// All setup happens in the base constructor; the body only traces entry and exit when
		// tracing is on.
		[LineNumberTable(new byte[] { 53, 105, 103, 186, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		protected internal JmsXAQueueSessionImpl(JmsXAQueueConnectionImpl connection)
			: base(connection)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsXAQueueSessionImpl", "<init>(JmsXAQueueConnectionImpl)", new object[1] { connection });
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsXAQueueSessionImpl", "<init>(JmsXAQueueConnectionImpl)");
			}
		}

		// Used by .NET deserialization; the data is passed unchanged to the base class.
		[HideFromJava]
		protected JmsXAQueueSessionImpl(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		// The body is empty because the call itself does the work: invoking this static method
		// triggers the static constructor above if it has not run yet.
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static new void ensureStaticInitialized()
		{
		}
	}
}
