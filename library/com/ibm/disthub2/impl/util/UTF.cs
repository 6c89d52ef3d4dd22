#pragma warning disable 1718
namespace com.ibm.disthub2.impl.util
{
	
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {"com.ibm.disthub2.spi.LogConstants", "com.ibm.disthub2.spi.ExceptionConstants"})]
	public sealed class UTF : global::java.lang.Object, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants, global::com.ibm.disthub2.spi.ExceptionConstants
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		[global::IKVM.Attributes.ModifiersAttribute((global::IKVM.Attributes.Modifiers)26)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {160, 65, 100, 98, 100, 105, 105, 102, 104, 134, 230, 72})]
		public static int lengthUTF(char[] charr, int i1, int i2)
		{
			int end = i1 + i2;
			int length = 0;
			while(i1 < end)
			{
				int c = charr[i1];
				i1 = i1 + 1;
				// Char 0 deliberately falls through to the two-byte case, so no zero byte ever
				// appears in the output.
				if(c >= 1 && c <= 127)
				{
					length = length + 1;
				}
				else if(c > 2047)
				{
					length = length + 3;
				}
				else
				{
					length = length + 2;
				}
			}
			
			return length;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {91, 101, 103, 105, 105, 108, 104, 118, 117, 154, 117, 250, 72})]
		public static void charsToUTF(char[] charr, int i1, byte[] barr, int i2, int i3)
		{
			int end = i1 + i3;
			while(i1 < end)
			{
				int c = charr[i1];
				i1 = i1 + 1;
				if(c >= 1 && c <= 127)
				{
					barr[i2] = (byte)c;
					i2 = i2 + 1;
				}
				else if(c > 2047)
				{
					// Three-byte form 1110xxxx 10xxxxxx 10xxxxxx; 8364 becomes 226, 130, 172.
					barr[i2] = (byte)(224 | c >> 12 & 15);
					i2 = i2 + 1;
					barr[i2] = (byte)(128 | c >> 6 & 63);
					i2 = i2 + 1;
					barr[i2] = (byte)(128 | c & 63);
					i2 = i2 + 1;
				}
				else
				{
					// Two-byte form 110xxxxx 10xxxxxx; char 0 becomes 192, 128 and 233 becomes
					// 195, 169.
					barr[i2] = (byte)(192 | c >> 6 & 31);
					i2 = i2 + 1;
					barr[i2] = (byte)(128 | c & 63);
					i2 = i2 + 1;
				}
			}
		}
		
		/// <summary>
		///     <para>Converts the utf array barr into the char array charr, starting at offset i1 in barr and putting chars into charr starting at i2 in.  Only i3 bytes are converted in barr.  </para>
		/// </summary>
		/// <param name="barr">
		///     <para>barr is an utf array to be converted to a char array.</para>
		/// </param>
		/// <param name="i1">
		///     <para>
		///     i1 is the start of the utf to convert
		///   </para>
		/// </param>
		/// <param name="charr">
		///     <para>chrarr is the array where the converted chars are put.</para>
		/// </param>
		/// <param name="i2">
		///     <para>
		///     i2 is the index of the start of where to put the chars converted.
		///   </para>
		/// </param>
		/// <param name="i3">
		///     <para>
		///     i3 is the length of the utf array to convert
		///   </para>
		/// </param>
		/// <returns>
		///     <para>
		///     The index in charr just after the last converted char.
		///   </para>
		/// </returns>
		/// <exception cref="java.io.UTFDataFormatException">
		///     <para>java.io.UTFDataFormatException if the utf encoding is malformed.</para>
		/// </exception>
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {31, 110, 191, 14, 101, 103, 105, 100, 108, 114, 105, 110, 118, 153, 122, 105, 105, 124, 118, 255, 4, 69, 214, 110, 190})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]{"java.io.UTFDataFormatException"})]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int UTFToChars(byte[] barr, int i1, char[] charr, int i2, int i3)
		{
			if(debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "UTFToChars", barr, new java.lang.Integer(i1), charr, new java.lang.Integer(i2), new java.lang.Integer(i3));
			}
			
			int end = i3 + i1;
			while(i1 < end)
			{
				// Read as signed so any byte of 128 or more is negative and fails the ASCII test;
				// a zero byte also fails it and is rejected below.
				int first = (sbyte)barr[i1];
				i1 = i1 + 1;
				if(first > 0)
				{
					charr[i2] = (char)first;
					i2 = i2 + 1;
				}
				else if((first & 224) == 192 && i1 < end)
				{
					int second = (sbyte)barr[i1];
					i1 = i1 + 1;
					if((second & 192) != 128)
					{
						throw new java.io.UTFDataFormatException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(357505012, null));
					}
					
					charr[i2] = (char)((first & 31) << 6 | second & 63);
					i2 = i2 + 1;
				}
				else if((first & 240) == 224 && i1 + 1 < end)
				{
					int second = (sbyte)barr[i1];
					i1 = i1 + 1;
					int third = (sbyte)barr[i1];
					i1 = i1 + 1;
					if((second & 192) != 128 || (third & 192) != 128)
					{
						throw new java.io.UTFDataFormatException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(357505012, null));
					}
					
					// Example: 226, 130, 172 gives (2 << 12) | (2 << 6) | 44 = 8364.
					charr[i2] = (char)((first & 15) << 12 | (second & 63) << 6 | third & 63);
					i2 = i2 + 1;
				}
				else
				{
					// Reached for a zero byte, a stray continuation byte, a four-byte lead or a
					// truncated sequence.
					throw new java.io.UTFDataFormatException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(357505012, null));
				}
			}
			
			if(debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "UTFToChars", new java.lang.Integer(i2));
			}
			
			return i2;
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(55)]
		private UTF()
		{
			
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void sn()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(51)]
		static UTF()
		{
			com.ibm.disthub2.impl.util.UTF.debug = new com.ibm.disthub2.impl.client.DebugObject("UTF");
		}
		
	}

}
