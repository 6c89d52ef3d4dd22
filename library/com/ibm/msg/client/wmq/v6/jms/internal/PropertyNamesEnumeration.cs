/*
 * Exposes a java.util.Iterator as a java.util.Enumeration for a JMSMessage's property names. Each
 * call is delegated one to one: hasMoreElements maps to hasNext and nextElement maps to next. When
 * Trace.isOn is set, each method writes an entry record before delegating and an exit record
 * carrying the result afterwards.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[Implements(new string[] { "java.util.Enumeration" })]
	[EnclosingMethod("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getPropertyNames", "()Ljava.util.Enumeration;")]
	[Modifiers(Modifiers.Super)]
	[SourceFile("JMSMessage.java")]
	[InnerClass(null, 0)]
	internal sealed class PropertyNamesEnumeration : java.lang.Object, Enumeration
	{
		// The iterator supplied at construction. Enumerating advances this iterator, so anything
		// else holding it sees the same position.
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal Iterator iterator;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JMSMessage jmsMessage;

		[LineNumberTable(5236), MethodImpl(MethodImplOptions.NoInlining)]
		internal PropertyNamesEnumeration(JMSMessage message, Iterator propertyIterator)
		{
			jmsMessage = message;
			iterator = propertyIterator;
		}

		[LineNumberTable(new byte[] { 179, 246, 103, 176, 108, 103, 182 }), MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasMoreElements()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "hasMoreElements()");
			}
			// hasNext is turned into 1 or 0 here, then back into a boolean for the exit trace and
			// the return value. With an empty iterator, the result is false.
			int result = (iterator.hasNext() ? 1 : 0);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.null", "hasMoreElements()", java.lang.Boolean.valueOf(result != 0));
			}
			return result != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 180, 3, 103, 144, 108, 103, 145 })]
		public object nextElement()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "nextElement()");
			}
			// Delegates to the iterator. Once it is exhausted, Iterator.next throws
			// NoSuchElementException, so that exception propagates and no exit trace is written.
			object result = iterator.next();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The returned element is passed to the trace as well, so with tracing on every
				// property name handed out is recorded.
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.null", "nextElement()", result);
			}
			return result;
		}
	}
}
