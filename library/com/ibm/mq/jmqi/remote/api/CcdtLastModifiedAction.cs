/*
 * Reads the last-modified time of a CCDT's file and returns it as a boxed Long through the
 * PrivilegedAction interface. The constructor captures the CCDT, and the explicit interface run
 * forwards to the typed run, which does the read. Both are needed before the action is run inside
 * a privileged block.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace com.ibm.mq.jmqi.remote.api
{
	/// <summary>
	/// Reads the CCDT file's last-modified time inside a privileged block so that the caller's
	/// security context does not restrict file access.
	/// </summary>
	[InnerClass(null, 0)]
	[Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Long;>;")]
	[EnclosingMethod("com.ibm.mq.jmqi.remote.api.RemoteFAP", "getCcdt", "(Ljava.net.URL;)Lcom.ibm.mq.jmqi.remote.impl.RemoteCCDT;")]
	[SourceFile("RemoteFAP.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class CcdtLastModifiedAction : java.lang.Object, java.security.PrivilegedAction
	{
		[LineNumberTable(new byte[]
		{
			161,
			87,
			103,
			176,
			118,
			103,
			145
		})]
		public java.lang.Long run()
		{
			// Trace entry and exit are each guarded by Trace.isOn, so no trace calls happen when
			// tracing is off.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "run()");
			}
			// The long timestamp is boxed into a Long so it can be returned as the action's
			// result. A null Ccdt would throw here.
			java.lang.Long @long = java.lang.Long.valueOf(this.Ccdt.getCCDTFile().lastModified());
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.null", "run()", @long);
			}
			return @long;
		}

		// Captures the CCDT that run reads from.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(456)]
		internal CcdtLastModifiedAction(RemoteFAP _param1, com.ibm.mq.jmqi.remote.impl.RemoteCCDT _param2)
		{
			this.OwnerFap = _param1;
			this.Ccdt = _param2;
		}

		// The untyped interface run forwards to the typed run, so a caller going through
		// PrivilegedAction gets the same Long as an object.
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(456)]
		object java.security.PrivilegedAction.run()
		{
			return this.run();
		}

		/// <summary>
		/// The CCDT to retrieve the timestamp from.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal com.ibm.mq.jmqi.remote.impl.RemoteCCDT Ccdt;

		/// <summary>
		/// Reference to the remote FAP.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal RemoteFAP OwnerFap;
	}
}
