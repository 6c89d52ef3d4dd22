/*
 * Keeps, for each pubend and each durable subscriber, a stamp showing how far indexing has
 * reached, and writes those stamps to a persistent store on a timer. init and openSubscriber build
 * a SubInfo for each subscriber, keyed by shortSubId in setOfSubs. Each SubInfo's VectorClock gets
 * ensureStampPair called for every pubend in listOfPubends. open and openForRead return write and
 * read streams bound to a PubendInfo and a SubInfo. The IndexCommitHandler timer takes a snapshot
 * under glock, commits psconn only when every pubend's lastLogStable has reached its lisMirror,
 * then writes the snapshot into lastIndexStable and lastIndexStableSubs and re-arms itself.
 * StampPair objects are reused through stampPairPool via getSP, cloneSP and putSPs.
 */
namespace com.ibm.disthub2.impl.durable.pfs
{
	using System;
	using System.Runtime.CompilerServices;
	using Ikvm.Extensions;
	using ikvm.extensions;
	using IKVM.Attributes;

	[Implements(new string[]{"com.ibm.disthub2.impl.durable.pfs.PersistentFilteringService", "com.ibm.disthub2.spi.ServerLogConstants"})]
	public class APersistentFilteringService : java.lang.Object, PersistentFilteringService, com.ibm.disthub2.spi.ServerLogConstants
	{
		
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		internal object lvol;
		internal object psm;
		internal com.ibm.disthub2.impl.durable.pstore.PSConnection psconn;
		// Maps a boxed pubend id to its PubendInfo; open and openForRead look pubends up here,
		// while the timer handler walks listOfPubends by index instead.
		internal com.ibm.disthub2.impl.util.FastHashtable setOfPubends;
		internal com.ibm.disthub2.impl.util.FastVector listOfPubends;
		// Maps a boxed shortSubId to its SubInfo. init and openSubscriber add entries,
		// closeSubscriber removes them, and the timer handler enumerates them while holding the
		// write lock.
		internal com.ibm.disthub2.impl.util.FastHashtable setOfSubs;
		internal com.ibm.disthub2.impl.util.VectorClock currentTime;
		internal com.ibm.disthub2.impl.util.VectorClock lastIndex;
		internal com.ibm.disthub2.impl.util.VectorClock lastLogStable;
		// Persisted stamp per pubend. init reads it as the recovery starting point, using 0 when a
		// pubend has no entry. The timer handler writes it from each dirty lisMirror.
		internal com.ibm.disthub2.impl.durable.pstore.PSVectorClock lastIndexStable;
		internal com.ibm.disthub2.impl.util.VectorClock lisMirror;
		// Persisted stamps keyed by durable subscription id and pubend. init rebuilds subscriber
		// clocks from it and deletes ids it did not see, closeSubscriber deletes a closed
		// subscriber's entry, and the timer handler writes the snapshot copies into it.
		internal com.ibm.disthub2.impl.durable.pstore.PSVectorClockSet lastIndexStableSubs;
		internal int perStreamReadCacheSize;
		// Delay handed to tpool.setTimer, both when init arms the first commit cycle and when each
		// cycle re-arms the next one.
		internal int indexCommitInterval;
		internal LogDElement dummy;
		internal com.ibm.disthub2.impl.gd.TimerThreadPool tpool;
		// Used both as a monitor and as a read-write lock. openSubscriber, closeSubscriber and the
		// timer handler take the monitor and then the write lock while they change or walk
		// setOfSubs and the pubend stamps.
		internal com.ibm.disthub2.impl.util.ReadWriteLock glock;
		internal static com.ibm.disthub2.impl.client.DebugObject debugObject;
		// Free list of StampPair objects, constructed with the argument 100; getSP takes pairs
		// from it and putSPs puts them back.
		internal com.ibm.disthub2.impl.util.Queue stampPairPool;
		
		[LineNumberTable(125)]
		static  APersistentFilteringService()
		{
			debugObject = new com.ibm.disthub2.impl.client.DebugObject("APersistentFilteringService");
		}
		
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static com.ibm.disthub2.impl.client.DebugObject debug
		{
			[HideFromJava]
			get
			{
				return debugObject;
			}
			
		}
		
		[LineNumberTable(new byte[] { 78, 232, 54, 206, 235, 162, 85, 237, 157, 177})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APersistentFilteringService()
		{
			dummy = new LogDElement(0,0);
			glock = new com.ibm.disthub2.impl.util.ReadWriteLock();
			stampPairPool = new com.ibm.disthub2.impl.util.Queue(100);
		}
		
		[LineNumberTable(new byte[] { 159, 54, 81, 103})]
		[Throws(new string[]{"java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void makeLastIndicesAccurate(java.lang.Long pl, object l, long stamp)
		{
			com.ibm.disthub2.impl.util.log.LogStreamTS stream = (com.ibm.disthub2.impl.util.log.LogStreamTS) l;
			long num = pl.longValue();
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.util.log.LogStreamTS");
		}
		
		[LineNumberTable(new byte[] { 162, 95, 103, 108, 108, 108})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual com.ibm.disthub2.impl.util.StampPair cloneSP(com.ibm.disthub2.impl.util.StampPair sp)
		{
			// All three fields are overwritten because a pooled pair still holds the values from
			// its last use. The copy stays fixed after the lock is released, even if the live pair
			// keeps changing.
			com.ibm.disthub2.impl.util.StampPair copy = this.getSP();
			copy.pid = sp.pid;
			copy.stamp = sp.stamp;
			copy.dirty = sp.dirty;
			return copy;
		}
		
		[LineNumberTable(new byte[] { 162, 102, 113, 99, 141})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual com.ibm.disthub2.impl.util.StampPair getSP()
		{
			// An empty pool yields null here, and a fresh pair of (0, 0, false) is built instead.
			// A pair taken from the pool keeps its old contents, so every caller must set the
			// fields it relies on.
			com.ibm.disthub2.impl.util.StampPair stampPair = (com.ibm.disthub2.impl.util.StampPair) this.stampPairPool.dequeueOrNull();
			if (stampPair == null)
			{
				return new com.ibm.disthub2.impl.util.StampPair(0L, 0L, false);
			}
			return stampPair;
		}
		
		[LineNumberTable(new byte[] { 159, 109, 145, 103})]
		[Throws(new string[]{"java.io.IOException"})]
		public virtual void preinit(object psm, com.ibm.disthub2.impl.gd.TimerThreadPool ttp)
		{
			com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager persistentStoreManager = (com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager) psm;
			this.psm = persistentStoreManager;
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}
		
		[LineNumberTable(new byte[] { 160, 114, 172, 135, 102, 110, 110, 108, 104, 105, 135, 114, 111, 113, 112, 118, 110, 159, 49, 236, 58, 235, 74, 104, 104, 105, 108, 140, 114, 117, 20, 232, 69, 126, 237, 33, 233, 100, 104, 105, 110, 110, 159, 25, 240, 69, 109, 108, 110, 105, 105, 100, 116, 116, 110, 159, 32, 237, 98, 109, 105, 110, 115, 118, 8, 200, 209, 171, 223, 13, 226, 61, 98, 107, 136})]
		[Throws(new string[]{"java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void init(com.ibm.disthub2.impl.util.FastVector fv)
		{
			try
			{
				// Every persisted subscription id starts out as stale. Each target in fv takes its
				// id off the set, and whatever is left is deleted below. For example, if the store
				// holds A, B and C and fv holds A and C, only B's stamps are deleted.
				java.util.Vector vector = this.lastIndexStableSubs.getSubIds();
				java.util.HashSet staleSubIds = new java.util.HashSet(vector);
				if (fv != null)
				{
					int num = 0;
					while (num < fv.m_count)
					{
						DurableSubscriptionTarget durableSubscriptionTarget = (DurableSubscriptionTarget) fv.m_data[num];
						durableSubscriptionTarget.pfsdata.opened = true;
						string durableSubId = durableSubscriptionTarget.durableSubId;
						staleSubIds.remove(durableSubId);
						// The subscriber's clock is rebuilt from its persisted stamps, one entry
						// per pubend recorded for it. A subscriber with nothing persisted starts
						// with an empty clock.
						com.ibm.disthub2.impl.util.VectorClock vectorClock = new com.ibm.disthub2.impl.util.VectorClock();
						if (this.lastIndexStableSubs.@is(durableSubId))
						{
							java.util.Vector pubendIds = this.lastIndexStableSubs.getPubendIds(durableSubId);
							for (int i = 0; i < pubendIds.size(); i++)
							{
								java.lang.Long pubendId = (java.lang.Long) pubendIds.elementAt(i);
								long ts = this.lastIndexStableSubs.get(durableSubId, pubendId.longValue());
								if (debugObject.debugIt(16))
								{
									debugObject.debug(-153415734321212L, new java.lang.StringBuffer().append("Pubend=").append(pubendId).append("Subid=").append(durableSubId).append("lastIndexStableSubs=").append(ts).toString());
								}
								vectorClock.set(pubendId, ts);
							}
						}
						APersistentFilteringService.SubInfo subInfo = new APersistentFilteringService.SubInfo(this);
						subInfo.s = durableSubscriptionTarget;
						subInfo.lastIndex = vectorClock;
						subInfo.lastIndexDirty = new com.ibm.disthub2.impl.util.FastVector();
						subInfo.lastIndexDirtyCopy = new com.ibm.disthub2.impl.util.FastVector();
						int j;
						// Calls ensureStampPair on the clock for every pubend currently in
						// listOfPubends, including pubends that had no persisted stamp for this
						// subscriber.
						for (j = 0; j < this.listOfPubends.m_count; j++)
						{
							APersistentFilteringService.PubendInfo pubendInfo = (APersistentFilteringService.PubendInfo) this.listOfPubends.m_data[j];
							subInfo.lastIndex.ensureStampPair(pubendInfo.pl);
						}
						com.ibm.disthub2.impl.util.FastHashtable fastHashtable = this.setOfSubs;
						// A target with the same shortSubId as one already in setOfSubs replaces
						// that entry's SubInfo.
						fastHashtable.put(new java.lang.Long(durableSubscriptionTarget.shortSubId), subInfo);
						durableSubscriptionTarget.pfsdata.pfsSubInfo = subInfo;
						num++;
					}
				}
				java.util.Iterator iterator = staleSubIds.iterator();
				while (iterator.hasNext())
				{
					string text = (string) iterator.next();
					if (debugObject.debugIt(16))
					{
						debugObject.debug(-153415734321212L, new java.lang.StringBuffer().append("Subid=").append(text).append("removing lastIndexStableSubs").toString());
					}
					this.lastIndexStableSubs.delete(text);
				}
				java.util.Enumeration elements = this.setOfPubends.elements();
				// Every pubend from the enumeration is passed to makeLastIndicesAccurate;
				// a pubend missing from lastIndexStable starts from stamp 0.
				while (elements.hasMoreElements())
				{
					APersistentFilteringService.PubendInfo pubendInfo2 = (APersistentFilteringService.PubendInfo) elements.nextElement();
					object obj = pubendInfo2.lstream;
					java.lang.Long pl = pubendInfo2.pl;
					long stamp = 0L;
					if (this.lastIndexStable.@is(pubendInfo2.p))
					{
						stamp = this.lastIndexStable.get(pubendInfo2.p);
					}
					if (debugObject.debugIt(16))
					{
						debugObject.debug(-153415734321212L, new java.lang.StringBuffer().append("Pubend=").append(pl).append(" recovered lastIndexStable=").append(stamp).toString());
					}
					this.makeLastIndicesAccurate(pl, obj, stamp);
				}
				// Recovery ends with every subscriber's dirty list empty and its pairs unflagged,
				// so the first timer snapshot has nothing from recovery to copy.
				elements = this.setOfSubs.elements();
				while (elements.hasMoreElements())
				{
					APersistentFilteringService.SubInfo subInfo2 = (APersistentFilteringService.SubInfo) elements.nextElement();
					for (int j = 0; j < subInfo2.lastIndexDirty.m_count; j++)
					{
						com.ibm.disthub2.impl.util.StampPair stampPair = (com.ibm.disthub2.impl.util.StampPair) subInfo2.lastIndexDirty.m_data[j];
						stampPair.dirty = false;
					}
					subInfo2.lastIndexDirty.reset();
				}
				// Commits recovery, including deletions of stale subscriber stamps, before the
				// first commit cycle is armed. If an IOException occurs, the catch below rolls
				// back and rethrows, and no timer is set.
				this.psconn.commit();
				this.tpool.setTimer(indexCommitInterval, new APersistentFilteringService.IndexCommitHandler(this));
			}
			catch (java.io.IOException)
			{
				this.psconn.rollback();
				throw;
			}
		}
		
		[LineNumberTable(new byte[] { 161, 44, 110, 158, 103, 114, 131, 247, 102, 110, 152})]
		[Throws(new string[]{"java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.ibm.disthub2.impl.durable.pfs.FilteredWriteStream open(long pubend)
		{
			if (debugObject.debugIt(32))
			{
				debugObject.debug(-165922073994779L, "open", new java.lang.Long(pubend));
			}
			object obj = new java.lang.Long(pubend);
			// A pubend must already be registered in setOfPubends; the write stream shares its
			// PubendInfo with this service.
			APersistentFilteringService.PubendInfo pubendInfo = (APersistentFilteringService.PubendInfo) this.setOfPubends.get(obj);
			if (pubendInfo == null)
			{
				object obj2 = (com.ibm.disthub2.impl.util.log.LogVolume) this.lvol;
				string str = java.lang.Long.toString(pubend);
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.util.log.LogVolume");
			}
			if (debugObject.debugIt(64))
			{
				debugObject.debug(-142394261359015L, "open");
			}
			com.ibm.disthub2.impl.durable.pfs.AFilteredWriteStream aFilteredWriteStream = 
				new com.ibm.disthub2.impl.durable.pfs.AFilteredWriteStream(pubend, pubendInfo, this);
			return aFilteredWriteStream;
		}
		
		[LineNumberTable(new byte[] { 161, 98, 110, 158, 102, 103, 103, 103, 107, 139, 141, 171, 112, 116, 19, 230, 69, 191, 25, 107, 49, 156, 149, 172, 140, 110, 152})]
		[Throws(new string[]{"java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void openSubscriber(DurableSubscriptionTarget dst)
		{
			if (debugObject.debugIt(32))
			{
				debugObject.debug(-165922073994779L, "openSubscriber", dst.durableSubId);
			}
			// The SubInfo is fully built before it is published into setOfSubs under the write
			// lock, so the timer handler's enumeration only ever sees complete entries.
			com.ibm.disthub2.impl.util.VectorClock vectorClock = new com.ibm.disthub2.impl.util.VectorClock();
			APersistentFilteringService.SubInfo subInfo = new APersistentFilteringService.SubInfo(this);
			subInfo.s = dst;
			subInfo.lastIndex = vectorClock;
			subInfo.lastIndexDirty = new com.ibm.disthub2.impl.util.FastVector();
			subInfo.lastIndexDirtyCopy = new com.ibm.disthub2.impl.util.FastVector();
			lock (this.glock)
			{
				try
				{
					this.glock.acquireWriteLock();
					// Gives the new subscriber a stamp pair for each pubend registered at this
					// moment, as init does during recovery.
					for (int i = 0; i < this.listOfPubends.m_count; i++)
					{
						APersistentFilteringService.PubendInfo pubendInfo = (APersistentFilteringService.PubendInfo) this.listOfPubends.m_data[i];
						subInfo.lastIndex.ensureStampPair(pubendInfo.pl);
					}
					this.setOfSubs.put(new java.lang.Long(dst.shortSubId), subInfo);
				}
				finally
				{
					this.glock.releaseWriteLock();
				}
			}
			// Set only after the SubInfo is in setOfSubs. openForRead relies on this field and
			// fails without it.
			dst.pfsdata.pfsSubInfo = subInfo;
			dst.pfsdata.opened = true;
			if (debugObject.debugIt(64))
			{
				debugObject.debug(-142394261359015L, "openSubscriber");
			}
		}
		
		[InnerClass(null, default(Modifiers))]
		[SourceFile("APersistentFilteringService.java")]
		[Modifiers(Modifiers.Super)]
		[Implements(new string[]{"com.ibm.disthub2.impl.gd.ExpiryHandle"})]
		internal sealed class IndexCommitHandler : java.lang.Object, com.ibm.disthub2.impl.gd.ExpiryHandle
		{
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private APersistentFilteringService outer;
			
			[LineNumberTable(581)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal IndexCommitHandler(APersistentFilteringService paramAPersistentFilteringService)
			{
				this.outer = paramAPersistentFilteringService;
			}
			
			// Runs one commit cycle in three steps. Under the lock it takes a snapshot, it commits
			// psconn outside the lock, and then it writes the snapshot into the stable stores. The
			// timer is re-armed at the end.
			[LineNumberTable(new byte[] { 161, 214, 110, 152, 130, 146, 144, 113, 184, 120, 184, 120, 130, 110, 255, 71, 56, 233, 77, 134, 120, 120, 112, 110, 159, 55, 118, 118, 236, 56, 233, 77, 114, 105, 110, 255, 21, 70, 112, 49, 159, 2, 213, 99, 255, 5, 70, 226, 60, 98, 109, 122, 135, 99, 113, 186, 113, 184, 131, 134, 120, 120, 112, 110, 191, 55, 127, 2, 102, 236, 55, 233, 78, 114, 108, 110, 118, 118, 110, 223, 69, 127, 11, 102, 232, 55, 235, 75, 255, 10, 71, 226, 60, 98, 109, 122, 135, 113, 159, 15, 157})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void timerExpired(com.ibm.disthub2.impl.gd.TimerHandle th)
			{
				if (APersistentFilteringService.debugObject.debugIt(32))
				{
					APersistentFilteringService.debugObject.debug(-165922073994779L, "IndexCommitHandler.timerExpired");
				}
				bool commit = true;
				lock (this.outer.glock)
				{
					try
					{
						this.outer.glock.acquireWriteLock();
						if (APersistentFilteringService.debugObject.debugIt(128))
						{
							APersistentFilteringService.debugObject.debug(-172628506547309L, "APFS: going to commit");
						}
						// A single pubend whose lastLogStable stamp trails its lisMirror stamp
						// blocks the whole cycle. For example, if lastLogStable is 40 and
						// lisMirror is 55, commit becomes false: nothing is mirrored or copied,
						// psconn is not committed, and dirty subscriber pairs stay queued for a
						// later cycle.
						for (int i = 0; i < this.outer.listOfPubends.m_count; i++)
						{
							APersistentFilteringService.PubendInfo pubendInfo = (APersistentFilteringService.PubendInfo) this.outer.listOfPubends.m_data[i];
							if (pubendInfo.lastLogStable.stamp < pubendInfo.lisMirror.stamp)
							{
								commit = false;
							}
							if (APersistentFilteringService.debugObject.debugIt(16))
							{
								APersistentFilteringService.debugObject.debug(-153415734321212L, new java.lang.StringBuffer().append("Pubend=").append(pubendInfo.p).append(" lastLogStable, lisMirror=").append(pubendInfo.lastLogStable.stamp).append(",").append(pubendInfo.lisMirror.stamp).toString());
							}
						}
						if (commit)
						{
							// Only pubends whose lastIndex is dirty are mirrored. Their lisMirror
							// takes the stamp and the dirty flag, and lastIndex is cleared so new
							// changes can be told apart from this snapshot.
							for (int i = 0; i < this.outer.listOfPubends.m_count; i++)
							{
								APersistentFilteringService.PubendInfo pubendInfo = (APersistentFilteringService.PubendInfo) this.outer.listOfPubends.m_data[i];
								if (pubendInfo.lastIndex.dirty)
								{
									if (APersistentFilteringService.debugObject.debugIt(16))
									{
										APersistentFilteringService.debugObject.debug(
											-153415734321212L, 
											new java.lang.StringBuffer().append("Pubend=").append(pubendInfo.p).append("lastIndex=").append(
											pubendInfo.lastIndex.stamp).append(" is dirty, mirroring").toString());
									}
									pubendInfo.lisMirror.stamp = pubendInfo.lastIndex.stamp;
									pubendInfo.lisMirror.dirty = pubendInfo.lastIndex.dirty;
									pubendInfo.lastIndex.dirty = false;
								}
							}
							// Each subscriber's dirty pairs are cloned into lastIndexDirtyCopy
							// while the lock is held. The writes further down then use the clones
							// without holding glock.
							java.util.Enumeration enumeration = this.outer.setOfSubs.elements();
							while (enumeration.hasMoreElements())
							{
								APersistentFilteringService.SubInfo subInfo = (APersistentFilteringService.SubInfo) enumeration.nextElement();
								this.outer.copyAndResetLastIndexDirty(subInfo.lastIndexDirtyCopy, subInfo.lastIndexDirty);
							}
						}
					}
					finally
					{
						this.outer.glock.releaseWriteLock();
					}
				}
				// The commit runs outside the lock, so subscribers and streams are not blocked
				// while it runs. An IOException is reported as a fatal error and is not rethrown,
				// so the cycle carries on to the writes below.
				try
				{
					if (commit)
					{
						this.outer.psconn.commit();
					}
				}
				catch (java.io.IOException ex)
				{
					if (APersistentFilteringService.debugObject.debugIt(2))
					{
						APersistentFilteringService.debugObject.debug(-175584356845707L, "APersistentFilteringService.IndexCommitHandler", ex);
					}
					com.ibm.disthub2.impl.client.Logger.fatalError(ex);
				}
				if (commit)
				{
					if (APersistentFilteringService.debugObject.debugIt(128))
					{
						APersistentFilteringService.debugObject.debug(-172628506547309L, "APFS: committed");
					}
				}
				else
				{
					if (APersistentFilteringService.debugObject.debugIt(128))
					{
						APersistentFilteringService.debugObject.debug(-172628506547309L, "APFS: did not commit");
					}
				}
				// Counts how many pubend stamps and subscriber stamps this cycle writes; the count
				// is only used in the debug output.
				int written = 0;
				try
				{
					if (commit)
					{
						// lastIndexStable is updated after the psconn.commit call above, not
						// before it, and only for pubends whose mirror is still flagged dirty.
						for (int i = 0; i < this.outer.listOfPubends.m_count; i++)
						{
							APersistentFilteringService.PubendInfo pubendInfo = (APersistentFilteringService.PubendInfo) this.outer.listOfPubends.m_data[i];
							if (pubendInfo.lisMirror.dirty)
							{
								if (APersistentFilteringService.debugObject.debugIt(16))
								{
									APersistentFilteringService.debugObject.debug(
										-153415734321212L,
										new java.lang.StringBuffer().append("Pubend=").append(pubendInfo.p).append("lastIndex=").append(
										pubendInfo.lisMirror.stamp).append(" is dirty, writing").toString());
								}
								this.outer.lastIndexStable.set(pubendInfo.p, pubendInfo.lisMirror.stamp);
								written++;
								pubendInfo.lisMirror.dirty = false;
							}
						}
						java.util.Enumeration enumeration = this.outer.setOfSubs.elements();
						while (enumeration.hasMoreElements())
						{
							APersistentFilteringService.SubInfo subInfo = (APersistentFilteringService.SubInfo) enumeration.nextElement();
							// Every cloned pair is written under the subscriber's durable id and
							// then returned to the pool with putSPs, which also empties
							// lastIndexDirtyCopy for the next snapshot.
							for (int i = 0; i < subInfo.lastIndexDirtyCopy.m_count; i++)
							{
								com.ibm.disthub2.impl.util.StampPair stampPair = 
									(com.ibm.disthub2.impl.util.StampPair) subInfo.lastIndexDirtyCopy.m_data[i];
								if (APersistentFilteringService.debugObject.debugIt(16))
								{
									APersistentFilteringService.debugObject.debug(
										-153415734321212L, 
										new java.lang.StringBuffer().append("Pubend=").append(stampPair.pid).append(" subid=").append(
										subInfo.s.durableSubId).append(" in lastIndexDirtyCopy, stamp=").append(stampPair.stamp).toString());
								}
								this.outer.lastIndexStableSubs.set(subInfo.s.durableSubId, stampPair.pid, stampPair.stamp);
								written++;
								stampPair.dirty = false;
							}
							this.outer.putSPs(subInfo.lastIndexDirtyCopy);
						}
					}
				}
				catch (java.io.IOException ex)
				{
					if (APersistentFilteringService.debugObject.debugIt(2))
					{
						APersistentFilteringService.debugObject.debug(-175584356845707L, "APersistentFilteringService.IndexCommitHandler", ex);
					}
					com.ibm.disthub2.impl.client.Logger.fatalError(ex);
				}
				if (APersistentFilteringService.debugObject.debugIt(128))
				{
					APersistentFilteringService.debugObject.debug(
						-172628506547309L, 
						new java.lang.StringBuffer().append("APFS: took snapshot ").append(written).toString());
				}
				// Reached whether or not the cycle committed and after any IOException, so commit
				// cycles keep repeating at indexCommitInterval.
				this.outer.tpool.setTimer(outer.indexCommitInterval, this);
			}
		}
		
		[InnerClass(null, default(Modifiers))]
		[SourceFile("APersistentFilteringService.java")]
		[Modifiers(Modifiers.Super)]
		public sealed class SubInfo : java.lang.Object
		{
			/// <summary>
			/// s is the target this entry belongs to. lastIndex holds one stamp pair per pubend.
			/// lastIndexDirty collects the pairs changed since the last snapshot, and
			/// lastIndexDirtyCopy holds pooled clones of them until the timer handler writes them.
			/// </summary>
			internal DurableSubscriptionTarget s;
			internal com.ibm.disthub2.impl.util.VectorClock lastIndex;
			internal com.ibm.disthub2.impl.util.FastVector lastIndexDirty;
			internal com.ibm.disthub2.impl.util.FastVector lastIndexDirtyCopy;
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private APersistentFilteringService outer;
			
			[LineNumberTable(548)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal SubInfo(APersistentFilteringService paramAPersistentFilteringService)
			{
				this.outer = paramAPersistentFilteringService;
			}
		}
		
		[InnerClass(null, default(Modifiers))]
		[SourceFile("APersistentFilteringService.java")]
		[Modifiers(Modifiers.Super)]
		public sealed class PubendInfo : java.lang.Object
		{
			/// <summary>
			/// p is the pubend id and pl is its boxed form, which is used as a map and clock key.
			/// lastIndex is the live stamp, and lisMirror is the value taken at the last snapshot.
			/// The timer handler compares lisMirror against lastLogStable before it commits.
			/// </summary>
			internal long p;
			internal java.lang.Long pl;
			internal object lstream;
			internal com.ibm.disthub2.impl.durable.pfs.StreamReadCache readCache;
			internal com.ibm.disthub2.impl.util.StampPair currentTime;
			internal com.ibm.disthub2.impl.util.StampPair lastIndex;
			internal com.ibm.disthub2.impl.util.StampPair lastLogStable;
			internal com.ibm.disthub2.impl.util.StampPair lisMirror;
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private APersistentFilteringService outer;
			
			[LineNumberTable(560)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PubendInfo(APersistentFilteringService paramAPersistentFilteringService)
			{
				this.outer = paramAPersistentFilteringService;
			}
		}
		
		[LineNumberTable(new byte[] { 161, 160, 110, 159, 5, 113, 115, 119, 115, 148, 110, 152})]
		[Throws(new string[]{"java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual FilteredReadStream openForRead(long pubend, 
			DurableSubscriptionTarget dst)
		{
			if (debugObject.debugIt(32))
			{
				debugObject.debug(-165922073994779L, "openForRead", new java.lang.Long(pubend), dst.durableSubId);
			}
			// Preconditions: openSubscriber (or init) must have attached a SubInfo to the target,
			// and open must find the pubend in setOfPubends. If either is missing, an IOException
			// is thrown.
			APersistentFilteringService.SubInfo subInfo = (APersistentFilteringService.SubInfo) dst.pfsdata.pfsSubInfo;
			if (subInfo == null)
			{
				throw new java.io.IOException("openSubscriber has not been called for this subscriber");
			}
			object obj = new java.lang.Long(pubend);
			APersistentFilteringService.PubendInfo pubendInfo = (APersistentFilteringService.PubendInfo) this.setOfPubends.get(obj);
			if (pubendInfo == null)
			{
				throw new java.io.IOException("open has not been called for this pubend");
			}
			com.ibm.disthub2.impl.durable.pfs.AFilteredReadStream aFilteredReadStream = 
				new com.ibm.disthub2.impl.durable.pfs.AFilteredReadStream(dst.shortSubId, pubendInfo, subInfo, this);
			if (debugObject.debugIt(64))
			{
				debugObject.debug(-142394261359015L, "openForRead");
			}
			return aFilteredReadStream;
		}
		
		[LineNumberTable(new byte[] { 161, 136, 113, 140, 141, 171, 124, 131, 223, 12, 107, 47, 156, 149})]
		[Throws(new string[]{"java.io.IOException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void closeSubscriber(DurableSubscriptionTarget dst)
		{
			// pfsSubInfo may be null for a target that was never opened; in that case the entry is
			// still removed from setOfSubs, but the persisted stamps are left alone.
			APersistentFilteringService.SubInfo subInfo = (APersistentFilteringService.SubInfo) dst.pfsdata.pfsSubInfo;
			dst.pfsdata.opened = false;
			lock (this.glock)
			{
				try
				{
					this.glock.acquireWriteLock();
					com.ibm.disthub2.impl.util.FastHashtable fastHashtable = this.setOfSubs;
					// Removed under the write lock so a commit cycle that is enumerating setOfSubs
					// cannot see the entry partway through removal.
					fastHashtable.remove(new java.lang.Long(dst.shortSubId));
					if (subInfo != null)
					{
						this.lastIndexStableSubs.delete(dst.durableSubId);
					}
				}
				finally
				{
					this.glock.releaseWriteLock();
				}
			}
		}
		
		[LineNumberTable(new byte[] { 162, 81, 107, 110, 109, 231, 61, 230, 69, 104})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void copyAndResetLastIndexDirty(com.ibm.disthub2.impl.util.FastVector fvc, com.ibm.disthub2.impl.util.FastVector fv)
		{
			// Appends clones to fvc without clearing it first, then unflags and empties fv. The
			// live pairs stay owned by the subscriber's clock, and only the clones are later
			// handed back to the pool.
			for (int i = 0; i < fv.m_count; i++)
			{
				com.ibm.disthub2.impl.util.StampPair stampPair = (com.ibm.disthub2.impl.util.StampPair) fv.m_data[i];
				fvc.addElement(this.cloneSP(stampPair));
				stampPair.dirty = false;
			}
			fv.reset();
		}
		
		[LineNumberTable(new byte[] { 162, 109, 107, 110, 13, 198, 104})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void putSPs(com.ibm.disthub2.impl.util.FastVector fv)
		{
			// Every pair in fv goes back to the pool and fv is emptied, so a pair must not be used
			// after this call until getSP hands it out again.
			for (int i = 0; i < fv.m_count; i++)
			{
				com.ibm.disthub2.impl.util.StampPair stampPair = (com.ibm.disthub2.impl.util.StampPair) fv.m_data[i];
				this.stampPairPool.enqueue(stampPair);
			}
			fv.reset();
		}
	}
}
