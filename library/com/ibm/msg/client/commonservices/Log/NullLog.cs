/*
 * Provides a log that throws away every message: close, initialize, log and logNLS write, store
 * and format nothing, and only record entry and exit through Trace when Trace.isOn is true. It can
 * be supplied wherever a CSPLog is required but no log output is wanted. The class holds no
 * instance state, so a single instance can be shared by any number of callers. The static
 * constructor reports the sccsid constant to trace once, when the type is first initialized.
 */
using System;

namespace com.ibm.msg.client.commonservices.Log
{
	[global::IKVM.Attributes.Implements(new string[] { "com.ibm.msg.client.commonservices.provider.log.CSPLog" })]
	public class NullLog : global::java.lang.Object, global::com.ibm.msg.client.commonservices.provider.log.CSPLog
	{
		// Calling this empty method forces the static constructor to run, because C# runs an
		// explicit static constructor before the first use of any static member of the type.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
		public static void TriggerNullLogStaticInit()
		{
		}
		
		// There are no fields to set up, so construction has no side effects.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(41)]
		public NullLog()
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 13, 103, 144, 103, 146 })]
		public virtual void close()
		{
			// Entry and exit are each guarded by their own check of Trace.isOn, so with tracing
			// off the method costs only two flag reads.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.NullLog", "close()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.NullLog", "close()");
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 23, 103, 144, 103, 146 })]
		public virtual void initialize()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.NullLog", "initialize()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.NullLog", "initialize()");
			}
		}
		
		// The key and inserts are never looked up or formatted; they only reach Trace as entry
		// arguments, so a discarded message can still be seen in a trace.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 35, 103, 223, 13, 103, 178 })]
		public virtual void log(object parentClass, string parentClassName, string methodSignature, string key, global::java.util.HashMap inserts)
		{
			// All five arguments, including null ones, are passed to Trace in declaration order so
			// the trace shows exactly what the caller supplied.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.NullLog", "log(Object,String,String,String,HashMap)", new object[] {
							parentClass,
							parentClassName,
							methodSignature,
							key,
							inserts
						});
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.NullLog", "log(Object,String,String,String,HashMap)");
			}
		}
		
		// The already-built message text is dropped; like log, this method has no effect beyond
		// optional tracing.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 49, 103, 223, 8, 103, 178 })]
		public virtual void logNLS(object parentClass, string parentClassName, string methodSignature, string NLSMessage)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.NullLog", "logNLS(Object,String,String,String)", new object[] {
							parentClass,
							parentClassName,
							methodSignature,
							NLSMessage
						});
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.NullLog", "logNLS(Object,String,String,String)");
			}
		}
		
		// Runs once per type initialization and only emits the sccsid when tracing is already on
		// at that moment.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 185, 103, 187 })]
		static NullLog()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.Log.NullLog", "static", "SCCS id", global::com.ibm.msg.client.commonservices.Log.NullLog.sccsid);
			}
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// Identifier string that the static constructor hands to Trace.data under the label SCCS
		// id.
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/Log/NullLog.java";
	}
}
