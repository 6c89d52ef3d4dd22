/*
 * Stores cursor state for walking channel entries: an integer seed, the current entry of an
 * alphabetical walk, and the first and current entries of a weighted walk. A new instance starts
 * with a zero seed and all three entries null. The state changes only through the setters, which
 * store whatever they are given and do not validate or link the values. Each accessor reads or
 * writes exactly one field. When tracing is on, the accessors also log their calls, but logging
 * never changes what they return or store.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.@internal
{
	
	public class ThreadChannelEntry:JmqiObject
	{
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q " + "pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/internal/" + "ThreadChannelEntry.java";
		/// <summary>
		/// The seed starts at zero and is stored and returned unchanged, with no range check, so
		/// zero or negative values pass straight through.
		/// </summary>
		private int seed;
		private ChannelEntry thisAlphaEntry;
		/// <summary>
		/// The first and current weighted entries are independent fields, so setting one never
		/// updates the other and callers must keep them consistent.
		/// </summary>
		private ChannelEntry firstWeightedEntry;
		private ChannelEntry thisWeightedEntry;
		public ThreadChannelEntry(JmqiEnvironment env)
			:  base(env)
		{
			// Checking the trace flag first means the argument array is built only when tracing is
			// on.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "<init>(JmqiEnvironment)", new System.Object[]{env});
			}
			// These resets repeat the default field values, so a new instance clearly starts with
			// no current entry in either walk.
			seed = 0;
			thisAlphaEntry = null;
			firstWeightedEntry = null;
			thisWeightedEntry = null;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "<init>(JmqiEnvironment)");
			}
		}
		public virtual ChannelEntry getThisWeightedEntry()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "getThisWeightedEntry()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "getThisWeightedEntry()", thisWeightedEntry);
			}
			return thisWeightedEntry;
		}
		public virtual ChannelEntry getThisAlphaEntry()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "getThisAlphaEntry()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "getThisAlphaEntry()", thisAlphaEntry);
			}
			return thisAlphaEntry;
		}
		public virtual void  setThisWeightedEntry(ChannelEntry wEntry)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "setThisWeightedEntry(ChannelEntry)", new System.Object[]{wEntry});
			}
			thisWeightedEntry = wEntry;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "setThisWeightedEntry(ChannelEntry)");
			}
		}
		public virtual ChannelEntry getFirstWeightedEntry()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "getFirstWeightedEntry()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "getFirstWeightedEntry()", firstWeightedEntry);
			}
			return firstWeightedEntry;
		}
		public virtual void  setThisAlphaEntry(ChannelEntry aEntry)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "setThisAlphaEntry(ChannelEntry)", new System.Object[]{aEntry});
			}
			thisAlphaEntry = aEntry;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "setThisAlphaEntry(ChannelEntry)");
			}
		}
		public virtual void  setFirstWeightedEntry(ChannelEntry wEntry)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "setFirstWeightedEntry(ChannelEntry)", new System.Object[]{wEntry});
			}
			firstWeightedEntry = wEntry;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "setFirstWeightedEntry(ChannelEntry)");
			}
		}
		public virtual int getSeed()
		{
			if (Trace.isOn)
			{
				// The seed accessors log a single data record instead of entry and exit records,
				// and they box the value only while tracing is on.
				Trace.data(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "getSeed()", "getter", java.lang.Integer.valueOf(seed));
			}
			return seed;
		}
		public virtual void  setSeed(int s)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "setSeed(int)", "setter", java.lang.Integer.valueOf(s));
			}
			seed = s;
		}
		/// <summary>
		/// The static constructor runs once before the type is first used, so the id constant is
		/// logged only if tracing is already on at that moment.
		/// </summary>
		static ThreadChannelEntry()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.internal.ThreadChannelEntry", "static", "SCCS id", sccsid);
			}
		}
		/// <summary>
		/// NoInlining keeps this empty method as a real call instead of letting it be inlined away.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void  DoNothing()
		{
		}
	}
}
