/*
 * Tracks, for one publishing end, which incoming streams feed which outgoing streams to next-hop
 * cellules, and passes acknowledgement, release and nack work between them. Output slot i in
 * ostream is paired with the input stream in osparent[i] that feeds it. initOstream fills both
 * arrays from a path table, and setEdgeOS adds the local output at celluleIndexSelf. When an
 * output's state advances, the updateNsched methods push the change to the paired input stream
 * under that stream's lock. Nacks go to the parent stream first, then to vouched streams, and are
 * flooded only if none of them handles the nack.
 */
using System;
namespace com.ibm.disthub2.impl.gd
{
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using Logger = com.ibm.disthub2.impl.client.Logger;
	using Ack = com.ibm.disthub2.impl.formats.bridge.Ack;
	using AckExpected = com.ibm.disthub2.impl.formats.bridge.AckExpected;
	using Jgram = com.ibm.disthub2.impl.formats.bridge.Jgram;
	using Nack = com.ibm.disthub2.impl.formats.bridge.Nack;
	using PreValue = com.ibm.disthub2.impl.formats.bridge.PreValue;
	using ReleaseExpected = com.ibm.disthub2.impl.formats.bridge.ReleaseExpected;
	using ReleaseReply = com.ibm.disthub2.impl.formats.bridge.ReleaseReply;
	using Silence = com.ibm.disthub2.impl.formats.bridge.Silence;
	using MPScratchPad = com.ibm.disthub2.impl.server.MPScratchPad;
	using NormalMessageDistributor = com.ibm.disthub2.impl.server.NormalMessageDistributor;
	using ServerLogConstants = com.ibm.disthub2.spi.ServerLogConstants;
	using MsgDistException = com.ibm.disthub2.impl.multi.server.MsgDistException;
	using MsgDistRouting = com.ibm.disthub2.impl.multi.server.MsgDistRouting;
	using SSConnMgr = com.ibm.disthub2.impl.multi.server.SSConnMgr;
	using SSConnection = com.ibm.disthub2.impl.multi.server.SSConnection;
	using TargetCellule = com.ibm.disthub2.impl.multi.server.TargetCellule;
	using FastHashtable = com.ibm.disthub2.impl.util.FastHashtable;
	using FastVector = com.ibm.disthub2.impl.util.FastVector;

	public partial class StreamGraph : ExpiryHandle, ServerLogConstants
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		internal static DebugObject debugObject;
		internal object areg; // GDControlHandler
		internal object streamreg;
		internal TimerThreadPool timerpool;
		internal object connMgr; // SSConnMgr
		internal object mdr; // MsgDistRouting
		internal bool active;
		internal long pubendId;
		internal java.lang.Long pl;
		internal int srcId;
		internal object pubend; // PubEnd
		internal int version;
		internal FastHashtable istreams;
		internal FastVector vouchedistreams; // incoming streams this outputsteam has vouched for
		internal InputStreamInfo localistream; // input stream from pubend
		internal InputStreamInfo[] osparent; // the corresponding parent stream
		internal OutputStreamInfo[] ostream; // the outgoing streams to the next hops
		internal object ostreamClient; // this cellule's outputstream
		/// <summary>
		/// -1 means no local slot has been chosen yet; setEdgeOS indexes with this value, so it has
		/// to be set before that call.
		/// </summary>
		internal short celluleIndexSelf = - 1;

		/// <summary>
		/// paths[0] holds path indices and paths[1] the matching cellule indices, read column by
		/// column. A slot that is already filled, or that belongs to the local cellule, is left
		/// alone, so the first parent given for a cellule keeps it. Example: paths = {{4},{2}}
		/// creates ostream[2] with path 4 and sets osparent[2] to parent.
		/// </summary>
		private void initOstream(InputStreamInfo parent, short[][] paths, FastVector iackv)
		{
			for (int ix = 0; ix < paths[0].Length; ix++)
			{
				int cix = paths[1][ix];
				short pathix = paths[0][ix];
				if (ostream[cix] == null && cix != celluleIndexSelf)
				{
					ostream[cix] = new InternalOutputStreamInfo(this,pathix,(short)cix,iackv);
					osparent[cix] = parent;
				}
			}
		}

		/// <summary>
		/// Each flagged output index adds its parent input stream to fv at most once, so a parent
		/// shared by several outputs is updated only once. fv is reused scratch space: any entries
		/// already in it are updated too, and it is cleared at the end.
		/// </summary>
		protected internal virtual void updateNschedIAck(bool[] barr, FastVector fv)
		{
			for (int ix = 0; ix < barr.Length; ix++)
			{
				if (barr[ix])
				{
					if (osparent[ix] != null)
					{
						addToNoDupList(osparent[ix], fv);
					}
				}
			}
			for (int iix = 0; iix < fv.m_count; iix++)
			{
				InputStreamInfo isinfo = (InputStreamInfo) fv.m_data[iix];
				lock (isinfo)
				{
					isinfo.updateiack(false);
				}
			}
			fv.reset();
		}

		/// <summary>
		/// Single-slot form, used for the local output slot; a slot with no parent does nothing.
		/// </summary>
		protected internal void updateNschedIAck(int idx)
		{
			InputStreamInfo isinfo = osparent[idx];
			if (isinfo != null)
			{
				lock (isinfo)
				{
					isinfo.updateiack(false);
				}
			}
		}

		protected internal void updateNschedIRelease(int idx)
		{
			InputStreamInfo isinfo = osparent[idx];
			if (isinfo != null)
			{
				lock (isinfo)
				{
					isinfo.updateIRelease(false);
				}
			}
		}

		/// <exception cref="MsgDistException"> </exception>
		public void sendNack(long l1, long l2, bool b1, bool b2, bool b3, short s1, short s2, MPScratchPad mpsp)
		{
			// A status of 1 means the nack is still unhandled, and each later stage runs only
			// while it stays 1.
			int fix = s2;
			int p1 = b1?1:0;
			int p2 = b2?1:0;
			int p3 = b3?1:0;
			int tix = s1;
			int status = 1;
			if (osparent[fix] != null)
			{
				status = osparent[fix].sendNack(l1, l2, p1 != 0, p2 != 0, p3 != 0, mpsp);
			}
			int idx = 0;
			if (status == 1)
			{
				// Only vouched streams marked as feeding output fix are asked, in list order,
				// stopping at the first one that returns something other than 1.
				while (status == 1 && idx < vouchedistreams.m_count)
				{
					InputStreamInfo isinfo = (InputStreamInfo) vouchedistreams.m_data[idx];
					if (isinfo.ostream[fix])
					{
						status = isinfo.sendNack(l1, l2, p1 != 0, p2 != 0, p3 != 0, mpsp);
					}
					idx++;
				}
			}
			if (status == 1)
			{
				// Reached only if neither the parent nor any vouched stream took the nack; the
				// first flag is not passed on to the flood.
				floodNack(l1, l2, p2 != 0, p3 != 0, unchecked((short) tix), unchecked((short) fix), mpsp);
			}
		}

		/// <summary>
		/// Matches by reference with a linear scan, which is enough for the few parents a call
		/// collects.
		/// </summary>
		private void addToNoDupList(object ob, FastVector fv)
		{
			for (int idx = 0; idx < fv.m_count; idx++)
			{
				if (fv.m_data[idx] == ob)
				{
					return;
				}
			}
			fv.addElement(ob);
		}

		/// <summary>
		/// Clearing active makes later timerExpired calls do nothing.
		/// </summary>
		protected internal virtual void startMyGCTimer()
		{
			active = false;
		}

		/// <summary>
		/// Of the arguments, only gdch is kept (in areg); the stream tables are left null, so they
		/// must be filled before setEdgeOS or the update methods run.
		/// </summary>
		public StreamGraph(long l, object pe, object gdch, object sscm, FastVector fv)
		{
			active = true;
			pubend = null;
			istreams = null;
			vouchedistreams = null;
			localistream = null;
			osparent = null;
			ostream = null;
			ostreamClient = null;
			celluleIndexSelf = -1;
			areg = gdch;
		}

		/// <summary>
		/// The local output goes into slot celluleIndexSelf, which must already be an index within
		/// ostream and osparent; its parent is set only when a local input stream exists.
		/// </summary>
		public virtual void setEdgeOS(object eosi)
		{
			this.ostreamClient = eosi;
			this.ostream[this.celluleIndexSelf] = (OutputStreamInfo) eosi;
			if (this.localistream != null)
			{
				this.osparent[this.celluleIndexSelf] = this.localistream;
			}
		}

		public long getPubendId()
		{
			return pubendId;
		}

		public void processPreValueMsg(Jgram j, MPScratchPad mpsp)
		{
			processPreValueMsg(j, mpsp, null);
		}

		public void processAckExpectedMsg(Jgram j, MPScratchPad mpsp)
		{
			processAckExpectedMsg(j, mpsp, null);
		}

		public void processReleaseExpectedMsg(Jgram j, MPScratchPad mpsp)
		{
			processReleaseExpectedMsg(j, mpsp, null);
		}

		public void processSilenceMsg(Jgram j, MPScratchPad mpsp)
		{
			processSilenceMsg(j, mpsp, null);
		}

		/// <summary>
		/// Forwards an acknowledgement advance on the local output to the input stream that feeds
		/// it.
		/// </summary>
		public void edgeOackUpdated()
		{
			updateNschedIAck(celluleIndexSelf);
		}

		public void edgeOackBusted(Exception t)
		{
			Logger.fatalError(t);
		}

		public virtual void timerExpired(TimerHandle th)
		{
			if (active)
			{
				this.startMyGCTimer();
			}
		}

		public virtual void sendSilenceMsg(KnIncrement ki, short s1, short s2, bool b, MsgDistRouting mdr)
		{
			int fix = s2;
			int force = b?1:0;
			Silence se = Silence.create();
			se.setStartstamp(ki.startstamp);
			se.setEndstamp(ki.endstamp);
			// Both prefixes come from the output stream at index s2, so that slot must be filled.
			se.setFprefix(ostream[fix].oack);
			se.setLprefix(ostream[fix].getLprefix());
			se.setForce(force != 0);
			Jgram j = (Jgram)se.getJgram();
		}

		/// <summary>
		/// Every filled output slot is released. On the input side, the local stream is released if
		/// present; otherwise each stream in istreams is released.
		/// </summary>
		public virtual void releaseMemory()
		{
			for (int i = 0; i < ostream.Length; i++)
			{
				if (ostream[i] != null)
				{
					ostream[i].releaseMemory();
				}
			}
			if (localistream != null)
			{
				localistream.releaseMemory();
			}
			else
			{
				java.util.Enumeration e;
				lock (this)
				{
					// The enumeration is obtained under the object lock, but it is walked after
					// the lock is released.
					e = istreams.elements();
				}
				while (e.hasMoreElements())
				{
					InputStreamInfo isinfo = (InputStreamInfo) e.nextElement();
					isinfo.releaseMemory();
				}
			}
		}

		[IKVM.Attributes.HideFromJava]
		protected internal static DebugObject debug
		{
			get
			{
				return debugObject;
			}
		}

		static StreamGraph()
		{
			debugObject = new DebugObject("StreamGraph");
		}
	}

}
