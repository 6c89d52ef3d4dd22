/*
 * A PrivilegedAction that records the file path of a CCDT in a channel list entry. Its attributes
 * tie it to RemoteFAP's createNameListEntryFromCCDT. The constructor captures the FAP, the entry
 * and the CCDT. run() then writes the CCDT file's absolute path into the entry, with entry and
 * exit trace records while tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace com.ibm.mq.jmqi.remote.api
{
	[InnerClass(null, 0)]
	[Implements(new string[]
	{
		"java.security.PrivilegedAction"
	})]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/Object;>;")]
	[EnclosingMethod("com.ibm.mq.jmqi.remote.api.RemoteFAP", "createNameListEntryFromCCDT", "(Lcom.ibm.mq.jmqi.remote.impl.RemoteCCDT;Ljava.lang.String;I)Lcom.ibm.mq.jmqi.system.internal.ChannelListEntry;")]
	[SourceFile("RemoteFAP.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class ChannelFileSetAction : java.lang.Object, java.security.PrivilegedAction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(647)]
		internal ChannelFileSetAction(RemoteFAP _param1, global::com.ibm.mq.jmqi.system.@internal.ChannelListEntry _param2, com.ibm.mq.jmqi.remote.impl.RemoteCCDT _param3)
		{
			this.OwnerFap = _param1;
			this.ChannelEntry = _param2;
			this.Ccdt = _param3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162,
			22,
			103,
			176,
			123,
			103,
			145
		})]
		public object run()
		{
			// Trace output is written only when tracing is switched on.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.api.RemoteFAP", "run()");
			}
			// The entry is given an absolute path rather than the path as the CCDT holds it.
			this.ChannelEntry.setChannelFile(this.Ccdt.getCCDTFile().getAbsolutePath());
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.api.null", "run()", null);
			}
			// The action has no result value; its only effect is the change to ChannelEntry.
			return null;
		}

		/// <summary>
		/// The channel list entry whose channel file is set to the CCDT file path.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal global::com.ibm.mq.jmqi.system.@internal.ChannelListEntry ChannelEntry;

		/// <summary>
		/// The CCDT whose file path is used.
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
