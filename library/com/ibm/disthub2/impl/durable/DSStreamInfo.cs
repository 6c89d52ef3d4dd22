/*
 * Tracks catchup for one pid against a DurableSubscriptionInfo container. It reads recorded tick
 * ranges from a filtered read stream, turns gaps and S ranges into silence, and starts timed nacks
 * for batches of D ticks and chunks of Q ranges. Silence and pre-value increments are merged into
 * knStr under the instance lock, and whenever the finished prefix reaches doubtHorizon the horizon
 * moves up, emitting Gap messages and dropping Q and D curiosity below it. nacked bounds both the
 * scan and which increments are accepted, and stop() clears curiosity up to it. Two nested timer
 * handles re-arm with doubling intervals until their ticks are cleaned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using com.ibm.disthub2.spi;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.impl.gd;
using com.ibm.disthub2.impl.formats.bridge;
using com.ibm.disthub2.impl.admin;
using com.ibm.disthub2.impl.durable.pfs;
namespace com.ibm.disthub2.impl.durable
{
	public partial class DSStreamInfo : ServerLogConstants, LowWaterListener
	{
		private static DebugObject debug = new DebugObject("DSStreamInfo");
		private const int STOPPED = 0;
		private const int STARTED = 1;
		/// <summary>
		/// STOPPED (the default 0) or STARTED; the accum methods return early while it is STOPPED.
		/// </summary>
		private int state;
		private System.Object subend;
		private int target;
		private DurableSubscriptionInfo container;
		private System.Object parent = null;
		private FilteredReadStream pfsRdr;
		private KnTickBuffer pfsBuf;
		private int pfsBufSize;
		private long lastPFSTick;
		/// <summary>
		/// Highest tick the scan has reached; increments starting above it are ignored, and stop()
		/// clears curiosity up to it.
		/// </summary>
		private long nacked;
		public bool matchedV = false;
		private KnStream knStr;
		private ReferrableNtkStream QCuriousStr;
		private java.util.Hashtable DCuriousStr = new java.util.Hashtable();
		private long pid;
		private long tmin;
		private long relrcvd;
		private long retrieved;
		/// <summary>
		/// Ticks below this value are resolved; it only moves up, and retrieved must stay below it.
		/// </summary>
		internal long doubtHorizon;
		private int recvWindowDTickNum;
		private double millisPerDTick;
		private int nackChunkSize;
		private int DNackBatchSize = 10;
		private int minDTickNack;
		private int maxDTickNack;
		/// <summary>
		/// Count of D ticks handed to DTickNRTExpiryHandle batches; removeDCs decrements it for
		/// each tick it drops.
		/// </summary>
		private int outstandingDTicks;
		/// <summary>
		/// Shared placeholder value for the per-handle tick sets; only the keys matter.
		/// </summary>
		private static System.Object nackPresent = new System.Object();
		
		internal int nrtMean;
		internal int nrtDev;
		internal int nrtEstimated;
		internal System.Object nrtLock = new System.Object();
		internal const double g = 0.125F;
		internal const double h = 0.25F;
		
		internal int msgSizeAccumed = 0;
		internal int msgNumAccumed = 0;
		internal int msgSizeExpected = 1000;
		
		internal const double w = 0.25F;
		internal long firstDTick = - 1L;
		internal long dTickNumAccumed = 0L;
		internal TimerThreadPool tpool;
		internal FastVector gdscratch;
		internal System.Object mpscratch;
		
		/// <summary>
		/// Once set, initNacks stops scanning and every accum method returns without effect.
		/// </summary>
		private bool done = false;
		
		/// <summary>
		/// Cleared around accumSilence calls made during the PFS scan, so the receive window is not
		/// advanced for each range; advanceDoubtHorizon(long) also checks it.
		/// </summary>
		private bool advRecvWnd = true;
		
		/// <summary>
		/// initNacks stops once nacked exceeds tmin by more than this many ticks.
		/// </summary>
		private long nackAheadWnd;
		
		/*    
		* Pool of FastHashtables
		*/
		private static int initSize = 8;
		/// <summary>
		/// Stack index into pool: slots from nextAvail to the end hold free tables. It stays -1
		/// until initDTickScratch sets it to 0.
		/// </summary>
		private static int nextAvail = - 1;
		private static FastHashtable[] pool = new FastHashtable[initSize];
		private static readonly System.Object poolLock = new System.Object();
		
		private long initialLag;
		private long catchupStart;
		private long edgeOSCatchupStart;
		
		private long catchupStartDH;
		private long catchupEndDH;
		private long tmin0;
		private int pfsReads = 0;
		private long numDNacks = 0;
		private long numQNacks = 0;
		
		private bool sent_v = false;
		private bool registered = false;
		/// <summary>
		/// l1 is the pid, l2 the starting relrcvd and l3 the starting tmin.
		/// </summary>
		public DSStreamInfo(long l1, long l2, long l3, System.Object se, DurableSubscriptionInfo dsi, FilteredReadStream frs)
		{
			if (debug.debugIt(1))
			{
				debug.debug(-157801339138874L, "DSStreamInfo", this + "pid=" + l1 + "," + "[" + l2 + "," + l3 + "]");
			}
			pid = l1;
			relrcvd = l2;
			tmin = l3;
			subend = se;
			container = dsi;
			pfsRdr = frs;
		}
		
		public virtual void  registerWithEdgeOS()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "registerWithEdgeOS", "" + pid);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void init()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "init", "(" + pid + "," + relrcvd + "," + tmin + ")");
			}
			// Records the catchup start time and the starting horizon; checkCatchupDone may later
			// set catchupEndDH against it.
			catchupStart = java.lang.System.currentTimeMillis();
			catchupStartDH = relrcvd;
		}
		
		public virtual void  deregisterWithEdgeOS()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "registerWithEdgeOS", "" + pid);
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  stop()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "stop");
			}
			// Clears Q curiosity and then D curiosity up to nacked before marking the stream
			// STOPPED. Being synchronized, this locks the same monitor as the lock(this) blocks in
			// the accum methods.
			gdscratch.reset();
			QCuriousStr.removeCsPrefix(nacked, gdscratch);
			
			removeDCsPrefix(nacked);
			
			state = STOPPED;
		}
		
		public virtual void  updateTmin(long l)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "updateTmin", "new=" + l + ",old=" + tmin);
			}
			// tmin only moves forward; equal or older values are logged and dropped.
			if (l <= tmin)
			{
				debug.debug(-142394261359015L, "updateTmin", "out of date:" + l + "<=" + tmin);
				return ;
			}
			tmin = l;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "updateTmin", "updated");
			}
		}
		
		/// <summary>
		/// Base interval for the first nack timer round; both expiry handles double it on later
		/// rounds.
		/// </summary>
		private int getNRTInterval()
		{
			return nrtEstimated;
		}
		
		/// <summary>
		/// Returns a table to the pool. When the stack is full (nextAvail is 0) the array doubles
		/// and the old entries move to the upper half: with 8 slots, the new array has 16, entries
		/// at 8 to 15, and the returned table goes to slot 7.
		/// </summary>
		public static void  putDTickScratch(FastHashtable fh)
		{
			lock (poolLock)
			{
				if (nextAvail == 0)
				{
					FastHashtable[] t = new FastHashtable[pool.Length * 2];
					System.Array.Copy(pool, 0, t, pool.Length, pool.Length);
					nextAvail = pool.Length;
					pool = t;
				}
				pool[--nextAvail] = fh;
			}
		}
		
		/// <summary>
		/// Fills every slot and marks all of them free; getDTickScratch relies on nextAvail having
		/// been set to 0 here.
		/// </summary>
		private static void  initDTickScratch()
		{
			for (int i = 0; i < pool.Length; i++)
			{
				pool[i] = new FastHashtable();
			}
			nextAvail = 0;
		}
		
		/// <summary>
		/// Scans the PFS from lastPFSTick until initial_num D ticks are found, the PFS runs out,
		/// nacked gets too far past tmin, or done is set. D ticks are collected in batches of
		/// DNackBatchSize for initDNack, and gaps and S ranges are fed to accumSilence.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void  initNacks(int initial_num, int lwtdst, FastVector scratch)
		{
			long lastScanPoint = - 1;
			
			// End of the previously consumed range, used to detect gaps between ranges.
			long lastPFSTick2 = lastPFSTick;
			
			long[] DNackScratch = null;
			
			int DNackScratchPad = 0;
			
			int pfsAlmostDone = 0;
			
			while (initial_num > 0)
			{
				/*
				* Don't nack too far ahead of tmin.
				*/
				if (nacked > lastScanPoint + nackAheadWnd)
				{
					lock (container)
					{
						lastScanPoint = tmin;
						if (nacked > lastScanPoint + nackAheadWnd)
						{
							break;
						}
					}
				}
				/*
				* read from PFS, if no more from PFS and all PFS items have been read
				*/
				if (pfsBuf.hasMoreElements() == false && pfsAlmostDone == 0)
				{
					pfsBuf.clear();
					try
					{
						long getTime = 0;
						if (debug.debugIt(16))
						{
							getTime = java.lang.System.currentTimeMillis();
						}
						pfsAlmostDone = pfsRdr.blockRead(lastPFSTick, pfsBuf)?1:0;
						pfsReads++;
						if (debug.debugIt(16))
						{
							long timeNow = java.lang.System.currentTimeMillis();
							debug.debug(-153415734321212L, "initNacks", this + ":" + pfsBuf.count() + " \trecords pfs read time:" + (timeNow - getTime) + "ms," + "catchupAlmostDone=" + (pfsAlmostDone != 0) + "," + "numDTicks=" + initial_num);
						}
						if (debug.debugIt(128))
						{
							debug.debug(-172628506547309L, "initNacks", this + ":pfsRdr " + lastPFSTick + " catchupAlmostDone=" + (pfsAlmostDone != 0));
						}
					}
					catch (java.io.IOException e)
					{
						Logger.fatalError(e);
					}
					pfsBuf.resetCursor();
				}
				
				/*
				* end of read from PFS
				*
				* if no more ticks, we're out of ticks to read, wait for more messages to
				* arrive to send
				*/
				if (pfsAlmostDone != 0 && pfsBuf.hasMoreElements() == false)
				{
					break;
				}
				
				KnTickRange ktr = (KnTickRange) pfsBuf.peek();
				
				if (debug.debugIt(128))
				{
					debug.debug(-172628506547309L, "initNacks", "ktr=[" + ktr.startstamp + "," + ktr.endstamp + "], type=" + (int)ktr.type);
				}
				bool read_again = true;
				lastPFSTick = ktr.endstamp;
				
				/*
				* Found a gap during catchup, sent silence.
				*/
				if (ktr.startstamp > lastPFSTick2 + 1L)
				{
					if (nacked < ktr.startstamp - 1)
					{
						nacked = ktr.startstamp - 1;
					}
					com.ibm.disthub2.impl.gd.KnIncrement km = new com.ibm.disthub2.impl.gd.KnIncrement();
					km.startstamp = lastPFSTick2 + 1L;
					km.endstamp = ktr.startstamp - 1;
					km.lprefix = - 1L;
					km.value = null;
					
					advRecvWnd = false;
					
					accumSilence(km, scratch);
					advRecvWnd = true;
					if (done)
						break;
				}
				switch (ktr.type)
				{
					
					case KnStream.KS_CpTICK_Q: 
						break;
					
					case KnStream.KS_CpTICK_D: 
						if (ktr.startstamp != ktr.endstamp)
						{
							com.ibm.disthub2.impl.util.Assert.failure("D tick startstamp=" + ktr.startstamp + ", endstamp=" + ktr.endstamp);
						}
						// Only D ticks count toward initial_num; Q and S ranges do not.
						initial_num--;
						if (DNackScratch == null)
						{
							DNackScratch = new long[DNackBatchSize];
						}
						DNackScratch[DNackScratchPad++] = ktr.startstamp;
						// A full batch is flushed at once; initDNack copies each value into a key,
						// so the array can be refilled from slot 0.
						if (DNackScratchPad == DNackScratch.Length)
						{
							initDNack(DNackScratch, DNackScratchPad, lwtdst);
							outstandingDTicks += DNackScratch.Length;
							DNackScratchPad = 0;
						}
						if (nacked >= ktr.startstamp)
						{
							if (nacked < ktr.endstamp)
							{
								ktr.endstamp = nacked;
							}
							QCuriousStr.removeCs(ktr, scratch);
						}
						break;
					
					case KnStream.KS_CpTICK_S: 
						// Raising nacked to the end of the S range first keeps accumSilence from
						// rejecting it.
						if (nacked < ktr.endstamp)
							nacked = ktr.endstamp;
						KnIncrement km2 = new KnIncrement();
						km2.startstamp = ktr.startstamp;
						km2.endstamp = ktr.endstamp;
						km2.lprefix = - 1L;
						km2.value = null;
						
						advRecvWnd = false;
						accumSilence(km2, scratch);
						advRecvWnd = true;
						break;
					
					default: 
						com.ibm.disthub2.impl.util.Assert.failure("PFS returned type other than Q D S");
						break;
					
				}
				if (done)
				{
					break;
				}
				
				if (read_again)
				{
					pfsBuf.nextElement();
				}

				// Moves the scan forward and keeps nacked at least at the last PFS tick read.
				lastPFSTick2 = lastPFSTick;
				if (nacked < lastPFSTick)
				{
					nacked = lastPFSTick;
				}
			}
			if (!done)
			{
				// Flushes a partial batch of D ticks left when the loop ends.
				if (DNackScratchPad > 0)
				{
					outstandingDTicks += DNackScratchPad;
					initDNack(DNackScratch, DNackScratchPad, lwtdst);
				}
			}
		}
		
		public override string ToString()
		{
			return container.name + ",pid=" + pid;
		}
		
		/// <summary>
		/// Splits [l1,l2] into chunks of at most nackChunkSize ticks. With nackChunkSize 100,
		/// [1,250] gives [1,100], [101,200] and [201,250]. Each chunk is recorded in QCuriousStr,
		/// and a QTickNRTExpiryHandle starts its own timer with delay lwtdst.
		/// </summary>
		private void  initQNack(long l1, long l2, int lwtdst, FastVector scratch)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "initQNack", "[" + l1 + "," + l2 + "]");
			}
			numQNacks += (l2 - l1 + 1);
			do 
			{
				long l3 = l2 <= (l1 + nackChunkSize - 1)?l2:(l1 + nackChunkSize - 1);
				ReferredNtkTickRange ktr = new ReferredNtkTickRange(ReferrableNtkStream.RTYPE_Q, l1, l3);
				QCuriousStr.accumCs(ktr, ktr, scratch);
				ExpiryHandle qEx = new QTickNRTExpiryHandle(this, ktr, lwtdst);
				l1 = l3 + 1;
			}
			while (l1 <= l2);
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "initQNack");
			}
		}
		/// <summary>
		/// Merges a silence range into knStr. An lprefix at or past doubtHorizon first moves the
		/// horizon to lprefix+1. Ranges wholly outside [doubtHorizon, nacked] are ignored. If knStr
		/// changed and its finished prefix reached the horizon, the horizon advances and Q
		/// curiosity below it is dropped; otherwise only curiosity that overlaps the range is
		/// removed.
		/// </summary>
		public virtual void  accumSilence(KnIncrement km, FastVector fv)
		{
			lock (this)
			{
				if (this.state == STOPPED)
				{
					return ;
				}
				if (done)
				{
					return ;
				}
				
				int advanced = 0;
				long lprefix = km.lprefix;
				if (lprefix >= doubtHorizon)
				{
					advanceDoubtHorizon(lprefix + 1);
					advanced = 1;
				}
				else
				{
					knStr.accumLprefix(lprefix);
				}
				
				if (km.endstamp < doubtHorizon || km.startstamp > nacked)
				{
					if (debug.debugIt(64))
					{
						debug.debug(-142394261359015L, "accumSilence", "[ " + km.startstamp + "," + km.endstamp + "] not in [" + doubtHorizon + "," + nacked + "]");
					}
					return ;
				}
	
				KnIncrement ki = KnIncrement.createSrange(km.startstamp, km.endstamp);
				
				ki = knStr.accumAndExpandSrange(ki, fv);
	
				
				/* did know string change? */
				if (ki.changed)
				{
					long fprefix = knStr.getFprefix();
		
					if (fprefix >= doubtHorizon)
					{
						advanceDoubtHorizon(fprefix + 1);
						
						// advanceDoubtHorizon can move past fprefix+1 when later ranges are
						// already known, so the known-finished prefix in knStr is raised to match.
						if (fprefix < doubtHorizon - 1)
						{
							fprefix = doubtHorizon - 1;
							knStr.accumFprefixDestructive(fprefix);
						}
						
						advanced = 1;
						/* remove everything from qCurious */
						QCuriousStr.removeCsPrefix(fprefix, fv);
					}
					else
					{
						/* remove any potential curiosity hit region */
						QCuriousStr.removeCs(ki, fv);
					}
					if (advRecvWnd)
					{
						advanceRecvWindow(fv);
					}
				}
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "accumSilence", "[" + km.startstamp + "," + km.endstamp + "]");
				}
			}
		}
		
		
		/**
		* DCuriousStr is a hashtable
		* key=Long value of D tick physical ids
		* value = the DTickNRTExpiryHandle object nacking that tick
		**/
		private void  initDNack(long[] l, int count, int scope)
		{
			numDNacks += count;
			// One handle and one tick table per batch. DCuriousStr maps each tick to that handle,
			// and the table holds the ticks the handle is still waiting for.
			FastHashtable ticks = getDTickScratch();
			DTickNRTExpiryHandle eX = new DTickNRTExpiryHandle(this, scope, ticks);
			for (int i = 0; i < count; i++)
			{
				java.lang.Long key = new java.lang.Long(l[i]);
				DCuriousStr.put(key, eX);
				ticks.put(key, nackPresent);
			}
			eX.start();
		}
		
		/// <summary>
		/// Pops a free table; when none are left it allocates a new one outside the lock.
		/// </summary>
		public static FastHashtable getDTickScratch()
		{
			lock (poolLock)
			{
				if (nextAvail < pool.Length)
				{
					return pool[nextAvail++];
				}
			}
			return new FastHashtable();
		}
		
		
		private void  removeDCsPrefix(long l)
		{
			removeDCs(0, l);
		}
		
		/// <summary>
		/// Walks knStr from doubtHorizon to the first Q range and moves the horizon to its start.
		/// For example, with the horizon at 20, S [20,29], D 30 and Q from 31, the horizon becomes
		/// 31. It then makes the finished prefix cover everything below the horizon and drops Q
		/// curiosity there.
		/// </summary>
		private void  advanceDoubtHorizon()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "advanceDoubtHorizon", "current=" + doubtHorizon);
			}
			knStr.setCursor(doubtHorizon);
			KnTickRange ktr;
			while (true)
			{
				ktr = knStr.getNext();
				if (ktr.type == KnStream.KS_CpTICK_Q)
				{
					break;
				}
			}
			if (ktr.startstamp > doubtHorizon)
			{
				doubtHorizon = ktr.startstamp;
			}
			if (doubtHorizon > (knStr.getFprefix() + 1))
			{
				// prevent re-declaration of doubt over an area already covered by silence
				knStr.accumFprefixDestructive(doubtHorizon - 1);
			}
			QCuriousStr.removeCsPrefix(doubtHorizon - 1, gdscratch);
			/*
			* put the pfs reader back to the last tick below the doubt horizon
			*/
			if (nacked < doubtHorizon - 1)
			{
				nacked = doubtHorizon - 1;
				lastPFSTick = nacked;
				pfsBuf.clear();
			}
			if (retrieved >= doubtHorizon)
			{
				com.ibm.disthub2.impl.util.Assert.failure("(2)retrieved advanced beyond doubtHorizon:" + retrieved + ">=" + doubtHorizon);
			}

			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "advanceDoubtHorizon", "" + doubtHorizon);
			}
		}

		/// <summary>
		/// Returns at once when the container has no catchup pubends; otherwise it asserts that
		/// msgSizeExpected and millisPerDTick are nonzero.
		/// </summary>
		private void  advanceRecvWindow(FastVector scratch)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, new StringBuilder().Append("advanceRecvWindow,millisPerDTick=").Append(millisPerDTick).ToString());
			}
			
			int numStrs;
			lock (container) {numStrs = container.getAllCatchupPubends().size();}
			if (numStrs == 0)
			{
				return ;
			}
			if (msgSizeExpected == 0 || millisPerDTick == 0)
			{
				com.ibm.disthub2.impl.util.Assert.failure("numStrs=" + numStrs + ",msgSizeExpected=" + msgSizeExpected + ",millisPerDTick=" + millisPerDTick);
			}
		}
		
		/// <summary>
		/// Removes D ticks in the inclusive range [l, l2] from DCuriousStr and from the handle that
		/// nacks each one, and decrements outstandingDTicks for each tick removed.
		/// </summary>
		private void  removeDCs(long l, long l2)
		{
			java.util.Enumeration keyEnum = DCuriousStr.keys();
			while (keyEnum.hasMoreElements())
			{
				java.lang.Long lObj = (java.lang.Long) keyEnum.nextElement();
				long l3 = lObj.longValue();
				if (l3 >= l)
				{
					if (l3 <= l2)
					{
						DTickNRTExpiryHandle eX = (DTickNRTExpiryHandle) DCuriousStr.remove(lObj);
						if (eX != null)
						{
							eX.removeDTick(lObj);
						}
						outstandingDTicks--;
					}
				}
			}
		}
		
		/// <summary>
		/// Under the container lock, once doubtHorizon passes tmin, builds an AppSilence for
		/// [retrieved+1, doubtHorizon-1] if that range is non-empty. It then asks the container
		/// whether catchup is done and, if it is, builds an EndOfCatchup for target and pid. For
		/// example, retrieved 40 and horizon 51 give silence [41,50].
		/// </summary>
		private void  checkCatchupDone()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "checkCatchupDone", doubtHorizon + " " + tmin);
			}
			
			if (state == STOPPED)
			{
				com.ibm.disthub2.impl.util.Assert.failure("DSSStreamInfo stopped while checkCatchupDone is still called");
			}

			DurableSubscriptionInfo dsi = this.container;
			lock (dsi) 
			{
				if (doubtHorizon > tmin)
				{
					if (retrieved < (doubtHorizon - 1))
					{
						AppSilence silence = AppSilence.create(target, pid, retrieved + 1, doubtHorizon - 1);
						silence.getJgram();
					}
					if (container.catchupDone(pid, doubtHorizon - 1, sent_v))
					{
						if (debug.debugIt(16))
						{
							catchupEndDH = doubtHorizon;
						}
						EndOfCatchup d = EndOfCatchup.create();
						d.setTargetId(target);
						d.setPubend(pid);
						d.getJgram();
					}
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "checkCatchupDone");
			}
		}
		
		/// <summary>
		/// Moves doubtHorizon up to l, building a Gap for every range in between that is neither S
		/// nor L, clipped to l-1. With the horizon at 10, l 16, S [10,12], D 13 and Q [14,20], it
		/// emits Gap [13,13] and Gap [14,15], and the horizon becomes 16. It then calls
		/// advanceDoubtHorizon() to move further, up to the next Q range.
		/// </summary>
		private void  advanceDoubtHorizon(long l)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "advanceDoubtHorizon", "new value=" + l + ", old value=" + doubtHorizon);
			}
			knStr.setCursor(doubtHorizon);
			if (retrieved >= doubtHorizon)
			{
				com.ibm.disthub2.impl.util.Assert.failure("(0)retrieved advanced beyond doubtHorizon:" + retrieved + ">=" + doubtHorizon);
			}
			bool mayHaveDTicks = false;
			KnTickRange ktr;
			long last;
			
			com.ibm.disthub2.impl.formats.bridge.Gap gap;
			while (doubtHorizon < l)
			{
				ktr = knStr.getNext();
				
				if (ktr.type != KnStream.KS_CpTICK_S
					&& ktr.type != KnStream.KS_CpTICK_L)
				{
					if (ktr.type == KnStream.KS_CpTICK_D)
					{
						mayHaveDTicks = true;
					}
					last = (ktr.endstamp <= (l - 1))?ktr.endstamp:(l - 1);
					gap = com.ibm.disthub2.impl.formats.bridge.Gap.create(target, pid, ktr.startstamp, last);
					gap.getJgram();
				}
				
				if (ktr.endstamp <= l)
				{
					doubtHorizon = ktr.endstamp + 1;
				}
				else
				{
					doubtHorizon = l;
				}
			}
			doubtHorizon = l;
			if (retrieved >= doubtHorizon)
			{
				com.ibm.disthub2.impl.util.Assert.failure("(1)retrieved advanced beyond doubtHorizon:" + retrieved + ">=" + doubtHorizon);
			}
			long last_lprefix = l - 1;
			knStr.accumLprefix(last_lprefix);
			advanceDoubtHorizon();
			// D curiosity is cleared only if a D range was crossed.
			if (mayHaveDTicks)
			{
				removeDCsPrefix(doubtHorizon - 1);
			}
			if (advRecvWnd)
			{
				advanceRecvWindow(gdscratch);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "advanceDoubtHorizon", "new value=" + l);
			}
		}
		
		public virtual void  accumV(System.Object j, FastVector fv)
		{
			lock (this)
			{
				if (this.state == STOPPED)
				{
					return ;
				}
				if (done)
				{
					return ;
				}
			}
		}
		public virtual System.Object getParent()
		{
			return parent;
		}
		public virtual System.Object getClientIPSubscription()
		{
			return container.getClientIPSubscription();
		}
		
		/// <summary>
		/// Like accumSilence, but merges a start/value/end increment through accumSQS. When the
		/// finished prefix reaches the horizon, it sets the horizon directly, without building Gap
		/// messages, and always advances the receive window regardless of advRecvWnd.
		/// </summary>
		public virtual void  accumPreValue(KnIncrement km, FastVector fv)
		{
			lock (this)
			{
				if (this.state == STOPPED)
				{
					return ;
				}
				if (done)
				{
					return ;
				}
				
				int advanced = 0;
				
				long lprefix = km.lprefix;
				if (debug.debugIt(32))
				{
					debug.debug(-165922073994779L, "accumPreValue:[" + km.startstamp + "," + km.valuestamp + "," + km.endstamp + "], lprefix=" + lprefix);
				}
				if (lprefix >= doubtHorizon)
				{
					advanceDoubtHorizon(lprefix + 1);
					advanced = 1;
				}
				else
				{
					knStr.accumLprefix(lprefix);
				}
				
				if (km.startstamp > nacked || km.endstamp < doubtHorizon)
				{
					if (debug.debugIt(64))
					{
						debug.debug(-142394261359015L, "accumPreValue:[ " + km.startstamp + "," + km.valuestamp + "," + km.endstamp + "] not in [" + doubtHorizon + "," + nacked + "]");
					}
					return ;
				}
				
				KnIncrement ki = KnIncrement.createSQS(km.startstamp, km.endstamp, km.valuestamp);

				ki = knStr.accumSQS(ki, fv);
				
				/* did we fill the hole? */
				long fprefix = knStr.getFprefix();
				if (fprefix >= doubtHorizon)
				{
					/* yes! advance doubtHorizon */
					doubtHorizon = fprefix + 1;
					advanceDoubtHorizon();
					advanced = 1;
					advanceRecvWindow(fv);
				}
				
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "accumPreValue:[" + ki.startstamp + "," + ki.valuestamp + "," + ki.endstamp + "]");
				}
			}
		}

		public virtual void  accumS(System.Object j, FastVector fv)
		{
			lock (this)
			{
				if (this.state == STOPPED)
				{
					return ;
				}
				if (done)
				{
					return ;
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void  accumVorS(System.Object j, FastVector fv)
		{
			accumV(j, fv);
		}

		/// <summary>
		/// Clears registered and retries the receive-window advance under the instance lock.
		/// </summary>
		public virtual void  onLowWater()
		{
			lock (this)
			{
				registered = false;
				advanceRecvWindow(gdscratch);
			}
		}
		~DSStreamInfo()
		{
			if (debug.debugIt(1))
			{
				debug.debug(-157801339138874L, "finalize", this.ToString());
			}
		}
		/// <summary>
		/// Nack timer for one batch of D ticks. ticks shrinks as removeDTick reports arrivals. When
		/// it empties, the timer is canceled if waiting; otherwise the elapsed nack time is
		/// reported.
		/// </summary>
		internal sealed class DTickNRTExpiryHandle : com.ibm.disthub2.impl.gd.ExpiryHandle
		{
			internal DTickNRTExpiryHandle(DSStreamInfo enclosingInstance, int initialDelay, com.ibm.disthub2.impl.util.FastHashtable ticks)
			{
				InitBlock(enclosingInstance);
				this.ticks = ticks;
				this.initialDelay = initialDelay;
			}
			
			private void InitBlock(DSStreamInfo enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				this.nackBeginTime = 0;
				this.round = 0;
			}
			private DSStreamInfo enclosingInstance;
			
			private const int WAITING = 0;
			private const int EXPIRED = 1;
			private const int CANCELED = 2;
			private volatile int state;
			private com.ibm.disthub2.impl.util.FastHashtable ticks = null;
			private TimerHandle tHdl;
			private long nackBeginTime;
			private int repeatIntv;
			private int initialDelay;
			private System.Object scratch;
			private long round = 0;
			
			public void  removeDTick(java.lang.Long j)
			{
				int dodispose;
				lock (ticks)
				{
					ticks.remove(j);
					dodispose = ticks.size() == 0?1:0;
				}
				// tHdl is null until start() runs, so a batch emptied before then neither cancels
				// a timer nor reports.
				if (dodispose != 0 && tHdl != null)
				{
					int dispose;
					lock (this)
					{
						dispose = 0;
						// Only a WAITING timer can still be canceled; if the callback is already
						// running (EXPIRED), the satisfaction time is reported instead.
						if (state == WAITING)
						{
							dispose = 1;
						}
						state = CANCELED;
						
						System.Threading.Thread.MemoryBarrier();
					}
					if (dispose != 0)
					{
						tHdl.cancelTimer();
					}
					else
					{
						enclosingInstance.reportNackSatisfaction(enclosingInstance.tpool.cheapCurrentTime() - nackBeginTime);
					}
				}
			}
			
			public void start()
			{
				tHdl = enclosingInstance.tpool.setTimer(initialDelay, this);
			}
			/// <summary>
			/// An empty tick set reports the elapsed time and returns the table to the pool.
			/// Otherwise it moves WAITING to EXPIRED, then re-arms with the NRT interval on round 1
			/// and doubles it after that, for example 200, 400, 800 ms.
			/// </summary>
			public void  timerExpired(TimerHandle handle)
			{
				if (ticks.size() == 0)
				{
					enclosingInstance.reportNackSatisfaction(enclosingInstance.tpool.cheapCurrentTime() - nackBeginTime);
					DSStreamInfo.putDTickScratch(ticks);
					return ;
				}
				if (state == WAITING)
				{
					lock (this)
					{
						if (state == WAITING)
						{
							state = EXPIRED;
							System.Threading.Thread.MemoryBarrier();
						}
					}
				}
				if (state != EXPIRED)
				{
					com.ibm.disthub2.impl.util.Assert.condition(state == CANCELED);
					return ;
				}
				round++;
				if (round == 1)
				{
					repeatIntv = enclosingInstance.getNRTInterval();
					nackBeginTime = enclosingInstance.tpool.cheapCurrentTime();
				}
				else
				{
					repeatIntv *= 2;
				}
				int sz;
				java.util.Enumeration e;
				// Snapshots the size and key enumeration under the ticks lock; the ticks are
				// sorted before tracing and counting.
				lock (ticks)
				{
					sz = ticks.size();
					e = ticks.keys();
				}
				long[] scratch = new long[sz];
				int i = 0;
				while (e.hasMoreElements())
				{
					scratch[i++] = ((java.lang.Long) e.nextElement()).longValue();
				}

				System.Array.Sort(scratch);
				for (i = 0; i < scratch.Length; i++)
				{
					if (DSStreamInfo.debug.debugIt(16))
					{
						DSStreamInfo.debug.debug(-153415734321212L, "DTickNRTExpiryHandle.timerExpired", "nack D:" + scratch[i] + ", repeat=" + (round != 1) + ", repeatIntv=" + repeatIntv);
					}
				}
				com.ibm.disthub2.impl.admin.GDStats.DTicksNacked((int) round, scratch.Length);
				int dispose = 0;
				lock (this)
				{
					// A cancel that arrived during this round wins; the timer is then not
					// re-armed.
					if (state != CANCELED)
					{
						state = WAITING;
						System.Threading.Thread.MemoryBarrier();
					}
					else
					{
						dispose = 1;
					}
				}
				if (dispose == 0)
				{
					tHdl = enclosingInstance.tpool.setTimer(repeatIntv, this);
				}
			}
		}
		/// <summary>
		/// Nack timer for one Q chunk. The range must start with exactly one reference. onClean,
		/// invoked through the registered clean listener, ends the timer, and each expiry re-arms
		/// with a doubled interval while Q referrers remain.
		/// </summary>
		internal sealed class QTickNRTExpiryHandle : com.ibm.disthub2.impl.gd.ExpiryHandle, ReferenceCleanListener
		{
			internal QTickNRTExpiryHandle(DSStreamInfo enclosingInstance, ReferredNtkTickRange aro, int scope)
			{
				InitBlock(enclosingInstance);
				if (DSStreamInfo.debug.debugIt(1))
				{
					DSStreamInfo.debug.debug(-157801339138874L, "QTickNRTExpiryHandle [" + aro.startstamp + "," + aro.endstamp + "]");
				}
				if (aro.getReferenceCount() != 1)
				{
					com.ibm.disthub2.impl.util.Assert.failure("Reference Count is not 1 at begining of nacking");
				}
				ro = aro;
				ro.registerCleanListener(this);
				timerHdl = enclosingInstance.tpool.setTimer(scope, this);
			}
			
			private void InitBlock(DSStreamInfo enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				this.round = 0;
				this.nackBeginTime = - 1;
			}
			private DSStreamInfo enclosingInstance;
			internal ReferredNtkTickRange ro;
			private long round;
			private TimerHandle timerHdl;
			
			/*
			* State machine: the handle is WAITING while its timer runs, EXPIRED while
			* the timer callback runs, and CANCELED once its range has been cleaned.
			*/
			private const int WAITING = 0;
			private const int EXPIRED = 1;
			private const int CANCELED = 2;
			private volatile int state;
			internal long nackBeginTime;
			internal int repeatIntv;
			private System.Object scratch;
			
			public void  onClean()
			{
				if (DSStreamInfo.debug.debugIt(32))
				{
					DSStreamInfo.debug.debug(-165922073994779L, "QTickNRTExpiryHandle.onClean", "[" + ro.startstamp + "," + ro.endstamp + "]");
				}
				int dispose = 0;
				int cancelState;
				// Whatever the prior state, the handle ends CANCELED. A WAITING timer is canceled;
				// otherwise the elapsed nack time is reported. cancelState keeps the value seen
				// before the final store.
				lock (this)
				{
					if (state == WAITING)
					{
						dispose = 1;
						state = CANCELED;
						System.Threading.Thread.MemoryBarrier();
					}
					cancelState = state;
					state = CANCELED;
					System.Threading.Thread.MemoryBarrier();
				}
				if (dispose != 0)
				{
					timerHdl.cancelTimer();
				}
				else
				{
					enclosingInstance.reportNackSatisfaction(enclosingInstance.tpool.cheapCurrentTime() - nackBeginTime);
				}
				if (DSStreamInfo.debug.debugIt(64))
				{
					DSStreamInfo.debug.debug(-142394261359015L, "QTickNRTExpiryHandle.onClean", "[" + ro.startstamp + "," + ro.endstamp + "],state=" + cancelState);
				}
			}
			
			/// <summary>
			/// Moves WAITING to EXPIRED and computes the round's interval as in the D handle. It
			/// then gathers referrers whose type exceeds 5, which must be RTYPE_Q. If there are
			/// none, the timer is not re-armed and the state stays EXPIRED, so a later onClean
			/// reports the elapsed time.
			/// </summary>
			public void  timerExpired(TimerHandle handle)
			{
				if (DSStreamInfo.debug.debugIt(32))
				{
					DSStreamInfo.debug.debug(-165922073994779L, "QTickNRTExpiryHandle.timerExpired", "[" + ro.startstamp + "," + ro.endstamp + "]");
				}
				if (state == WAITING)
				{
					lock (this)
					{
						if (state == WAITING)
						{
							state = EXPIRED;
							System.Threading.Thread.MemoryBarrier();
						}
					}
				}
				if (state != EXPIRED)
				{
					com.ibm.disthub2.impl.util.Assert.condition(state == CANCELED);
					if (DSStreamInfo.debug.debugIt(64))
					{
						DSStreamInfo.debug.debug(-142394261359015L, "QTickNRTExpiryHandle.timerExpired", "Canceled:[" + ro.startstamp + "," + ro.endstamp + "]");
					}
					return ;
				}
				round++;
				if (round == 1)
				{
					nackBeginTime = enclosingInstance.tpool.cheapCurrentTime();
					repeatIntv = enclosingInstance.getNRTInterval();
				}
				else
				{
					repeatIntv *= 2;
				}
				if (ro.getReferenceCount() > 0)
				{
					com.ibm.disthub2.impl.util.FastVector redos = null;
					
					java.util.Enumeration referers = ro.getAllReferers();
					while (referers.hasMoreElements())
					{
						ReferrableNtkTickRange ss = (ReferrableNtkTickRange) referers.nextElement();
						if (ss.type > 5)
						{
							if (ss.type != ReferrableNtkStream.RTYPE_Q)
							{
								com.ibm.disthub2.impl.util.Assert.failure("Illegal curiosity: CpTYPE");
							}
							if (redos == null)
								redos = new com.ibm.disthub2.impl.util.FastVector();
							redos.addElement(ss);
						}
					}
					if (redos != null)
					{
						long low = - 1;
						for (int i = 0; i < redos.m_count; i++)
						{
							com.ibm.disthub2.impl.gd.NtkTickRange ktr = (com.ibm.disthub2.impl.gd.NtkTickRange) redos.m_data[i];
							long start = ktr.startstamp;
							if (low < 0)
							{
								low = start;
							}
							long high = ktr.endstamp;
						}
						com.ibm.disthub2.impl.admin.GDStats.QTicksNacked((int) round, redos.m_count);
						int dispose = 0;
						lock (this)
						{
							// A cancel during this round prevents re-arming.
							if (state != CANCELED)
							{
								state = WAITING;
								System.Threading.Thread.MemoryBarrier();
							}
							else
							{
								dispose = 1;
							}
						}
						if (dispose == 0)
						{
							timerHdl = enclosingInstance.tpool.setTimer(repeatIntv, this);
						}
					}
				}
				if (DSStreamInfo.debug.debugIt(64))
				{
					DSStreamInfo.debug.debug(-142394261359015L, "QTickNRTExpiryHandle.timerExpired", "[" + ro.startstamp + "," + ro.endstamp + "]");
				}
			}
		}
	}
}
