/*
 * Works out, for one durable subscriber on one pubend, which ticks between a start time and the
 * pubend's current time carry logged D elements and which are S ticks. blockRead starts at the
 * subscriber's latest log index and reads elements through the pubend's StreamReadCache. It walks
 * the subscriber's backward chain with getPrev and pushes tick ranges into the caller's
 * KnTickBuffer. The pubend info supplies the cache and the current time, and the subscription info
 * supplies the starting index.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.gd;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using java.io;
using java.lang;

namespace com.ibm.disthub2.impl.durable.pfs
{
	public class AFilteredReadStream : object, FilteredReadStream, ServerLogConstants, ClientLogConstants, LogConstants, BuildConstants
	{
		/// <summary>
		/// Copied from the pubend info; in this class it appears only in debug output.
		/// </summary>
		internal long p;

		internal Long pl;

		internal APersistentFilteringService.PubendInfo pinfo;

		internal APersistentFilteringService pfs;

		internal StreamReadCache log;

		/// <summary>
		/// Subscriber id that getPrev looks for in each element's subId array to pick this stream's
		/// link in the chain.
		/// </summary>
		internal long s;

		/// <summary>
		/// Its stamp is the log key of this subscriber's newest element on this pubend, where the
		/// backward walk begins; a stamp of zero or less means only S ticks are reported.
		/// </summary>
		internal StampPair lastIndex;

		internal APersistentFilteringService.SubInfo sinfo;

		internal static DebugObject debugObject;

		public AFilteredReadStream(long l, APersistentFilteringService.PubendInfo apfspi, APersistentFilteringService.SubInfo apfssi, APersistentFilteringService apfs)
		{
			this.p = apfspi.p;
			this.pl = apfspi.pl;
			this.pinfo = apfspi;
			this.pfs = apfs;
			this.log = apfspi.readCache;
			this.s = l;
			this.sinfo = apfssi;
			// The index for this pubend is taken once, when the stream is built, so later changes
			// to the subscription's index are not seen here.
			this.lastIndex = apfssi.lastIndex.getStampPair(this.pl);
		}

		/// <summary>
		/// Finds s in subId and uses the prevIndex at the same position as the log key of the
		/// previous element. It returns null at the start of the chain (index &lt;= 0) or when the
		/// element found has t &lt;= 0. A failed read is accepted only if the index lies before the
		/// log's first index, meaning it was chopped; otherwise an IOException is raised.
		/// </summary>
		internal virtual LogDElement getPrev(LogDElement ld)
		{
			bool found = false;
			int index = 0;
			while (true)
			{
				if (index >= ld.subId.Length)
				{
					break;
				}
				if (ld.subId[index] == this.s)
				{
					found = true;
					break;
				}
				index++;
			}
			if (!found)
			{
				string text = "subId that should have been in a LogDElement is not there";
				throw new IOException(text);
			}
			long prevIx = ld.prevIndex[index];
			if (prevIx <= 0L)
			{
				return null;
			}
			try
			{
				LogDElement logDElement = this.log.get(prevIx);
				if (logDElement != null && logDElement.t > 0L)
				{
					return logDElement;
				}
				return null;
			}
			catch (IOException)
			{
			}
			long first = this.log.firstIndex();
			if (first <= prevIx)
			{
				string text = "D is not chopped but unavailable!";
				throw new IOException(text);
			}
			return null;
		}

		public virtual bool blockRead(long l, KnTickBuffer ktb)
		{
			// Cleared if any D tick push returns non-null; S range pushes never change it.
			bool flag = true;
			long stamp = this.pinfo.currentTime.stamp;
			long stamp2 = this.lastIndex.stamp;
			if (AFilteredReadStream.debugObject.debugIt(32))
			{
				AFilteredReadStream.debugObject.debug(-165922073994779L, "blockRead", new StringBuffer().append("startTime=").append(l).append(" currTime=").append(stamp).toString());
			}
			// Start time already at or past the current time: there is nothing to report.
			if (l >= stamp)
			{
				if (AFilteredReadStream.debugObject.debugIt(16))
				{
					AFilteredReadStream.debugObject.debug(-153415734321212L, new StringBuffer().append("Pubend=").append(this.p).append(" startTime >= currTime ").append(l).append(">=").append(stamp).toString());
				}
				return true;
			}
			if (stamp2 <= 0L)
			{
				if (AFilteredReadStream.debugObject.debugIt(16))
				{
					AFilteredReadStream.debugObject.debug(-153415734321212L, new StringBuffer().append("Pubend=").append(this.p).append(" lastix <= 0").toString());
				}
				KnTickRange tick = KnTickRange.newSTick(l + 1L, stamp);
				ktb.push(tick);
				return true;
			}
			LogDElement logDElement = this.log.get(stamp2);
			if (logDElement != null)
			{
				// Skips elements stamped after the current time, so the walk begins at the newest
				// element at or before it.
				do
				{
					if (logDElement.t <= stamp)
					{
						break;
					}
					if (AFilteredReadStream.debugObject.debugIt(16))
					{
						AFilteredReadStream.debugObject.debug(-153415734321212L, new StringBuffer().append("Pubend=").append(this.p).append(" delem.t=").append(logDElement.t).append(" > currTime").toString());
					}
					logDElement = this.getPrev(logDElement);
				}
				while (logDElement != null);
			}
			if (logDElement == null)
			{
				if (AFilteredReadStream.debugObject.debugIt(16))
				{
					AFilteredReadStream.debugObject.debug(-153415734321212L, new StringBuffer().append("Pubend=").append(this.p).append(" only S ticks (1)").toString());
				}
				KnTickRange tick = KnTickRange.newSTick(l + 1L, stamp);
				ktb.push(tick);
				return true;
			}
			// The newest usable element is not after the start time, so no D ticks fall inside the
			// range.
			if (logDElement.t <= l)
			{
				if (AFilteredReadStream.debugObject.debugIt(16))
				{
					AFilteredReadStream.debugObject.debug(-153415734321212L, new StringBuffer().append("Pubend=").append(this.p).append(" only S ticks (2)").toString());
				}
				KnTickRange tick = KnTickRange.newSTick(l + 1L, stamp);
				ktb.push(tick);
				return true;
			}
			// Example: start 10, current 50, chain t = 60, 40, 25, 8. 60 is skipped above, S range
			// [41,50] is pushed here, then D ticks 40 and 25 below; 8 is not above 10 and ends the
			// loop.
			if (logDElement.t < stamp)
			{
				KnTickRange knTickRange = KnTickRange.newSTick(logDElement.t + 1L, stamp);
				if (AFilteredReadStream.debugObject.debugIt(16))
				{
					AFilteredReadStream.debugObject.debug(-153415734321212L, new StringBuffer().append("Pubend=").append(this.p).append("pushing S range [").append(logDElement.t + 1L).append(",").append(stamp).append("]").toString());
				}
				ktb.push(knTickRange);
			}
			do
			{
				if (logDElement.t <= l)
				{
					break;
				}
				KnTickRange knTickRange = KnTickRange.newDTick(logDElement.t);
				if (AFilteredReadStream.debugObject.debugIt(16))
				{
					AFilteredReadStream.debugObject.debug(-153415734321212L, new StringBuffer().append("Pubend=").append(this.p).append(" pushed D tick=").append(logDElement.t).toString());
				}
				if (ktb.push(knTickRange) != null)
				{
					flag = false;
				}
				logDElement = this.getPrev(logDElement);
			}
			while (logDElement != null);
			return flag;
		}

		/// <summary>
		/// The stream holds only references, so there is nothing to release.
		/// </summary>
		public virtual void close()
		{
		}

		static AFilteredReadStream()
		{
			AFilteredReadStream.debugObject = new DebugObject("AFilteredReadStream");
		}

		protected internal static DebugObject debug
		{
			get
			{
				return AFilteredReadStream.debugObject;
			}
		}
	}
}
