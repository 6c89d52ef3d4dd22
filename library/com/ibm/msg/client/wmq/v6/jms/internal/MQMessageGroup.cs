/*
 * Keeps a set of message references in one hashtable, storing each reference as both key and value
 * so it can later be found and removed by equality with another reference. addMessage inserts,
 * removeMessage takes out the entry equal to a given reference and hands back the stored object,
 * size counts entries and clear empties the set. The table is created in the constructor and
 * shared by every method. Each method brackets its work with trace entry and exit calls only when
 * tracing is on, so turning tracing off changes no results.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class MQMessageGroup : global::java.lang.Object
	{
		public static void amq(){}

		internal const global::System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQMessageGroup.java";
		/// <summary>
		/// Maps each reference to itself; which references count as the same depends on how
		/// MQMessageReference defines equals and hashCode, and java.util.Hashtable rejects a null
		/// key or value with a NullPointerException.
		/// </summary>
		private global::java.util.Hashtable messageGroup;
		
		[global::IKVM.Attributes.LineNumberTable(16)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal MQMessageGroup()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "<init>()");
			// Created before any other method can run, so the methods below never need a null
			// check on the table.
			messageGroup = new global::java.util.Hashtable();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "<init>()");
		}
		
		[global::IKVM.Attributes.LineNumberTable(38)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal global::com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference removeMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference verifier)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "removeMessage(MQMessageReference)", new object[]{verifier});
			// Returns the stored object, not the argument: after addMessage(r1), removeMessage(r2)
			// with r2 equal to r1 returns r1 and size drops from 1 to 0; with no equal entry it
			// returns null and the table is unchanged.
			global::com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference val = (global::com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference)messageGroup.remove(verifier);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "removeMessage(MQMessageReference)", val);
			return val;
		}
		
		[global::IKVM.Attributes.LineNumberTable(63)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void addMessage(global::com.ibm.msg.client.wmq.v6.jms.@internal.MQMessageReference message)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "addMessage(MQMessageReference)", new object[]{message});
			// Putting an equal reference again replaces the earlier entry instead of adding one,
			// so adding the same reference twice still leaves size at 1.
			messageGroup.put(message, message);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "addMessage(MQMessageReference)");
		}
		
		[global::IKVM.Attributes.LineNumberTable(85)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int size()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "size()");
			// Counts distinct references by equality, not the number of addMessage calls made.
			int val = messageGroup.size();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "size()", global::java.lang.Integer.valueOf(val));
			return val;
		}
		
		[global::IKVM.Attributes.LineNumberTable(105)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void clear()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "clear()");
			// Drops all entries, so size returns 0 and removeMessage returns null for any
			// reference until something is added again.
			messageGroup.clear();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "clear()");
		}
		
		static MQMessageGroup()
		{
			// Runs once when the type is initialized and records the source identifier in the
			// trace only if tracing is already on at that moment.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageGroup", "static", "SCCS id", sccsid);
		}
	}
}
