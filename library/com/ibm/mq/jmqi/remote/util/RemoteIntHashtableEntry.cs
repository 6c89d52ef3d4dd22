/*
 * Base class for objects stored in the int-keyed hash table, carrying the chain links, key and
 * owning table that the table reads and writes directly.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using ikvm.lang;
using java.lang;

namespace com.ibm.mq.jmqi.remote.util
{
	public abstract class RemoteIntHashtableEntry : JmqiObject
	{
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/util/RemoteIntHashtableEntry.java";
		protected internal RemoteIntHashtableEntry htPrev;
		protected internal RemoteIntHashtableEntry htNext;
		protected internal int htKey;
		protected internal RemoteIntHashtable htIn;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureEntryLoaded()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RemoteIntHashtableEntry(JmqiEnvironment env):base(env)
		{
			// A key of -1 means the entry is in no table, which the table's putOrMove relies on.
			htKey = -1;
			htIn = null;
		}

		/// <summary>
		/// Called by the table when an entry is removed or replaced, returning it to the unplaced
		/// state.
		/// </summary>
		protected internal virtual void htReset()
		{
			htPrev = null;
			htNext = null;
			htKey = -1;
			htIn = null;
		}

		static RemoteIntHashtableEntry()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.util.RemoteIntHashtableEntry"
																	   ,"static"
																	   ,"SCCS id"
																	   , sccsid);
			}
		}
	}
}
