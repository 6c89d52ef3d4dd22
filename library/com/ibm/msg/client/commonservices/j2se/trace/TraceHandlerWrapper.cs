/*
 * Adapts a TraceHandler to a java.util.logging Handler: publish wraps each LogRecord in a new
 * TraceRecordImpl and passes it on, and flush and close are forwarded unchanged. The inner handler
 * can be replaced with setTraceHandler and must be non-null before any of these calls.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.util.logging;
namespace com.ibm.msg.client.commonservices.j2se.trace
{
	public class TraceHandlerWrapper : Handler
	{
		internal const string copyright_notice =
			"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid =
			"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/trace/TraceHandlerWrapper.java";
		private TraceHandler internalHandler;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TriggerClassInit()
		{
		}
		[LineNumberTable(new byte[]
			{
				159, 183, 104, 103
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceHandlerWrapper(TraceHandler internalHandler)
		{
			this.internalHandler = internalHandler;
		}

		public virtual void setTraceHandler(TraceHandler newHandler)
		{
			internalHandler = newHandler;
		}

		public virtual TraceHandler getHandler()
		{
			return internalHandler;
		}
		[LineNumberTable(new byte[]
			{
				4, 115
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void publish(LogRecord record)
		{
			// This Handler's own level and filter are not checked here. Every record that reaches
			// publish goes to the inner handler, so filtering has to happen before it or inside
			// it.
			internalHandler.publish(new TraceRecordImpl(record));
		}
		[LineNumberTable(new byte[]
			{
				8, 109
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void flush()
		{
			internalHandler.flush();
		}
		[LineNumberTable(new byte[]
			{
				12, 109
			})]
		[Throws(new string[] { "java.lang.SecurityException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void close()
		{
			// Close is only forwarded. This wrapper keeps its reference, so later publish calls
			// still reach the closed inner handler.
			internalHandler.close();
		}
	}
}
