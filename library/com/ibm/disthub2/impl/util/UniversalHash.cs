/*
 * Maps integers into buckets 0 to max-1 by computing A*i+B and reducing it modulo 2^31-1, with A
 * and B drawn at random for each instance, so separate instances spread the same keys differently.
 * The constructor fixes max, A and B, and hash only reads them. A max of -1 sends every key to
 * bucket 0. main is a command-line check that counts how 10000 keys fall into buckets across three
 * chained instances.
 */
#pragma warning disable 1718
namespace com.ibm.disthub2.impl.util
{
	
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {"com.ibm.disthub2.spi.LogConstants"})]
	public class UniversalHash : global::java.lang.Object, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)26)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;
		
		internal const int PRIME = 2147483647;
		
		internal const int MAXINT = 2147483647;
		
		private int max;
		
		private int A;
		
		private int B;
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void so()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {27, 136, 110, 190, 231, 69, 127, 3, 191, 3, 110, 154})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public UniversalHash(int i)
		{
			if(debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "UniversalHash", new java.lang.Integer(i));
			}
			
			this.max = i;
			// random() lies in [0,1), so the cast product lies in 0 to PRIME-1. Halving it and
			// adding 1073741823 puts B in 1073741823 to 2147483646, and A likewise.
			this.B = (int)(PRIME * java.lang.Math.random()) / 2 + 1073741823;
			this.A = (int)(PRIME * java.lang.Math.random()) / 2 + 1073741823;
			if(debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "UniversalHash");
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {54, 110, 222, 211, 222, 110, 190})]
		public virtual int hash(int i)
		{
			if(debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "hash", new java.lang.Integer(i));
			}
			
			// A is widened to long before multiplying, because A times an int can exceed the int
			// range; for i = 0 the product is just B.
			long product = A * (long)i + this.B;
			// Because 2^31 is 1 modulo PRIME, adding product>>31 folds the bits above bit 30 back
			// into the low bits. The mask keeps only the low 31 bits, so reduced is never
			// negative, even for negative i.
			int reduced = (int)((product >> 31) + product) & int.MaxValue;
			int result;
			if(this.max == -1)
			{
				result = 0;
			}
			else
			{
				// For a positive max the result lies in 0 to max-1; for example, reduced
				// 1073741823 with max 10 gives 3.
				result = reduced % this.max;
			}
			
			if(debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "hash", new java.lang.Integer(result));
			}
			
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {94, 101, 113, 161, 105, 103, 103, 135, 191, 14, 111, 106, 118, 100, 106, 118, 100, 252, 57, 235, 76, 107, 127, 18, 104, 127, 12, 9, 200, 234, 58, 235, 72})]
		public static void main(string[] strarr)
		{
			if(strarr.Length != 1)
			{
				java.lang.System.err.println("Usage: java com.ibm.disthub2.impl.util.UniversalHash max");
				return;
			}
			
			// max must be positive, because it sizes each count row and the hash results index
			// those rows.
			int max = java.lang.Integer.parseInt(strarr[0]);
			com.ibm.disthub2.impl.util.UniversalHash first = new com.ibm.disthub2.impl.util.UniversalHash(max);
			com.ibm.disthub2.impl.util.UniversalHash second = new com.ibm.disthub2.impl.util.UniversalHash(max);
			com.ibm.disthub2.impl.util.UniversalHash third = new com.ibm.disthub2.impl.util.UniversalHash(max);
			int[][] counts = new int[3][];
			for(int k = 0; k < 3; k++)
			{
				counts[k] = new int[max];
			}
			
			// Only keys that land in bucket 0 of first are rehashed by second, and only those
			// landing in 0 again go to third, so the later rows show how a fresh hash splits one
			// crowded bucket.
			for(int h = 0; h < 10000; h++)
			{
				int value = first.hash(h);
				counts[0][value] = counts[0][value] + 1;
				if(value == 0)
				{
					value = second.hash(h);
					counts[1][value] = counts[1][value] + 1;
					if(value == 0)
					{
						value = third.hash(h);
						counts[2][value] = counts[2][value] + 1;
					}
				}
			}
			
			for(int h = 0; h < 3; h++)
			{
				java.lang.System.@out.println(new java.lang.StringBuffer().append("Test for ").append(h + 1).append(" hash distribution.").toString());
				for(int j = 0; j < max; j++)
				{
					java.lang.System.@out.print(new java.lang.StringBuffer().append(counts[h][j]).append(" ").toString());
					counts[h][j] = 0;
				}
				
				java.lang.System.@out.println();
			}
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(56)]
		static UniversalHash()
		{
			com.ibm.disthub2.impl.util.UniversalHash.debug = new com.ibm.disthub2.impl.client.DebugObject("UniversalHash");
		}
		
	}

}
