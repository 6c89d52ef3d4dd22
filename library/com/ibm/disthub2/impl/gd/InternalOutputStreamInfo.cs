/*
 * Keeps the sending side's state for one internal output stream: the knowledge stream oknstream,
 * the acknowledged prefix oack and the released prefix orelease, and answers nacks from that
 * knowledge. Methods that touch this state lock the object and bracket the lock with
 * perfMonitorPreSync and perfMonitorInSync. Those two calls build a histogram of how many tracked
 * threads were waiting or inside when a thread got the lock. Prefix updates only move forward and
 * report whether they did, and releaseMemory rebuilds the stream starting from oack.
 */
namespace com.ibm.disthub2.impl.gd
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using com.ibm.disthub2.spi;
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using MPScratchPad = com.ibm.disthub2.impl.server.MPScratchPad;
	using MsgDistRouting = com.ibm.disthub2.impl.multi.server.MsgDistRouting;
	using FastVector = com.ibm.disthub2.impl.util.FastVector;
	using TrackableThread = com.ibm.disthub2.impl.util.TrackableThread;
	using Jgram = com.ibm.disthub2.impl.formats.bridge.Jgram;
	using Nack = com.ibm.disthub2.impl.formats.bridge.Nack;
	using Silence = com.ibm.disthub2.impl.formats.bridge.Silence;
	using java.lang;

	public partial class InternalOutputStreamInfo : OutputStreamInfo, ServerLogConstants
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

		internal static DebugObject debugObj = new DebugObject("InternalOutputStreamInfo");

		/// <summary>
		/// Holds one slot per tracking id, set to 1 while that thread waits for or holds the lock.
		/// stats[n] counts lock entries that found n slots set, so stats needs more entries than
		/// flags.
		/// </summary>
		internal int[] flags;
		public int[] stats;

		/// <summary>
		/// Return thread's tracking id
		/// </summary>
		internal virtual int perfMonitorPreSync()
		{
			int tid = -1;
			Thread t = Thread.currentThread();
			if (t is TrackableThread)
				tid = ((TrackableThread) t).getTrackingId();
			// Threads that are not a TrackableThread, or that have a negative id, get -1 and are
			// not recorded.
			if (tid >= 0)
				flags[tid] = 1;
			return tid;
		}

		internal virtual void perfMonitorInSync(int tid)
		{
			// The count includes the caller's own flag: if threads 2 and 5 are flagged when thread
			// 2 enters, count is 2 and stats[2] grows by one; the caller's flag is then cleared.
			int count = 0;
			for (int i = 0; i < flags.Length; i++)
				count += flags[i];
			stats[count] += 1;
			if (tid >= 0)
				flags[tid] = 0;
		}

		protected internal static DebugObject debug
		{
			[HideFromJava]
			get
			{
				return debugObj;
			}
		}

		private void processAlreadyDiscovered(KnIncrement ki, bool force, object mpsp)
		{
			MsgDistRouting msp = (MsgDistRouting) mpsp;
			int iforce = force?1:0;
			// An unchanged increment sends nothing; a changed increment with no value is a
			// silence, sent only if it has a start stamp.
			if (ki.changed)
			{
				if (ki.value == null)
				{
					// it is a silence
					if (ki.startstamp != -1)
						container.sendSilenceMsg(ki,fromCellule,toCellule,iforce != 0,msp);
				}
				else
				{
					// changed and not silence -> a value - only single value per increment now
					Jgram val = (Jgram) ki.value;
					KnIncrement pvincr = new KnIncrement();
					// The prevalue range starts at the increment's start, or at the value stamp
					// when there is none, and ends at the later of endstamp and valuestamp: start
					// -1, value 40 and end 35 give [40, 40].
					pvincr.startstamp = ki.startstamp != - 1 ? ki.startstamp : ki.valuestamp;
					pvincr.endstamp = max(ki.endstamp,ki.valuestamp);
					pvincr.valuestamp = ki.valuestamp;
					// The third argument is the negation of force and the fourth is force itself.
					container.sendPreValueMsg(pvincr,fromCellule,toCellule,!force,iforce != 0,mpsp);
					throw new NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
				}
			}
			// Resetting changed, startstamp and value readies the increment for reuse.
			ki.changed = false;
			ki.startstamp = -1;
			ki.value = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long getLprefix()
		{
			return oknstream.getLprefix();
		}

		public override bool accumV(object j, object mpsp)
		{
			Jgram nj = (Jgram) j;
			MPScratchPad msp = (MPScratchPad) mpsp;
			throw new NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}

		public override bool accumS(object j, object mpsp)
		{
			Jgram nj = (Jgram) j;
			MPScratchPad msp = (MPScratchPad) mpsp;
			throw new NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
		}

		public override bool accumPreValue(object j, KnIncrement ki, object mpsp)
		{
			Jgram nj = (Jgram) j;
			MPScratchPad msp = (MPScratchPad) mpsp;
			int tid = perfMonitorPreSync();
			lock (this)
			{
				this.perfMonitorInSync(tid);
				throw new NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool accumSilence(Silence s, KnIncrement ki, object mpsp)
		{
			MPScratchPad msp = (MPScratchPad) mpsp;
			int iforce = s.getForce()?1:0;
			// An unforced silence sets iresendFirst.
			bool iresendFirst = iforce == 0;
			ki.changed = false;
			// Debug level 16 traces the increment's stamps and the silence's final prefix.
			if (debugObj.debugIt(16))
				debugObj.debug(-153415734321212L, new StringBuffer().append("accumSilence :stamps= [").append(ki.startstamp).append(",").append(ki.endstamp).append("] , finalPrefix=").append(s.getFprefix()).ToString());
			int tid = perfMonitorPreSync();
			lock (this)
			{
				this.perfMonitorInSync(tid);
				// Both prefixes carried by the silence are folded into the knowledge stream under
				// the lock.
				oknstream.accumFprefix(s.getFprefix());
				oknstream.accumLprefix(s.getLprefix());
				throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPad");
			}
		}

		public override void processAckExpected(long l, object mpsp)
		{
			MPScratchPad msp = (MPScratchPad) mpsp;
			// Nothing happens when oack has already reached l.
			if (oack < l)
			{
				throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPad");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool accumAckPrefix(long l)
		{
			int tid = perfMonitorPreSync();
			lock (this)
			{
				this.perfMonitorInSync(tid);
				// The ack is first folded into the stream's final prefix, and oack then follows
				// that prefix rather than l. A smaller l can therefore still advance oack if the
				// stream was already ahead; the method returns true only when oack grows.
				oknstream.accumFprefix(l);
				if (oknstream.getFprefix() > oack)
				{
					oack = oknstream.getFprefix();
					return true;
				}
				return false;
			}
		}

		public override void processReleaseExpected(long l, object mpsp)
		{
			MPScratchPad msp = (MPScratchPad) mpsp;
			if (orelease < l)
			{
				throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPad");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool accumReleasePrefix(long l)
		{
			int tid = perfMonitorPreSync();
			lock (this)
			{
				this.perfMonitorInSync(tid);
				// orelease only grows; an equal or lower l leaves it unchanged and returns false.
				if (l > orelease)
				{
					orelease = l;
					return true;
				}
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void nackReceived(Nack n, bool force, object mpsp)
		{
			MPScratchPad msp = (MPScratchPad) mpsp;
			int iforce = force?1:0;
			long startstamp = n.getStartstamp();
			long endstamp = n.getEndstamp();
			int iIsCS = n.getIsCs()?1:0;
			int iCuriousD = n.getCuriousD()?1:0;
			int unkfound = 0;

			// If cs was set, startstamp and endstamp are based from the last knowledge prefix
			// received by the Nack originator.
			int tid = perfMonitorPreSync();
			lock (this)
			{
				long theprefix;
				this.perfMonitorInSync(tid);
				if (iIsCS != 0)
				{
					theprefix = oknstream.getLprefix();
				}
				else
				{
					theprefix = oknstream.getFprefix();
				}

				if (startstamp <= theprefix)
				{
					KnIncrement lki;
					lki = KnIncrement.createS(0);
					throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPad");
				}

				if (iCuriousD == 0)
				{
					// non-CuriousD processing
					oknstream.setCursor(startstamp);
					// The scan starts at startstamp and stops at the first range starting after
					// endstamp, or when getNext returns the same range twice, which marks the end
					// of the stream.
					KnTickRange item = oknstream.getNext(), lastitem = null;
					KnIncrement pvincr = new KnIncrement();

					// Stamps of -1 and a null value mark an empty prevalue increment.
					pvincr.startstamp = pvincr.endstamp = -1L;
					pvincr.valuestamp = -1L;
					pvincr.value = null;

					while (!(item.startstamp > endstamp || item == lastitem))
					{
						if (item.type == 0)
						{
							throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPad");
						}
						else if (item.type == 1)
						{
							pvincr.changed = true;
							// Type 1 ranges widen the increment; its start is taken only from the
							// first such range met before any value.
							if (pvincr.startstamp == - 1 && pvincr.value == null)
								pvincr.startstamp = item.startstamp;
							pvincr.endstamp = item.endstamp;
						}
						else if (item.type == 3)
						{
							// A type 3 range holds a value; it is marked used and its start
							// becomes the value stamp.
							oknstream.usedV(item);
							if (pvincr.value != null)
								throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPad");
							pvincr.changed = true;
							pvincr.valuestamp = item.startstamp;
							pvincr.value = item.value;
						}

						lastitem = item;
						item = oknstream.getNext();
					} // END of while loop

					throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPad");
				}

				object foundV;

				// CuriousD processing

				foundV = oknvticks.lookupV(startstamp);
				// With no cached value at startstamp, the tick is recorded in ontkdticks as a
				// curious tick and unkfound is set.
				if (foundV == null) // no info on this tick
				{
					unkfound = 1;
					NtkDTick r = new NtkDTick();
					r.t = new Long(startstamp);
					ontkdticks.accumCuriousD(r);
				}
				else // tick has a cached Jgram
				{
					throw new NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
				}
			}

			// The nack for that single tick is sent after the lock is released, so
			// container.sendNack runs without holding this object's lock.
			if ((iCuriousD != 0) && (unkfound != 0))
				container.sendNack(startstamp,startstamp,iforce != 0,iIsCS != 0,iCuriousD != 0,fromCellule,toCellule,msp);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void releaseMemory()
		{
			int tid = perfMonitorPreSync();
			lock (this)
			{
				this.perfMonitorInSync(tid);
				FastVector v = new FastVector();
				// Fresh streams, each initialized with 100, replace the old ones, and oknstream's
				// final prefix is seeded with oack so acknowledged progress is kept.
				ocurious = new NtkStream();
				ocurious.init(100);
				oknstream = new KnStream();
				oknstream.init(100,v);
				oknstream.accumFprefix(oack);
				// We can release more memory since after we send a release 
				// the subscriber won't ask us for old values (except in the 
				// default case.)
				oknvticks.clear();
				ontkdticks.clear();
			}
		}
	}
}
