/*
 * Wraps a java.util.Iterator as a java.util.Enumeration so a map message's names can be walked
 * with hasMoreElements and nextElement. Each call forwards to the given iterator and, when tracing
 * is on, records entry and exit with the result. The iterator is shared, not copied, so anything
 * else that advances it makes this enumeration skip those names.
 */
using System;
using System.Runtime.CompilerServices;

using ikvm.@internal;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	[InnerClass(null, default(Modifiers))]
	[ImplementsAttribute(new string[] { "java.util.Enumeration" })]
	[SourceFile("WMQMapMessage.java")]
	[EnclosingMethod("com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "getMapNames", "()Ljava.util.Enumeration;")]
	[Modifiers(Modifiers.Super)]
	internal sealed class MapNamesEnumeration : java.lang.Object, java.util.Enumeration
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(591)]
		internal MapNamesEnumeration(WMQMapMessage message, java.util.Iterator iterator)
		{
			this.message = message;
			this.iterator = iterator;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			209,
			103,
			176,
			108,
			103,
			182
		})]
		public bool hasMoreElements()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "hasMoreElements()");
			}
			bool flag = this.iterator.hasNext();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The result is boxed into java.lang.Boolean only inside the trace branch, since
				// the trace exit call takes an object.
				object ret = java.lang.Boolean.valueOf(flag);
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.null", "hasMoreElements()", ret);
			}
			return flag;
		}

		[LineNumberTable(new byte[]
		{
			161,
			222,
			103,
			176,
			108,
			103,
			177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object nextElement()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "nextElement()");
			}
			// Under the Iterator contract, next throws once hasNext is false instead of returning
			// null, so callers should check hasMoreElements first.
			object @object = this.iterator.next();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.null", "nextElement()", @object);
			}
			return @object;
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal java.util.Iterator iterator;

		// The message reference is stored at construction, but the methods here read only the
		// iterator.
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal WMQMapMessage message;
	}
}
