/*
 * Converts between binary integers and packed decimal byte arrays, where each byte holds two
 * decimal digits in its nibbles and the last byte holds one digit in its high nibble and a sign
 * nibble in its low nibble. convertToBinary reads such an array from its last byte to its first
 * and rejects a bad sign or digit nibble with an IOException. The three convertToPackedDecimal
 * overloads range-check a short, int or long and build fixed arrays of 2, 4 or 8 bytes. All
 * methods are static, share no state, and report entry, exit and thrown exceptions through Trace
 * when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.lang;
using com.ibm.msg.client.wmq.v6.@base.@internal;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	[Modifiers(Modifiers.Super)]
	internal sealed class MQS390PackedDecimalSupport : global::java.lang.Object
	{
		/// <summary>
		/// Source name passed to traceData, while entry, exit and throwing calls pass the fully
		/// qualified class name.
		/// </summary>
		private const string clsName = "MQS390PackedDecimalSupport";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQS390PackedDecimalSupport.java";

		[LineNumberTable(47)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MQS390PackedDecimalSupport()
			: base()
		{
		}

		/// <summary>
		/// Walks the array from last byte to first, so the multiplier grows as the digits become
		/// more significant. Example: {0x12, 0x3D} gives 3 from the last byte, then 3 + 12 * 10 =
		/// 123, and sign nibble 13 makes it -123. An empty array skips the loop and returns 0.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			27, 103, 217, 99, 99, 162, 108, 101, 103, 201, 
			106, 156, 98, 130, 98, 162, 98, 162, 103, 191, 
			7, 108, 103, 178, 232, 70, 100, 195, 108, 103, 
			144, 108, 103, 178, 168, 106, 136, 103, 102, 130, 
			230, 4, 233, 160, 64, 99, 163, 103, 181
		})]
		[Throws(new string[] { "java.io.IOException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static long convertToBinary(byte[] a)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToBinary(byte [ ])", new object[1] { a });
			}
			long result = 0L;
			// Place value of the next digit pair: 1 for the last byte's single digit, then 10,
			// 1000, 100000 and so on.
			long multiplyer = 1L;
			int sign = 1;
			for (int s = a.Length - 1; s >= 0; s--)
			{
				// The sbyte cast sign-extends bytes above 0x7F, but the masks below keep four bits
				// each, so both nibbles are always 0 to 15.
				int packedByte = (sbyte)a[s];
				int digitOne = packedByte & 0xF;
				int digitTwo = (packedByte >> 4) & 0xF;
				if (s == a.Length - 1)
				{
					// Sign nibble 12 or 15 means positive and 13 negative; any other value throws
					// before any digit is added.
					switch (digitOne)
					{
					case 12:
						sign = 1;
						break;
					case 13:
						sign = 0;
						break;
					default:
						if (15 != digitOne)
						{
							if (Trace.isOn)
							{
								Trace.traceData(clsName, "Invalid sign nibble: " + digitOne, null);
							}
							IOException ex = new IOException("Invalid sign nibble in packed decimal");
							if (Trace.isOn)
							{
								Trace.throwing("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToBinary(byte [ ])", ex, 1);
							}
							throw ex;
						}
						sign = 1;
						break;
					}
					// The last byte carries only one digit, in its high nibble, so it moves to the
					// low position and the high digit becomes 0, making current that single digit.
					digitOne = digitTwo;
					digitTwo = 0;
				}
				// Runs after the shift above, so the sign nibble of the last byte is never tested
				// as a digit.
				if (digitOne > 9 || digitTwo > 9)
				{
					if (Trace.isOn)
					{
						Trace.traceData(clsName, "Digit outside of range 0..9", null);
					}
					IOException ex2 = new IOException("Packed Decimal digit outside of range 0-9");
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToBinary(byte [ ])", ex2, 2);
					}
					throw ex2;
				}
				int current = digitOne + 10 * digitTwo;
				result += multiplyer * current;
				// The last byte adds one decimal place and every other byte adds two, so the
				// multiplier steps by 10 once and by 100 afterwards.
				if (s == a.Length - 1)
				{
					multiplyer *= 10L;
				}
				else
				{
					multiplyer *= 100L;
				}
			}
			// sign is 0 only when the sign nibble was 13.
			if (sign == 0)
			{
				result = -result;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToBinary(byte [ ])", Long.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Produces 4 bytes holding seven digits and a sign. Example -1234567: the last byte is
		/// 0x7D, then pairs 6,5 / 4,3 / 2,1 give {0x12, 0x34, 0x56, 0x7D}.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			114, 103, 222, 112, 103, 176, 139, 103, 176, 167,
			103, 168, 115, 134, 99, 105, 130, 137, 133, 104, 
			116, 102, 116, 102, 106, 230, 58, 232, 73, 103, 
			176
		})]
		[Throws(new string[] { "java.io.IOException" })]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static byte[] convertToPackedDecimal(int a)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToPackedDecimal(int)", new object[1] { Integer.valueOf(a) });
			}
			// Seven digits is all that three full bytes plus the high nibble of the sign byte can
			// hold.
			if (a > 9999999 || a < -9999999)
			{
				if (Trace.isOn)
				{
					Trace.traceData(clsName, "Outside of range for integer packed decimal", null);
				}
				IOException ioe = new IOException("Outside of range for integer packed decimal (+/-9999999)");
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToPackedDecimal(int)", ioe);
				}
				throw ioe;
			}
			byte[] resultByteArray = new byte[4];
			// Zero counts as positive, so it encodes with sign nibble 12.
			int sign = a >= 0 ? 1 : 0;
			// C# % keeps the dividend's sign, so a negative a gives negative remainders; abs turns
			// each one into the digit, and division rounding toward zero keeps later remainders
			// correct.
			int digitOne = global::java.lang.Math.abs(a % 10);
			a /= 10;
			if (sign != 0)
			{
				resultByteArray[3] = (byte)(digitOne << 4 | 12);
			}
			else
			{
				resultByteArray[3] = (byte)(digitOne << 4 | 13);
			}
			// Fills bytes 2 down to 0, with the lower-order digit in the low nibble; once a
			// reaches 0 the remaining nibbles are 0, giving leading zeros.
			for (int i = 2; i >= 0; i--)
			{
				int digitTwo = global::java.lang.Math.abs(a % 10);
				a /= 10;
				int digitThree = global::java.lang.Math.abs(a % 10);
				a /= 10;
				resultByteArray[i] = (byte)(digitTwo | (digitThree << 4));
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToPackedDecimal(int)", resultByteArray);
			}
			return resultByteArray;
		}

		/// <summary>
		/// Produces 8 bytes holding fifteen digits and a sign, using the same steps as the int
		/// overload with bytes 6 down to 0 filled after the sign byte.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 102, 103, 222, 120, 103, 176, 139, 103, 176,
			167, 103, 169, 119, 135, 99, 105, 130, 137, 133,
			104, 120, 103, 120, 103, 106, 230, 58, 235, 73,
			103, 176
		})]
		[Throws(new string[] { "java.io.IOException" })]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static byte[] convertToPackedDecimal(long a)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToPackedDecimal(long)", new object[1] { Long.valueOf(a) });
			}
			if (a > 999999999999999L || a < -999999999999999L)
			{
				if (Trace.isOn)
				{
					Trace.traceData(clsName, "Outside of range for long packed decimal", null);
				}
				IOException ioe = new IOException("Outside of range for long packed decimal (0+/-999999999999999)");
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToPackedDecimal(long)", ioe);
				}
				throw ioe;
			}
			byte[] resultByteArray = new byte[8];
			int sign = a >= 0 ? 1 : 0;
			// The remainder lies between -9 and 9, so its absolute value fits in an int.
			int digitOne = (int)global::java.lang.Math.abs(a % 10);
			a /= 10;
			if (sign != 0)
			{
				resultByteArray[7] = (byte)(digitOne << 4 | 12);
			}
			else
			{
				resultByteArray[7] = (byte)(digitOne << 4 | 13);
			}
			for (int i = 6; i >= 0; i--)
			{
				int digitTwo = (int)global::java.lang.Math.abs(a % 10);
				a /= 10;
				int digitThree = (int)global::java.lang.Math.abs(a % 10);
				a /= 10;
				resultByteArray[i] = (byte)(digitTwo | (digitThree << 4));
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToPackedDecimal(long)", resultByteArray);
			}
			return resultByteArray;
		}

		/// <summary>
		/// Produces 2 bytes holding three digits and a sign. Example 123: the sign byte is 0x3C and
		/// digits 2 and 1 give 0x12, so the result is {0x12, 0x3C}.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 75, 66, 103, 222, 112, 103, 176, 107, 103,
			176, 167, 103, 168, 116, 134, 99, 106, 130, 138,
			133, 107, 116, 102, 116, 102, 106, 230, 58, 235,
			73, 103, 176
		})]
		[Throws(new string[] { "java.io.IOException" })]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static byte[] convertToPackedDecimal(short a)
		{
			short shortA = a;
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToPackedDecimal(short)", new object[1] { Short.valueOf(shortA) });
			}
			if (shortA > 999 || shortA < -999)
			{
				if (Trace.isOn)
				{
					Trace.traceData(clsName, "Outside of range for short packed decimal", null);
				}
				IOException ioe = new IOException("Outside of range for short packed decimal (+/-999)");
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToPackedDecimal(short)", ioe);
				}
				throw ioe;
			}
			byte[] resultByteArray = new byte[2];
			int sign = shortA >= 0 ? 1 : 0;
			int digitOne = global::java.lang.Math.abs(shortA % 10);
			// Division of shorts yields an int in C#, so the result is cast back to short.
			shortA = (short)(shortA / 10);
			if (sign != 0)
			{
				resultByteArray[1] = (byte)(digitOne << 4 | 12);
			}
			else
			{
				resultByteArray[1] = (byte)(digitOne << 4 | 13);
			}
			// Runs exactly once with i = 0, filling the only byte before the sign byte.
			for (int i = 0; i >= 0; i--)
			{
				int digitTwo = global::java.lang.Math.abs(shortA % 10);
				shortA = (short)(shortA / 10);
				int digitThree = global::java.lang.Math.abs(shortA % 10);
				shortA = (short)(shortA / 10);
				resultByteArray[i] = (byte)(digitTwo | (digitThree << 4));
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "convertToPackedDecimal(short)", resultByteArray);
			}
			return resultByteArray;
		}

		/// <summary>
		/// Writes the identifier string to trace once, when the class is initialized and tracing is
		/// on.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 191, 103, 187
		})]
		static MQS390PackedDecimalSupport()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQS390PackedDecimalSupport", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQS390PackedDecimalSupport.java");
			}
		}
	}
}
