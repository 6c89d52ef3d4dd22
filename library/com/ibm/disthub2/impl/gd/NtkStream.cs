/*
 * Keeps a RangeList that splits the ticks from 0 to the largest long into NtkTickRange pieces,
 * each N, Cp or Cs, starting as one N range after init. accumCp turns the N parts of a span into
 * Cp, and accumCs writes a Cs span through list.replace. Every remove method goes through
 * removeCInternal, which turns Cp ticks (and, for the Cs variants, Cs ticks) back into N and
 * merges them with neighbouring N ranges. The type values are ordered N < Cp < Cs, and both
 * removal and lookupC compare against that order. The list cursor is shared state: methods
 * reposition it, so getNext and getPrev continue from wherever the last call left it.
 */
#pragma warning disable 109, 1591, 612
#pragma warning disable 114
namespace com.ibm.disthub2.impl.gd
{
	using java.lang;
	
	
	[global::IKVM.Attributes.ImplementsAttribute("com.ibm.disthub2.spi.ServerLogConstants")]
	public class NtkStream : java.lang.Object, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
		private static new com.ibm.disthub2.impl.client.DebugObject debug;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName()]
		public static void gh() {}
		
		private RangeList list;
		
		private object startmark;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {4, 114, 102, 104, 103})]
		public virtual void init(int i)
		{
			NtkTickRange l = new NtkTickRange(5, 0L, 9223372036854775807L);
			ARangeList l0 = new ARangeList();
			l0.init(l, i);
			list = l0;
		}
		
		/// <summary>
		/// Clears both Cp and Cs ticks in ro's span back to N, because level 7 covers every type up
		/// to Cs. Returns whether any range was touched; the two debug calls only trace entry and
		/// exit.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {82, 110, 159, 14, 149, 110, 159, 14})]
		public virtual bool removeCs(RangeObject ro, com.ibm.disthub2.impl.util.FastVector fv)
		{
			if (debug.debugIt(32)) {
				debug.debug(-165922073994779L, new java.lang.StringBuffer().append("removeCs ").append(ro).toString());
			} 
			int i = removeCInternal(ro.startstamp, ro.endstamp, 7, fv) ? 1 : 0;
			if (debug.debugIt(64)) {
				debug.debug(-142394261359015L, new java.lang.StringBuffer().append("removeCs ").append(ro).toString());
			} 
			return i != 0;
		}
		
		/// <summary>
		/// Same as removeCs, but over [0, l].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {74, 108})]
		public virtual bool removeCsPrefix(long l, com.ibm.disthub2.impl.util.FastVector fv)
		{
			int i = removeCInternal(0L, l, 7, fv) ? 1 : 0;
			return i != 0;
		}
		
		/// <summary>
		/// Passes ntr to list.replace wrapped in fv. fv is emptied before and after, so anything
		/// the caller left in it is lost and it comes back empty.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {60, 102, 135, 108, 104})]
		protected internal void accumCsInternal(NtkTickRange ntr, com.ibm.disthub2.impl.util.FastVector fv)
		{
			fv.reset();
			fv.addElement(ntr);
			list.replace(fv);
			fv.reset();
		}
		
		/// <summary>
		/// Turns Cp ticks in [l1, l2] back into N; with b = 7 it also turns Cs ticks back. Each
		/// touched range goes to partlyRemoved or fullyRemoved. The freed ticks are written as N
		/// ranges that also absorb N ranges directly before and after them, while a range typed
		/// above b stays and splits the freed run. Returns true if at least one range was touched.
		/// Example: with N[0,9], Cp[10,19], N[20,max], removeCp(10,19) fully removes Cp[10,19] and
		/// writes N[0,max].
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 98, 163, 110, 255, 46, 72, 162, 98, 98, 99, 131, 99, 102, 111, 114, 139, 105, 162, 106, 206, 173, 178, 110, 102, 140, 108, 103, 137, 109, 135, 114, 146, 98, 135, 107, 102, 98, 174, 110, 98, 130, 106, 99, 163, 188, 99, 137, 138, 182, 168, 130, 100, 108, 114, 211, 140, 200, 109, 132, 107, 171, 163, 108, 103, 137, 109, 167, 110, 159, 72})]
		protected internal virtual bool removeCInternal(long l1, long l2, byte b, com.ibm.disthub2.impl.util.FastVector fv)
		{
			int i = (sbyte)b;
			if (debug.debugIt(32)) {
				debug.debug(-165922073994779L, new java.lang.StringBuffer().append("removeCInternal [").append(l1).append(",").append(l2).append("], type=").append(i).toString());
			} 
			// i0 records that anything was removed at all; i1 records that the open run holds a
			// removal; i2 records that a run of N or removed ticks is open, starting at l3.
			int i0 = 0;
			int i1 = 0;
			int i2 = 0;
			long l3 = l1;
			NtkTickRange ntr;
			// Looks at the tick before l1, so that an N range ending right before l1 becomes the
			// start of the run and is merged. If that range ends before l1, the cursor moves on to
			// the next range.
			if (l3 > 0L) {
				list.setCursor(l1 - 1L);
				ntr = (NtkTickRange)list.getCurr();
				if ((sbyte)ntr.type == 5) {
					l3 = ntr.startstamp;
					i2 = 1;
				} 
				if (l1 > ntr.endstamp) {
					list.getNext();
				} 
			} else {
				list.setCursor(0L);
			} 
			ntr = (NtkTickRange)list.getCurr();
			long l4;
			NtkTickRange ntr0;
			NtkTickRange ntr1;
			do {
				// A type above b is kept and ends the open run. If the run holds a removal, it is
				// written as N up to just before this range, and the cursor is set back to this
				// range's start because replace changed the list under it.
				if ((sbyte)ntr.type > i) {
					if (i2 != 0 && i1 != 0) {
						l4 = ntr.startstamp - 1L;
						ntr0 = new NtkTickRange(5, l3, l4);
						fv.reset();
						fv.addElement(ntr0);
						list.replace(fv);
						fv.reset();
						list.setCursor(ntr.startstamp);
						ntr = (NtkTickRange)list.getCurr();
					} 
					i2 = 0;
					i1 = 0;
				} else if ((sbyte)ntr.type == 5) {
					if (i2 == 0) {
						i2 = 1;
						l3 = ntr.startstamp;
					} 
				} else if ((sbyte)ntr.type <= i) {
					i0 = 1;
					i1 = 1;
					// Only the first range can start before l1, and it loses the ticks from l1 up
					// to the smaller of its end and l2. For example, Cp[10,19] cleared over
					// [12,15] loses 15 - 12 + 1 = 4 ticks.
					if (ntr.startstamp < l1) {
						if (i2 == 0) {
							l3 = l1;
						} 
						partlyRemoved(ntr, min(ntr.endstamp, l2) - l1 + 1L);
					} else {
						if (i2 == 0) {
							l3 = ntr.startstamp;
						} 
						// A range running past l2 loses l2 - start + 1 ticks; otherwise the whole
						// range is removed.
						if (ntr.endstamp > l2) {
							partlyRemoved(ntr, l2 - ntr.startstamp + 1L);
						} else {
							fullyRemoved(ntr);
						} 
					} 
					i2 = 1;
				} 
				// The loop stops once the next range starts after l2, or when getNext does not
				// move to a different range.
				ntr1 = ntr;
				list.getNext();
				ntr = (NtkTickRange)list.getCurr();
			}
			while (ntr.startstamp <= l2 && ntr != ntr1);
			// Closes the last run. If the range after the loop starts at l2 + 1, it is adjacent,
			// and if it is N the run extends to its end. If it starts later, the last processed
			// range is used instead, which ends the run at l2 unless that range is N.
			if (i2 != 0 && i1 != 0) {
				if (ntr == ntr1) {
				}  else if (ntr.startstamp > l2 + 1L) {
					ntr = ntr1;
				} 
				// Example: Cp[10,19] cleared over [12,15] gives l3 = 12. The next range,
				// N[20,...], starts past 16, so ntr falls back to Cp[10,19], l4 = 15 and replace
				// receives N[12,15].
				if ((sbyte)ntr.type == 5) {
					l4 = ntr.endstamp;
				} else {
					l4 = l2;
				} 
				ntr0 = new NtkTickRange(5, l3, l4);
				fv.reset();
				fv.addElement(ntr0);
				list.replace(fv);
				fv.reset();
			} 
			// printIt walks the whole list and moves the cursor, so this trace also changes cursor
			// state when level 64 is on.
			if (debug.debugIt(64)) {
				debug.debug(-142394261359015L, new java.lang.StringBuffer().append("removeCInternal [").append(l1).append(",").append(l2).append("], type=").append(i).append(" value=").append(printIt("")).toString());
			} 
			return i0 != 0;
		}
		
		protected internal static long min(long l1, long l2) {
			return l1 >= l2 ? l2 : l1;
		}
		
		/// <summary>
		/// Empty hook. removeCInternal passes each range it clears only in part, with the number of
		/// ticks cleared from it.
		/// </summary>
		protected internal virtual void partlyRemoved(NtkTickRange ntr, long l) {}
		
		/// <summary>
		/// Empty hook. removeCInternal passes each range lying wholly inside the span being
		/// cleared.
		/// </summary>
		protected internal virtual void fullyRemoved(NtkTickRange ntr) {}
		
		/// <summary>
		/// Walks the list from tick 0 and builds "Elements&lt;str&gt;:" followed by entries such as
		/// "[N 0, 9] ", showing N, Cp, Cs or * for other types. It stops when getNext returns the
		/// range just printed, and it leaves the cursor moved.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 192, 127, 6, 104, 135, 102, 106, 104, 106, 104, 106, 134, 127, 54, 130, 110})]
		public virtual string printIt(string str)
		{
			string s = new java.lang.StringBuffer().append("Elements").append(str).append(":").toString();
			setCursor(0L);
			NtkTickRange ntr = getNext();
			string s0;
			NtkTickRange ntr0;
			NtkTickRange ntr1;
			do {
				s0 = "*";
				if ((sbyte)ntr.type == 5) {
					s0 = "N";
				} else if ((sbyte)ntr.type == 6) {
					s0 = "Cp";
				} else if ((sbyte)ntr.type == 7) {
					s0 = "Cs";
				} 
				s = new java.lang.StringBuffer().append(s).append("[").append(s0).append(" ").append(ntr.startstamp).append(", ").append(ntr.endstamp).append("] ").toString();
				ntr0 = ntr;
				ntr1 = getNext();
				ntr = ntr1;
			}
			while (ntr1 != ntr0);
			return s;
		}
		
		/// <summary>
		/// Positions the shared list cursor; getNext and getPrev step from there.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 218, 110})]
		public void setCursor(long l) {
			list.setCursor(l);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(335)]
		public NtkTickRange getNext() {
			return (NtkTickRange)list.getNext();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {159, 185, 232, 70})]
		public NtkStream() {
			startmark = null;
		}
		
		/// <summary>
		/// Marks the N ticks of ro's span as Cp. An N range crossing either end is split first, so
		/// only its inner part is retyped, and Cp or Cs ranges are left as they are, so Cs is never
		/// lowered. For example, on a single N[0,max], the span [10,19] splits at 10 and at 19 and
		/// retypes the piece between.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {16, 145, 145, 130, 141, 142, 145, 179, 142, 145, 179, 167, 108, 145, 117})]
		public virtual void accumCp(RangeObject ro, com.ibm.disthub2.impl.util.FastVector fv)
		{
			list.setCursor(ro.startstamp);
			NtkTickRange ntr = (NtkTickRange)list.getCurr();
			NtkTickRange ntr0;
			NtkTickRange ntr1;
			do {
				ntr0 = ntr;
				if ((sbyte)ntr0.type == 5) {
					if (ntr0.startstamp < ro.startstamp) {
						list.splitStart(ro.startstamp);
						ntr0 = (NtkTickRange)list.getCurr();
					} 
					if (ntr0.endstamp > ro.endstamp) {
						list.splitEnd(ro.endstamp);
						ntr0 = (NtkTickRange)list.getCurr();
					} 
					ntr0.type = 6;
				} 
				list.getNext();
				ntr = (NtkTickRange)list.getCurr();
				ntr1 = ntr;
			}
			while (ntr.startstamp <= ro.endstamp && ntr0 != ntr1);
		}
		
		/// <summary>
		/// Unlike accumCp, this does not look at the existing types; the new Cs range goes straight
		/// to list.replace.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {55, 115, 106})]
		public virtual void accumCs(RangeObject ro, com.ibm.disthub2.impl.util.FastVector fv)
		{
			NtkTickRange ntr = new NtkTickRange(7, ro.startstamp, ro.endstamp);
			accumCsInternal(ntr, fv);
		}
		
		/// <summary>
		/// Clears only Cp ticks in [0, l]; Cs ranges there stay in place and split the freed ticks
		/// into separate N runs.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {69, 108})]
		public virtual bool removeCpPrefix(long l, com.ibm.disthub2.impl.util.FastVector fv)
		{
			int i = removeCInternal(0L, l, 6, fv) ? 1 : 0;
			return i != 0;
		}
		
		/// <summary>
		/// Clears the Cp ticks of ro's span, leaving Cs in place; returns true if any Cp range was
		/// touched.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {78, 117})]
		public virtual bool removeCp(RangeObject ro, com.ibm.disthub2.impl.util.FastVector fv)
		{
			int i = removeCInternal(ro.startstamp, ro.endstamp, 6, fv) ? 1 : 0;
			return i != 0;
		}
		
		/// <summary>
		/// Returns the highest type among the ranges from the one at ro.startstamp through the last
		/// one starting at or before ro.endstamp. N (5) is the floor. For example, N[0,9],
		/// Cp[10,19] with span [5,12] gives 6.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {98, 98, 145, 145, 98, 113, 106, 104, 114})]
		public virtual byte lookupC(RangeObject ro, com.ibm.disthub2.impl.util.FastVector fv)
		{
			int i = 5;
			list.setCursor(ro.startstamp);
			NtkTickRange ntr = (NtkTickRange)list.getNext();
			NtkTickRange ntr0;
			NtkTickRange ntr1;
			do {
				ntr0 = ntr;
				ntr1 = (NtkTickRange)list.getNext();
				ntr = ntr1;
				if ((sbyte)ntr0.type > i) {
					i = (sbyte)ntr0.type;
				} 
			}
			while (ntr.startstamp <= ro.endstamp && ntr0 != ntr1);
			return (byte)i;
		}
		
		/// <summary>
		/// Returns the type of the range that getNext yields after the cursor is placed at l.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {115, 108, 113})]
		public virtual byte lookupC(long l)
		{
			list.setCursor(l);
			NtkTickRange ntr = (NtkTickRange)list.getNext();
			return (byte)(sbyte)ntr.type;
		}
		
		/// <summary>
		/// Passes [l1, l2] to list.get, which fills fv.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 215, 112})]
		public void lookup(long l1, long l2, com.ibm.disthub2.impl.util.FastVector fv) {
			list.get(l1, l2, fv);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(338)]
		public NtkTickRange getPrev() {
			return (NtkTickRange)list.getPrev();
		}
		
		protected internal static long max(long l1, long l2) {
			return l1 <= l2 ? l2 : l1;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(45)]
		static NtkStream() {
			debug = new com.ibm.disthub2.impl.client.DebugObject("NtkStream");
		}
	}
}
#pragma warning restore 1591
