/*
 * Turns requests for a span of ticks into Nack objects and keeps the per-target bookkeeping behind
 * them. sendNack walks the icurious stream from l1 towards l2 and keeps ranges of type 5, or type
 * 6 when isCs is set. It clips each kept range to [l1, l2], and makeNacks splits it into chunks of
 * nackChunkSize ticks. A curious-D request instead records the single tick l1 in dtable and in a
 * CuriousDForgetting bucket, which a later timer sweep forgets. AckExpiryHandle and
 * ReleaseExpiryHandle send the owner's current iack or irelease prefix when their timer fires, but
 * only while that timer is still the owner's current one.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.formats.bridge;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using Object = java.lang.Object;

namespace com.ibm.disthub2.impl.gd;

[Implements(new string[] { "com.ibm.disthub2.spi.ServerLogConstants" })]
public class InternalInputStreamInfo : InputStreamInfo, 
	ServerLogConstants, 
	ClientLogConstants, 
	LogConstants, 
	BuildConstants
{
	// Timer callback tied to one owner; when the timer fires it reads the owner's ackhandle, iack,
	// targetClu and parentConn, so it sends their values at that moment.
	[Implements(new string[] { "com.ibm.disthub2.impl.gd.ExpiryHandle" })]
	internal sealed class AckExpiryHandle : Object, ExpiryHandle
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InternalInputStreamInfo owner;

		[LineNumberTable(155)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AckExpiryHandle(InternalInputStreamInfo info)
		{
			owner = info;
		}

		[LineNumberTable(new byte[]
		{
			107, 209, 110, 191, 86, 104, 108, 175, 159, 22
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void timerExpired(TimerHandle handle)
		{
			// A handle that is no longer the owner's current ackhandle is ignored, so an expiry
			// left from an earlier scheduling sends nothing.
			if (handle != owner.ackhandle)
			{
				return;
			}
			if (InputStreamInfo.debug.debugIt(16))
			{
				InputStreamInfo.debug.debug(-153415734321212L, new StringBuilder().append("PubendId=").append(owner.container.pubendId)
					.append("timer expired for iack(")
					.append(owner.container.pubendId)
					.append(") propagation : ackPrefix=")
					.append(owner.iack)
					.ToString());
			}
			// Clearing ackhandle marks that no ack timer is pending; the lock taken is this
			// handle's own, not the owner's.
			lock (this)
			{
				owner.ackhandle = null;
			}
			// The prefix is read when the timer fires, so an iack that advanced while the timer
			// was pending is sent at its latest value.
			StreamGraph container = owner.container;
			object targetClu = owner.targetClu;
			long prefix = owner.iack;
			object parentConn = owner.parentConn;
			container.sendAckMsg(targetClu, prefix, parentConn);
		}
	}

	// Same pattern as AckExpiryHandle, but guarded by releasehandle and sending irelease through
	// sendReleaseReplyMsg.
	[Implements(new string[] { "com.ibm.disthub2.impl.gd.ExpiryHandle" })]
	internal sealed class ReleaseExpiryHandle : Object, ExpiryHandle
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InternalInputStreamInfo owner;

		[LineNumberTable(200)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ReleaseExpiryHandle(InternalInputStreamInfo info)
		{
			owner = info;
		}

		[LineNumberTable(new byte[]
		{
			160, 88, 209, 110, 191, 86, 104, 108, 207, 159,
			22
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void timerExpired(TimerHandle handle)
		{
			if (handle != owner.releasehandle)
			{
				return;
			}
			if (InputStreamInfo.debug.debugIt(16))
			{
				InputStreamInfo.debug.debug(-153415734321212L, new StringBuilder().append("PubendId=").append(owner.container.pubendId)
					.append("timer expired for irelease(")
					.append(owner.container.pubendId)
					.append(") propagation : releasePrefix=")
					.append(owner.irelease)
					.ToString());
			}
			lock (this)
			{
				owner.releasehandle = null;
			}
			StreamGraph container = owner.container;
			object targetClu = owner.targetClu;
			long prefix = owner.irelease;
			object parentConn = owner.parentConn;
			container.sendReleaseReplyMsg(targetClu, prefix, parentConn);
		}
	}

	[Implements(new string[] { "com.ibm.disthub2.impl.gd.ExpiryHandle" })]
	internal sealed class CFTExpiryHandle : Object, ExpiryHandle
	{
		internal NtkTickRange tickRange;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InternalInputStreamInfo owner;

		[LineNumberTable(new byte[]
		{
			160, 254, 111, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CFTExpiryHandle(InternalInputStreamInfo info, NtkTickRange range)
		{
			owner = info;
			tickRange = range;
			_ = info.container.timerpool;
			throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
		}

		[LineNumberTable(new byte[]
		{
			161, 4, 141, 111, 158, 111, 156, 111
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void timerExpired(TimerHandle handle)
		{
			// Holds the owner's monitor, the one that sendNack and the synchronized releaseMemory
			// use, so icurious is not trimmed while they run; type 6 ranges go to removeCp, type 7
			// to removeCs, other types are left, and the removed pieces land in a throwaway
			// vector.
			lock (owner)
			{
				if ((sbyte)tickRange.type == 6)
				{
					owner.icurious.removeCp(tickRange, new FastVector());
				}
				else if ((sbyte)tickRange.type == 7)
				{
					owner.icurious.removeCs(tickRange, new FastVector());
				}
			}
		}
	}

	// An NtkDTick that can also sit in a circular doubly linked list; a new node points to itself
	// in both directions, forming a one-element ring until it is inserted into a bucket.
	[Implements(new string[] { "com.ibm.disthub2.impl.gd.DoublyLinkedListElement" })]
	internal sealed class NtkDTickLL : NtkDTick, DoublyLinkedListElement
	{
		internal DoublyLinkedListElement next;

		internal DoublyLinkedListElement prev;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InternalInputStreamInfo owner;

		[LineNumberTable(new byte[]
		{
			161, 19, 207, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NtkDTickLL(InternalInputStreamInfo info)
		{
			owner = info;
			next = this;
			prev = this;
		}

		[LineNumberTable(new byte[]
		{
			161, 21, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void removed()
		{
			DoublyLinkedList.remove(this);
		}

		public DoublyLinkedListElement getPrev()
		{
			return prev;
		}

		public DoublyLinkedListElement getNext()
		{
			return next;
		}

		public void setPrev(DoublyLinkedListElement pr)
		{
			prev = pr;
		}

		public void setNext(DoublyLinkedListElement nxt)
		{
			next = nxt;
		}
	}

	// Ages curious-D ticks out using two circular lists as buckets. cursor names the bucket swept
	// at the next expiry, and new ticks go to bucket (cursor + offset) % 2. With cursor 0 and
	// offset 1, a tick added now lands in bucket 1. It survives the expiry that sweeps bucket 0
	// and is forgotten at the following one.
	[Implements(new string[] { "com.ibm.disthub2.impl.gd.ExpiryHandle" })]
	internal sealed class CuriousDForgetting : Object, ExpiryHandle
	{
		internal DoublyLinkedListElement[] lists;

		internal const int numOfLists = 2;

		internal int cursor;

		internal int offset;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private InternalInputStreamInfo owner;

		[LineNumberTable(new byte[]
		{
			161, 50, 111, 108, 108, 45, 134, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CuriousDForgetting(InternalInputStreamInfo info)
		{
			owner = info;
			lists = new DoublyLinkedListElement[2];
			int index = 0;
			while (true)
			{
				if (index >= lists.Length)
				{
					break;
				}
				// Each entry is a sentinel head; the sweep loop treats a list as ended when it
				// comes back to that head.
				lists[index] = DoublyLinkedList.createEmptyList();
				index++;
			}
			cursor = 0;
			offset = 1;
			_ = info.container.timerpool;
			throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
		}

		[LineNumberTable(new byte[]
		{
			161, 60, 121, 112
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void addDTick(NtkDTickLL tick)
		{
			// With two lists and offset 1 this is always the bucket that is not swept next: cursor
			// 0 gives 1, and cursor 1 gives (1 + 1) % 2 = 0.
			int position = cursor + offset;
			int listIndex = position % numOfLists;
			DoublyLinkedList.insertAfter(lists[listIndex], tick);
		}

		[LineNumberTable(new byte[]
		{
			161, 82, 140, 117, 245, 61, 230, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void clear()
		{
			int index = 0;
			while (true)
			{
				if (index >= lists.Length)
				{
					break;
				}
				// Pointing each sentinel at itself empties the ring without visiting its nodes, so
				// forgetCuriousD is not called for them; releaseMemory clears dtable right after
				// this.
				lists[index].setNext(lists[index]);
				lists[index].setPrev(lists[index]);
				index++;
			}
		}

		[LineNumberTable(new byte[]
		{
			161, 65, 109, 115, 112, 103, 113, 169, 127, 0,
			159, 0, 121, 111
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void timerExpired(TimerHandle handle)
		{
			lock (owner)
			{
				// Visits every tick in the current bucket, from the sentinel's next back round to
				// the sentinel, and has dtable forget each one.
				DoublyLinkedListElement element = lists[cursor].getNext();
				while (element != lists[cursor])
				{
					NtkDTickLL tick = (NtkDTickLL)element;
					owner.dtable.forgetCuriousD(tick);
					element = element.getNext();
				}
				// Empties the swept bucket, then advances cursor so that 0 becomes 1 and 1 wraps
				// back to 0.
				lists[cursor].setNext(lists[cursor]);
				lists[cursor].setPrev(lists[cursor]);
				int position = cursor + 1;
				cursor = position % numOfLists;
			}
			_ = owner.container.timerpool;
			throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
		}
	}

	private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";

	// Accepted only after a runtime check against TargetCellule, and passed unchanged to
	// sendAckMsg and sendReleaseReplyMsg.
	internal object targetClu;

	// Tick ranges tagged by a numeric type (5, 6 and 7 appear here); sendNack scans them,
	// CFTExpiryHandle and the remove overrides trim them, and releaseMemory replaces the stream
	// with a new one initialised with 100.
	internal NtkStream icurious;

	// Single ticks recorded by curious-D requests, keyed by Long; entries leave through
	// removeCuriousD or the CuriousDForgetting sweep.
	internal NtkDTickTable dtable;

	internal CuriousDForgetting forgetHandle;

	// Checked by sendNack through container.isConnectionUp and sent with every ack and release
	// reply; set by the constructor, setParentConn and makeVouched.
	internal object parentConn;

	internal int typeOfError;

	// Starts from the constructor argument; makeVouched sets it true and replaces parentConn in
	// the same call.
	internal bool vouched;

	// Largest number of ticks one Nack from makeNacks covers; a longer clipped range is split into
	// several Nacks.
	internal long nackChunkSize;

	// The pending ack timer; AckExpiryHandle acts only when its handle equals this and then clears
	// it.
	internal TimerHandle ackhandle;

	internal ExpiryHandle ackExpiry;

	internal TimerHandle releasehandle;

	internal ExpiryHandle releaseExpiry;

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public static void gp()
	{
	}

	[LineNumberTable(new byte[]
	{
		159, 122, 159, 24, 240, 47, 135, 199, 103, 103,
		103, 231, 74, 103, 107, 109, 103, 135
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public InternalInputStreamInfo(object tc, StreamGraph sg, object ssc, bool b, bool[] barr, object mdr)
		: base("InternalInputStreamInfo", sg, barr)
	{
		ByteCodeHelper.DynamicCast(tc, typeof(InternalInputStreamInfo).TypeHandle, "com.ibm.disthub2.impl.multi.server.TargetCellule");
		ByteCodeHelper.DynamicCast(ssc, typeof(InternalInputStreamInfo).TypeHandle, "com.ibm.disthub2.impl.multi.server.SSConnection");
		ByteCodeHelper.DynamicCast(mdr, typeof(InternalInputStreamInfo).TypeHandle, "com.ibm.disthub2.impl.multi.server.MsgDistRouting");
		int vouchedFlag = (b ? 1 : 0);
		parentConn = null;
		vouched = false;
		ackhandle = null;
		ackExpiry = null;
		releasehandle = null;
		releaseExpiry = null;
		targetClu = tc;
		icurious = new NtkStream();
		icurious.init(100);
		parentConn = ssc;
		vouched = vouchedFlag != 0;
		throw new NoClassDefFoundError("com.ibm.disthub2.impl.multi.server.TargetCellule");
	}

	[LineNumberTable(115)]
	public string getKey()
	{
		throw new NoClassDefFoundError("com.ibm.disthub2.impl.multi.server.TargetCellule");
	}

	public virtual bool getVouched()
	{
		return vouched;
	}

	public virtual void makeVouched(object ssc)
	{
		ByteCodeHelper.DynamicCast(ssc, typeof(InternalInputStreamInfo).TypeHandle, "com.ibm.disthub2.impl.multi.server.SSConnection");
		vouched = true;
		parentConn = ssc;
	}

	private static long max(long a, long b)
	{
		return a <= b ? b : a;
	}

	private static long min(long a, long b)
	{
		return a >= b ? b : a;
	}

	// Splits the inclusive range [start, end] into consecutive Nacks of at most nackChunkSize
	// ticks, each with the same force and isCs flags and curiousD false. With nackChunkSize 10,
	// start 5 and end 27, it yields 5–14, 15–24 and 25–27. Because the loop is a do/while, every
	// call adds at least one Nack.
	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[]
	{
		159, 57, 101, 108, 168, 103, 104, 104, 104, 104,
		104, 137, 102, 100
	})]
	private void makeNacks(long start, long end, bool force, bool isCs, FastVector nacks)
	{
		int forceFlag = (force ? 1 : 0);
		int isCsFlag = (isCs ? 1 : 0);
		do
		{
			long chunkEnd = start + nackChunkSize - 1;
			long last = min(end, chunkEnd);
			Nack nack = Nack.create();
			nack.setStartstamp(start);
			nack.setEndstamp(last);
			nack.setForce(forceFlag != 0);
			nack.setIsCs(isCsFlag != 0);
			nack.setCuriousD(false);
			nacks.addElement(nack);
			start = last + 1;
		}
		while (start <= end);
	}

	public override void setParentConn(object ssc)
	{
		ByteCodeHelper.DynamicCast(ssc, typeof(InternalInputStreamInfo).TypeHandle, "com.ibm.disthub2.impl.multi.server.SSConnection");
		parentConn = ssc;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[]
	{
		69, 110
	})]
	public override void removeCs(KnIncrement ki, FastVector fv)
	{
		icurious.removeCs(ki, fv);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[]
	{
		73, 110, 110
	})]
	public override void removeCuriousPrefix(long l1, long l2, FastVector fv)
	{
		// l1 trims the prefix of the Cp ranges and l2 the prefix of the Cs ranges, and both sets
		// of removed pieces go into the same vector.
		icurious.removeCpPrefix(l1, fv);
		icurious.removeCsPrefix(l2, fv);
	}

	[LineNumberTable(new byte[]
	{
		78, 115
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void removeCuriousD(long l)
	{
		// The tick is wrapped in a Long because dtable is keyed by Long objects, matching the key
		// sendNack builds for lookupCuriousD.
		dtable.removeCuriousD(new Long(l));
	}

	[LineNumberTable(132)]
	protected internal override void scheduleiack()
	{
		throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
	}

	[LineNumberTable(177)]
	protected internal override void scheduleReleaseReply()
	{
		throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
	}

	// Builds Nacks for a request into a local vector while holding this object's monitor; b1 is
	// force, b2 is isCs and b3 selects curious-D handling.
	[LineNumberTable(new byte[]
	{
		159, 84, 186, 103, 98, 132, 137, 147, 247, 71,
		230, 69, 108, 99, 237, 69, 153, 99, 111, 111,
		106, 141, 100, 109, 147, 135, 99, 106, 181, 106,
		245, 73, 104, 111, 100, 102, 104, 105, 109, 173,
		144
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal override int sendNack(long l1, long l2, bool b1, bool b2, bool b3, object mpsp)
	{
		ByteCodeHelper.DynamicCast(mpsp, typeof(InternalInputStreamInfo).TypeHandle, "com.ibm.disthub2.impl.server.MPScratchPad");
		int curiousD = (b3 ? 1 : 0);
		int isCs = (b2 ? 1 : 0);
		int force = (b1 ? 1 : 0);
		FastVector nacks = new FastVector(5);
		long gapLength = 0L;
		lock (this)
		{
			if (!container.isConnectionUp(parentConn))
			{
				throw new NoClassDefFoundError("com.ibm.disthub2.impl.multi.server.TargetCellule");
			}
			if (curiousD == 0)
			{
				// Positions the stream at l1 so that getNext returns ranges from there onward.
				icurious.setCursor(l1);
				int found = 0;
				NtkTickRange range = icurious.getNext();
				NtkTickRange previous;
				do
				{
					// Type 5 ranges are nacked whatever isCs is, and type 6 ranges only when isCs
					// is set. Each match is clipped to [l1, l2]: a range 3–20 with l1 8 and l2 15
					// becomes 8–15. That adds 7 to gapLength, since to − from is one less than the
					// inclusive tick count.
					if ((sbyte)range.type == 5 || (sbyte)range.type == 6 && isCs != 0)
					{
						found = 1;
						long from = max(range.startstamp, l1);
						long to = min(range.endstamp, l2);
						gapLength += to - from;
						makeNacks(from, to, force != 0, isCs != 0, nacks);
					}
					previous = range;
					range = icurious.getNext();
				}
				while (range.startstamp <= l2 && previous != range);
				if (found != 0)
				{
					if (isCs != 0)
					{
						range = new NtkTickRange(7, l1, l2);
						throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPad");
					}
					else
					{
						range = new NtkTickRange(6, l1, l2);
						throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPad");
					}
				}
			}
			else
			{
				// A curious-D request records only the single tick l1; l2 and the range walk are
				// not used.
				Long tickKey = new Long(l1);
				int known = (dtable.lookupCuriousD(tickKey) ? 1 : 0);
				// A tick already in dtable is not recorded again, so a duplicate request creates
				// no second list node or bucket entry.
				if (known == 0)
				{
					NtkDTickLL tick = new NtkDTickLL(this);
					tick.t = tickKey;
					// The tick goes into the bucket that is not swept next, so it is forgotten at
					// the second sweep after it is added.
					forgetHandle.addDTick(tick);
					dtable.accumCuriousD(tick);
				}
			}
		}
		throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.StatsDaemon");
	}

	[LineNumberTable(359)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal override string printName()
	{
		throw new NoClassDefFoundError("com.ibm.disthub2.impl.multi.server.TargetCellule");
	}

	// Marked synchronized, so it takes the same monitor as sendNack and the timer callbacks that
	// lock the owner; the old icurious stream is replaced rather than emptied.
	[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
	[LineNumberTable(new byte[]
	{
		161, 95, 107, 205, 107, 109
	})]
	public override void releaseMemory()
	{
		icurious = new NtkStream();
		icurious.init(100);
		forgetHandle.clear();
		dtable.clear();
	}

	[LineNumberTable(new byte[]
	{
		27, 111
	})]
	static InternalInputStreamInfo()
	{
		// This writes the same static logger as EdgeInputStreamInfo's static constructor, so both
		// classes end up with whichever value was assigned last.
		InputStreamInfo.debug = new DebugObject("InternalInputStreamInfo");
	}
}
