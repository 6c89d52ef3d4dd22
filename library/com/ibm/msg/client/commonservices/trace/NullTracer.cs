/*
 * Implements the CSPTrace trace interface with methods that do nothing, so any trace call made
 * through it has no effect and no output. Every entry, exit, throw, catch, finally and data hook
 * has an empty body, as do initialize, close and the setters. getTraceLevel always reports 0.
 * FormatFfst is the one method that acts: it writes a notice and the given header to standard
 * error and returns null.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.provider.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using global::java.util;

namespace com.ibm.msg.client.commonservices.trace
{
	[Implements(new string[]
	{
		"com.ibm.msg.client.commonservices.provider.trace.CSPTrace"
	})]
	[SourceFile("NullTracer.java")]
	public class NullTracer : java.lang.Object, CSPTrace
	{
		[LineNumberTable(38)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NullTracer()
		{
		}

		// This overload leaves out parentClassName; the overloads further down take it, and every
		// one of them has an empty body, so arguments are dropped whichever form a caller uses.
		public virtual void catchBlock(object parentClass, string methodSignature, Exception thrown, int exitIndex)
		{
		}

		public virtual void close()
		{
		}

		public virtual void finallyBlock(object parentClass, string methodSignature, int exitIndex)
		{
		}

		public virtual void initialize()
		{
		}

		public virtual void methodEntry(int level, object parentClass, string methodSignature, object[] parameters)
		{
		}

		public virtual void methodExit(int level, object parentClass, string methodSignature, object returnValue, int exitIndex)
		{
		}

		// The formatter is not stored, so setting one does not make this class produce formatted
		// output.
		public virtual void setTraceFormatter(TraceFormatter newFormatter)
		{
		}

		// The handler is not stored either, so no trace output reaches it.
		public virtual void setTraceHandler(TraceHandler newHandler)
		{
		}

		public virtual void throwing(int level, object parentClass, string methodSignature, Exception thrown, int exitIndex)
		{
		}

		[LineNumberTable(new byte[]
		{
			44,
			106,
			111,
			108
		})]
		[Signature("(Ljava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;Ljava/lang/String;)Ljava/lang/String;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string FormatFfst(object sourceClass, string methodSignature, string probeID, HashMap data, string header)
		{
			// Flushing first writes out any buffered standard-error text ahead of this notice,
			// keeping the output in order.
			java.lang.System.err.flush();
			java.lang.System.err.println("FFDC called in uninitialized Trace module\n");
			java.lang.System.err.println(header);
			// No formatted FFST text is built; callers get null and must handle that case.
			return null;
		}

		public virtual void catchBlock(int level, object parentClass, string parentClassName, string methodSignature, Exception thrown, int exitIndex)
		{
		}

		public virtual void finallyBlock(int level, object parentClass, string parentClassName, string methodSignature, int exitIndex)
		{
		}

		public virtual void methodEntry(int level, object parentClass, string parentClassName, string methodSignature, object[] parameters)
		{
		}

		public virtual void methodExit(int level, object parentClass, string parentClassName, string methodSignature, object returnValue, int exitIndex)
		{
		}

		public virtual void throwing(int level, object parentClass, string parentClassName, string methodSignature, Exception thrown, int exitIndex)
		{
		}

		public virtual void traceData(int level, object parentClass, string parentClassName, string methodSignature, string uniqueDescription, object data)
		{
		}

		public virtual int getTraceLevel()
		{
			// Always 0 whatever was passed to setTraceLevel, because that setter stores nothing.
			return 0;
		}

		public virtual void setTraceLevel(int traceLevel)
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/NullTracer.java";
	}
}
