/*
 * Provides a filtering service that logs nothing. Each pubend opened with open gets a write stream
 * that only remembers the highest stamp passed to logD, and readers report everything up to that
 * stamp as Q ticks. Write streams are kept in setOfPubends keyed by pubend, and access to it is
 * guarded by locking on the service. init must run before open or openForRead, since it creates
 * that table.
 */
using IKVM.Runtime;

using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.gd;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using java.io;
using java.lang;

namespace com.ibm.disthub2.impl.durable.pfs
{
	public class NullPersistentFilteringService : object, PersistentFilteringService, ServerLogConstants, ClientLogConstants, LogConstants, BuildConstants
	{
		private static DebugObject debug;

		internal FastHashtable setOfPubends;

		public NullPersistentFilteringService()
		{
		}

		public virtual void init(FastVector fv)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "init");
			}
			this.setOfPubends = new FastHashtable();
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "init");
			}
		}

		public virtual FilteredWriteStream open(long l)
		{
			// The stream is built outside the lock; only the table update is locked.
			NullPersistentFilteringService.NullFWS nullFWS = new NullPersistentFilteringService.NullFWS(this, l);
			Long key = new Long(l);
			lock (this)
			{
				this.setOfPubends.put(key, nullFWS);
			}
			return nullFWS;
		}

		public virtual void openSubscriber(DurableSubscriptionTarget dst)
		{
		}

		public virtual void closeSubscriber(DurableSubscriptionTarget dst)
		{
		}

		public virtual FilteredReadStream openForRead(long l, DurableSubscriptionTarget dst)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, new StringBuffer().append("openForRead ").append(l).append(" ").append(dst.durableSubId).toString());
			}
			Long key = new Long(l);
			NullPersistentFilteringService.NullFWS nullFWS;
			lock (this)
			{
				nullFWS = (NullPersistentFilteringService.NullFWS)this.setOfPubends.get(key);
			}
			// A reader can only attach to a pubend whose write stream was opened earlier.
			if (nullFWS == null)
			{
				string text = new StringBuffer().append("FilteredWriteStream not opened for pubend=").append(l).toString();
				throw new IOException(text);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, new StringBuffer().append("openForRead ").append(l).append(" ").append(dst.durableSubId).toString());
			}
			return new NullPersistentFilteringService.NullFRS(this, nullFWS);
		}

		static NullPersistentFilteringService()
		{
			NullPersistentFilteringService.debug = new DebugObject("NullPersistentFilteringService");
		}

		internal sealed class NullFWS : object, FilteredWriteStream
		{
			internal long p;

			internal long stamp;

			private NullPersistentFilteringService outer;

			internal NullFWS(NullPersistentFilteringService outer, long p)
			{
				this.outer = outer;
				this.p = p;
				this.stamp = 0L;
			}

			/// <summary>
			/// Keeps the largest shut seen and returns it. With stamp 30, shut 20 returns 30 and
			/// shut 40 raises it to 40. Attributes are not stored.
			/// </summary>
			public long logD(object destAttributes, long shut, FastVector attributes)
			{
				ByteCodeHelper.DynamicCast(destAttributes, typeof(NullPersistentFilteringService.NullFWS).TypeHandle, "com.ibm.disthub2.impl.server.DestinationAttributesVector");
				if (this.stamp < shut)
				{
					this.stamp = shut;
				}
				return this.stamp;
			}

			/// <summary>
			/// Nothing is logged, so there is nothing to chop.
			/// </summary>
			public void chop(long logIndex)
			{
			}

			public void registerCallback(object callback)
			{
				ByteCodeHelper.DynamicCast(callback, typeof(NullPersistentFilteringService.NullFWS).TypeHandle, "com.ibm.disthub2.impl.util.log.LogCallBack");
			}

			public int getNumBufferedWrites()
			{
				return 0;
			}

			public void releaseMemory()
			{
			}
		}

		internal sealed class NullFRS : object, FilteredReadStream
		{
			internal NullPersistentFilteringService.NullFWS fws;

			private NullPersistentFilteringService outer;

			internal NullFRS(NullPersistentFilteringService outer, NullPersistentFilteringService.NullFWS fws)
			{
				this.outer = outer;
				this.fws = fws;
			}

			/// <summary>
			/// Reads the shared write stream's stamp at call time, so later logD calls widen what
			/// is reported. With time 10 and stamp 30 it pushes Q range [11,30]; with time 30 or
			/// more it pushes nothing. It returns true in both cases.
			/// </summary>
			public bool blockRead(long time, KnTickBuffer ktb)
			{
				bool result;
				if (time >= this.fws.stamp)
				{
					result = true;
				}
				else
				{
					KnTickRange t = KnTickRange.newQTick(time + 1L, this.fws.stamp);
					ktb.push(t);
					result = true;
				}
				return result;
			}

			public void close()
			{
			}
		}
	}
}
