/*
 * Sorts a range of IVobject items in place by ascending integer key v, using a natural merge sort.
 * The range is first scanned for ascending runs, and short runs are lengthened by insertion. If
 * more than one run remains, the upper half is reversed and the range is merged in passes that
 * switch between the array and a scratch buffer. Each pass reads runs from both ends at once and
 * writes its output runs alternately from the front and the back. Passes repeat until a single run
 * is left.
 */
using System;
namespace com.ibm.disthub2.impl.util
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.spi.ExceptionConstants" })]
	public class Msort : java.lang.Object, com.ibm.disthub2.spi.ExceptionConstants
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;
		
		// Shortest run that iruns lets through before it starts a new run. Shorter runs are
		// extended by insertion instead; the static constructor sets it to 5.
		public static int MINRUNLENGTH;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void rb()
		{
		}
		
		// Sorts ivarr[i1..i2], where both bounds are inclusive. A range of zero or one element
		// returns at once.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 177, 101, 108, 110, 107, 107, 101, 109 })]
		public static void  sort(global::com.ibm.disthub2.impl.util.IVobject[] ivarr, int i1, int i2)
		{
			if (i2 <= i1)
				return ;
			// Ranges of up to MINRUNLENGTH elements always come back from iruns as one sorted run,
			// so they never reach the merge.
			if (1 == iruns(ivarr, i1, i2))
			{
				return ;
			}
			// Reversing the upper half turns its ascending runs into runs that read upward when
			// scanned from the top down, which is how merge consumes the high end. For example,
			// with i1=0 and i2=9, indices 5..9 are reversed.
			reverse(ivarr, ((i1 + i2) + 1) / 2, i2);
			global::com.ibm.disthub2.impl.util.IVobject[] a = new global::com.ibm.disthub2.impl.util.IVobject[i2 - i1 + 1];
			// merge returns whichever array holds the final run: either ivarr itself or the
			// scratch buffer a.
			a = merge(ivarr, i1, i2, a, 0);
			if (ivarr == a)
			{
				return ;
			}
			// The result is in the buffer starting at index 0, so it is copied back to start at
			// i1.
			global::IKVM.Runtime.ByteCodeHelper.arraycopy(a, 0, ivarr, i1, a.Length);
		}
		
		// Scans items[start..end] and returns the number of ascending runs. Each time the order
		// drops while the current run is shorter than MINRUNLENGTH, the new element is
		// insertion-sorted into that run instead. For example, 3,1,2 becomes 1,2,3 and the method
		// returns 1.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 1, 98, 98, 194, 98, 131, 195, 106, 103, 110, 102, 102, 166, 172, 104, 106, 134, 102, 104, 107, 98, 102, 136, 102, 235, 70, 100, 99, 99, 201 })]
		internal static int iruns(global::com.ibm.disthub2.impl.util.IVobject[] items, int start, int end)
		{
			global::com.ibm.disthub2.impl.util.IVobject[] ivarr = items;
			int i1 = start;
			int i2 = end;
			int i3 = 1;
			int j = 1;
			int k = i1;
			int pm = ivarr[i1].v;
			while (i1 < i2)
			{
				i1++;
				int i = ivarr[i1].v;
				if (pm <= i)
				{
					j++;
					pm = i;
					continue;
				}
				// pm stays the run's maximum, because the element being inserted is smaller than
				// it.
				if (j < MINRUNLENGTH)
				{
					int i0;
					global::com.ibm.disthub2.impl.util.IVobject vTMP = ivarr[i0 = i1];
					ivarr[i0] = ivarr[i0 - 1];
					i0 += -1;
					while (i0 > k)
					{
						global::com.ibm.disthub2.impl.util.IVobject last = ivarr[i0 - 1];
						if (last.v <= i)
							break;
						ivarr[i0] = last;
						i0 += -1;
					}
					ivarr[i0] = vTMP;
					j++;
					continue;
				}
				// The run is long enough, so this element begins a new run that starts at k.
				i3++;
				j = 1;
				k = i1;
				pm = i;
			}
			return i3;
		}
		
		// Swaps the ends of ivarr[i1..i2], inclusive, moving inward until the indices meet.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 55, 130, 98, 98, 100, 110, 138 })]
		public static void  reverse(global::com.ibm.disthub2.impl.util.IVobject[] ivarr, int i1, int i2)
		{
			global::com.ibm.disthub2.impl.util.IVobject[] a = ivarr;
			int i = i1;
			int j = i2;
			while (i < j)
			{
 				global::com.ibm.disthub2.impl.util.IVobject vTemp = a[i];
				a[i] = a[j];
				a[j] = vTemp;
				i++;
				j += -1;
			}
		}
		
		// Each pass merges runs taken from the front and the back of one array into the other
		// array, ping-ponging between src and buf, and counts the output runs. The loop stops
		// after the pass that produces exactly one run.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 83, 231, 80, 194, 100, 102, 172, 103, 169, 99, 100, 131, 101, 105, 101, 233, 69, 101, 99, 100, 166, 99, 100, 228, 69, 137, 110, 100, 105, 105, 230, 75, 110, 100, 105, 105, 230, 70, 102, 165, 167, 110, 100, 105, 105, 233, 69, 110, 100, 105, 105, 102, 102, 165, 164, 103, 102, 226, 70, 214, 104 })]
		internal static global::com.ibm.disthub2.impl.util.IVobject[] merge(global::com.ibm.disthub2.impl.util.IVobject[] src, int srcStart, int srcEnd, global::com.ibm.disthub2.impl.util.IVobject[] buf, int bufStart)
		{
			int i3 = bufStart + (srcEnd - srcStart);
			global::com.ibm.disthub2.impl.util.IVobject[] from = buf;
			global::com.ibm.disthub2.impl.util.IVobject[] to;
			int count;
			do
			{
				
				int i1, i2;
				int i0, j0;
				// The first pass reads from src, because from starts out as buf.
				if (from == buf)
				{
					from = src;
					i1 = srcStart;
					i2 = srcEnd;
					to = buf;
					i0 = bufStart;
					j0 = i3;
				}
				else
				{
					from = buf;
					i1 = bufStart;
					i2 = i3;
					to = src;
					i0 = srcStart;
					j0 = srcEnd;
				}
				
				int direction = - 1;
				int pj = j0;
				count = 0;
				
				global::com.ibm.disthub2.impl.util.IVobject pe = from[i1];
				int pk = pe.v;
				global::com.ibm.disthub2.impl.util.IVobject pi = from[i2];
				int pl = pi.v;
				for (; ; )
				{
					// Successive output runs go forward from the low end, then backward from the
					// high end, and so on in turn.
					if (direction == 1)
					{
						direction = - 1;
						i0 = pj;
						pj = j0;
					}
					else
					{
						direction = 1;
						j0 = pj;
						pj = i0;
					}
					bool finished = false;
					bool runDone = false;
					for (; ; )
					{
						// The low element is taken only when its key is strictly smaller, so equal
						// keys come from the high end.
						if (pk < pl)
						{
							to[pj] = pe;
							pj += direction;
							int previousKey = pk;
							i1++;
							pe = from[i1];
							pk = pe.v;
							if (pk >= previousKey)
								continue;
							// The low run has ended, so the rest of the current high run is
							// flushed.
							do 
							{
								to[pj] = pi;
								pj += direction;
								previousKey = pl;
								i2 += -1;
								pi = from[i2];
								pl = pi.v;
							}
							while (pl >= previousKey);
							runDone = true;
							break;
						}
						// The read pointers have reached each other while the high side was being
						// taken, so the pass is over.
						if (i1 >= i2)
						{
							finished = true;
							break;
						}
						to[pj] = pi;
						pj += direction;
						int previousHigh = pl;
						i2 += -1;
						pi = from[i2];
						pl = pi.v;
						if (pl < previousHigh)
							break;
					}
					if (finished)
						break;
					// The high run ended first, so the rest of the low run is flushed.
					if (!runDone)
					{
						int previousLow;
						do 
						{
							to[pj] = pe;
							pj += direction;
							previousLow = pk;
							i1++;
							pe = from[i1];
							pk = pe.v;
						}
						while (pk >= previousLow);
					}
					count++;
				}
				// A pass ends with exactly one element left; any other state raises an Error.
				if (i1 == i2)
				{
					to[pj] = pe;
					count++;
				}
				else
				{
					string reason = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1236468544, null);
					throw new java.lang.Error(reason);
				}
			}
			while (count != 1);
			return to;
		}
		
		// Sorts the whole array. An empty array gives i2 = -1 and returns at once.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 172, 109 })]
		public static void  sort(global::com.ibm.disthub2.impl.util.IVobject[] ivarr)
		{
			sort(ivarr, 0, ivarr.Length - 1);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(21)]
		public Msort() : base()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 167, 239, 83 })]
		static Msort()
		{
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("Msort");
			MINRUNLENGTH = 5;
		}
	}
}
