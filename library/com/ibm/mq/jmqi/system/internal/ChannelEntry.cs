/*
 * Holds one MQCD channel definition and a link to another entry, so entries chain into a singly
 * linked list. The constructor sets both fields together, and the setters can replace either one
 * later. Each accessor and the constructor write to the trace only when Trace.isOn is set.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.exits;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system.@internal;

namespace com.ibm.mq.jmqi.system.@internal
{
	public class ChannelEntry : JmqiObject
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/internal/ChannelEntry.java";

		/// <summary>
		/// Channel definition carried by this entry; nothing here rejects null.
		/// </summary>
		private MQCD channel;

		/// <summary>
		/// Following entry in the chain; null marks the last entry.
		/// </summary>
		private ChannelEntry next;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQCD getChannel()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.internal.ChannelEntry", "getChannel()", "getter", channel);
			}
			return channel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ChannelEntry getNextChannel()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.internal.ChannelEntry", "getNextChannel()", "getter", next);
			}
			return next;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setChannel(MQCD chl)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.internal.ChannelEntry", "setChannel(MQCD)", "setter", chl);
			}
			channel = chl;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNextChannel(ChannelEntry nextChl)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.internal.ChannelEntry", "setNextChannel(ChannelEntry)", "setter", nextChl);
			}
			next = nextChl;
		}

		/// <summary>
		/// Runs once before the type is first used, recording sccsid in the trace when tracing is
		/// on.
		/// </summary>
		static ChannelEntry()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.internal.ChannelEntry", "static", "SCCS id", sccsid);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChannelEntry(JmqiEnvironment env, MQCD cd, ChannelEntry chlEntry) : base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.internal.ChannelEntry", "<init>(JmqiEnvironment,MQCD,ChannelEntry)", new Object[3]
                {
                    env,
                    cd,
                    chlEntry
                });
			}
			channel = cd;
			// Linking to chlEntry puts this entry in front of it, and passing null makes a
			// one-entry chain.
			next = chlEntry;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.internal.ChannelEntry", "<init>(JmqiEnvironment,MQCD,ChannelEntry)");
			}
		}
	}
}
