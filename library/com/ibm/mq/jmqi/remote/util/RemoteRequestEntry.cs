/*
 * Serves as a node in a doubly linked chain of requests, holding links to its neighbours, an
 * integer request id and a reply of type RfpTSH. The class never links nodes itself: callers wire
 * the chain through setNext and setPrev and fill in the id and reply through their setters. Each
 * accessor writes a trace data record with the value read or written, but only while Trace.isOn is
 * true.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi.remote.util
{
	public class RemoteRequestEntry : JmqiObject
	{
		[LineNumberTable(34)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteRequestEntry(JmqiEnvironment env):base(env)
		{
			// The reply is cleared here so that getReply returns null until setReply stores a
			// value.
			reply = null;
			// The entry record passes env as the only element of the argument array.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "<init>(JmqiEnvironment)", new object[1]
				{
                     env
                });
			// Trace.isOn is read again here, so the exit record is written only if tracing is on
			// at this point.
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
				return;
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "<init>(JmqiEnvironment)");
		}

		[LineNumberTable(42)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RemoteRequestEntry getNext()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "getNext()", "getter", next);
			// Returns null when this node is last in the chain or has never been linked.
			return next;
		}

		[LineNumberTable(53)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNext(RemoteRequestEntry next)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "setNext(RemoteRequestEntry)", "setter", next);
			// Only this node's forward link changes, and the new neighbour's back link is left as
			// it was. Keeping the chain consistent in both directions means also calling setPrev
			// on that neighbour.
			this.next = next;
		}

		[LineNumberTable(66)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RemoteRequestEntry getPrev()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "getPrev()", "getter", prev);
			return prev;
		}

		[LineNumberTable(77)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPrev(RemoteRequestEntry prev)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "setPrev(RemoteRequestEntry)", "setter", prev);
			// Sets the back link only, the mirror of setNext, so the neighbour's forward link must
			// be set separately.
			this.prev = prev;
		}

		[LineNumberTable(89)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRequestId(int requestId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "setRequestId(int)", "setter", java.lang.Integer.valueOf(requestId));
			// Any int is stored as given, with no check of range or duplicates; until this is
			// called the id reads as 0.
			this.requestId = requestId;
		}

		[LineNumberTable(102)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRequestId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "getRequestId()", "getter", java.lang.Integer.valueOf(requestId));
			return requestId;
		}

		[LineNumberTable(114)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.ibm.mq.jmqi.remote.rfp.RfpTSH getReply()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "getReply()", "getter", reply);
			// Returns null until setReply has stored a reply, and also after setReply(null).
			return reply;
		}

		[LineNumberTable(125)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setReply(com.ibm.mq.jmqi.remote.rfp.RfpTSH reply)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "setReply(RfpTSH)", "setter", reply);
			this.reply = reply;
		}

		static RemoteRequestEntry()
		{
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
				return;
			// Records the identifier once, when the type is first initialized and tracing is on.
			com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.util.RemoteRequestEntry", "static", "SCCS id", sccsid);
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteRequestEntry.java";

		private RemoteRequestEntry next;

		private RemoteRequestEntry prev;

		private int requestId;

		/// <summary>
		/// Holds the reply for this request; the constructor sets it to null.
		/// </summary>
		private com.ibm.mq.jmqi.remote.rfp.RfpTSH reply;
	}
}
