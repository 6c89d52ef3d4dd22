/*
 * Converts between signed binary integers and packed decimal bytes: each byte holds two decimal
 * digits in its nibbles, and the low nibble of the last byte holds the sign. convertToBinary reads
 * an array from its last byte to its first, adding digits times a growing power of ten. The three
 * convertToPackedDecimal overloads split off decimal digits by remainder and division and fill
 * fixed 2, 4 or 8 byte arrays from the end backward. The conversions are static, share no state
 * and wrap their work in trace calls gated on Trace.isOn.
 */
using System;

namespace com.ibm.mq
{


	// Referenced classes of package com.ibm.mq:
	//			MQSESSION
	internal sealed class MQS390PackedDecimalSupport : com.ibm.mq.jmqi.JmqiObject
	{
		/// <summary>
		/// Written to trace by the static constructor when tracing is on.
		/// </summary>
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQS390PackedDecimalSupport.java";

		internal const string copyright_notice = "Licensed Materials - Property of Northwind Systems 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Northwind Systems 2008 All Rights Reserved.";

        public static void du()
        {
        }

		/// <summary>
		/// Decodes a packed decimal array of any length into a long. The multiplier grows by 10
		/// after the last byte and by 100 after each earlier one. For {0x12, 0x3C}, sign C gives
		/// positive, the last byte adds 3 and the multiplier becomes 10, then 0x12 adds 10*12,
		/// giving 123. An empty array skips the loop and returns 0.
		/// </summary>
		protected internal static long convertToBinary(byte[] b)
		{ 
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQS390PackedDecimalSupport", "convertToBinary(byte [ ])", new object[1] {
                     b
                });
			}
			long num1 = 0L;
			long num2 = 1L;
			int num3 = 1;
			for(int index = b.Length - 1; index >= 0; --index)
			{
				// The sbyte cast sign-extends the byte, but the & 15 masks below keep both nibbles
				// in 0..15.
				int num4 = (sbyte)b[index];
				int num5 = num4 & 15;
				int num6 = num4 >> 4 & 15;
				// The last byte holds the sign in its low nibble and only the units digit in its
				// high nibble.
				if(index == b.Length - 1)
				{
					switch(num5)
					{
						// Nibble C and nibble F both mean positive, D means negative, and any
						// other value is rejected.
						case 12:
							num3 = 1;
							break;
						case 13:
							num3 = 0;
							break;
						case 15:
							num3 = 1;
							break;
						default:
							global::java.io.IOException ex = new global::java.io.IOException("Invalid sign nibble in packed decimal");
							 bool flag2=global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
							if(flag2)
							{
								// The trailing argument marks this throw point as 1, apart from
								// the digit check's 2.
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.MQS390PackedDecimalSupport", "convertToBinary(byte [ ])", ex, 1);
							}
							throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
					}
					// Moves the units digit into the low-digit slot and clears the high one, so
					// the shared code below adds a single digit for this byte.
					num5 = num6;
					num6 = 0;
				}
				// Any nibble from 10 to 15 outside the sign position is invalid.
				if(num5 > 9 || num6 > 9)
				{
					 global::java.io.IOException ex = new global::java.io.IOException("Packed Decimal digit outside of range 0-9");
					 bool flag3 = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
					if(flag3)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.MQS390PackedDecimalSupport", "convertToBinary(byte [ ])", ex, 2);
					}
					throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
				}
				int num7 = num5 + 10 * num6;
				num1 += num2 * num7;
				if(index == b.Length - 1)
				{
					num2 *= 10L;
				}
				else
				{
					num2 *= 100L;
				}
			}
			// Negation is applied once, after all digits have been summed as a magnitude.
			if(num3 == 0)
			{
				num1 = -num1;
			}
			 bool flag4 = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag4)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQS390PackedDecimalSupport", "convertToBinary(byte [ ])", global::java.lang.Long.valueOf(num1));
			}
			return num1;
		}

		/// <summary>
		/// Encodes a value within +/-999 into 2 bytes: three digits plus the sign nibble. For -57,
		/// the last byte becomes 0x7D (digit 7, sign D) and the first becomes 0x05, giving 05 7D.
		/// </summary>
		protected internal static byte[] convertToPackedDecimal(short b)
		{ 
			int value = b;
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQS390PackedDecimalSupport", "convertToPackedDecimal(short)", new object[1] {
					global::java.lang.Short.valueOf((short)value)
				});
			}
			if(value > 999 || value < -999)
			{
				 global::java.io.IOException ex = new global::java.io.IOException("Outside of range for short packed decimal (+/-999)");
				 bool flag2 = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if(flag2)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.MQS390PackedDecimalSupport", "convertToPackedDecimal(short)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			byte[] array = new byte[2];
			// Captures the sign before the value is divided down, because division toward zero
			// loses it once the value reaches 0.
			int i = (value >= 0) ? 1 : 0;
			int ioperand0 = value;
			int ioperand1 = 10;
			// In C#, % takes the dividend's sign, so -57 % 10 is -7. Math.Abs turns it into the
			// digit 7 for both positive and negative input.
			int rem = ioperand0 % ioperand1;
			int num = global::System.Math.Abs(rem);
			value = (short)(value / 10);
			if(i == 1)
			{
				// The units digit goes in the high nibble, with C for non-negative input and D for
				// negative input in the low nibble.
				array[1] = (byte)((num << 4) | 12);
			}
			else
			{
				array[1] = (byte)((num << 4) | 13);
			}
			// Runs once, for byte 0, which takes the tens digit in its low nibble and the hundreds
			// digit in its high nibble.
			for(int index = 0; index >= 0; --index)
			{
				int ioperand2 = value;
				int ioperand3 = 10;
				int rem2 = ioperand2 % ioperand3;
				int num1 = global::System.Math.Abs(rem2);
				value = (short)(value / 10);
				int num2 = value;
				int ioperand4 = 10;
				int rem3 = num2 % ioperand4;
				int num3 = global::System.Math.Abs(rem3);
				value = (short)(value / 10);
				array[index] = (byte)(num1 | (num3 << 4));
			}
			 bool flag3 = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag3)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQS390PackedDecimalSupport", "convertToPackedDecimal(short)", array);
			}
			return array;
		}

		/// <summary>
		/// Encodes a value within +/-9999999 into 4 bytes: seven digits plus the sign nibble. For
		/// 1234, the bytes become 00 01 23 4C.
		/// </summary>
		protected internal static byte[] convertToPackedDecimal(int b)
		{ 
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQS390PackedDecimalSupport", "convertToPackedDecimal(int)", new object[1] {
					global::java.lang.Integer.valueOf(b)
				});
			}
			if(b > 9999999 || b < -9999999)
			{
				 global::java.io.IOException ex = new global::java.io.IOException("Outside of range for integer packed decimal (+/-9999999)");
				 bool flag2 = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if(flag2)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.MQS390PackedDecimalSupport", "convertToPackedDecimal(int)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			byte[] array = new byte[4];
			int i = (b >= 0) ? 1 : 0;
			int ioperand0 = b;
			int ioperand1 = 10;
			int rem = ioperand0 % ioperand1;
			int num = global::System.Math.Abs(rem);
			b /= 10;
			if(i == 1)
			{
				array[3] = (byte)((num << 4) | 12);
			}
			else
			{
				array[3] = (byte)((num << 4) | 13);
			}
			// Fills bytes 2 down to 0, taking two digits per byte, low digit first, which covers
			// the six digits left after the units digit.
			for(int index = 2; index >= 0; --index)
			{
				int ioperand2 = b;
				int ioperand3 = 10;
				int rem2 = ioperand2 % ioperand3;
				int num1 = global::System.Math.Abs(rem2);
				b /= 10;
				int num2 = b;
				int ioperand4 = 10;
				int rem3 = num2 % ioperand4;
				int num3 = global::System.Math.Abs(rem3);
				b /= 10;
				array[index] = (byte)(num1 | (num3 << 4));
			}
			 bool flag3 = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag3)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQS390PackedDecimalSupport", "convertToPackedDecimal(int)", array);
			}
			return array;
		}

		/// <summary>
		/// Encodes a value within +/-999999999999999 into 8 bytes: fifteen digits plus the sign
		/// nibble, using the same layout as the int overload.
		/// </summary>
		protected internal static byte[] convertToPackedDecimal(long b)
		{ 
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.MQS390PackedDecimalSupport", "convertToPackedDecimal(long)", new object[1] {
					global::java.lang.Long.valueOf(b)
				});
			}
			if(b > 999999999999999L || b < -999999999999999L)
			{
				 global::java.io.IOException ex = new global::java.io.IOException("Outside of range for long packed decimal (0+/-999999999999999)");
				 bool flag2 = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
				if(flag2)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.MQS390PackedDecimalSupport", "convertToPackedDecimal(long)", ex);
				}
				throw global::java.lang.Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			byte[] array = new byte[8];
			int i = (b >= 0L) ? 1 : 0;
			long ioperand5 = b;
			long ioperand6 = 10L;
			long rem = ioperand5 % ioperand6;
			// The remainder is below 10 in magnitude, so the cast to int keeps the digit exactly.
			int num = (int)global::System.Math.Abs(rem);
			b /= 10L;
			if(i == 1)
			{
				array[7] = (byte)((num << 4) | 12);
			}
			else
			{
				array[7] = (byte)((num << 4) | 13);
			}
			// Bytes 6 down to 0 take the fourteen digits that remain after the units digit.
			for(int index = 6; index >= 0; --index)
			{
				long ioperand0 = b;
				long ioperand1 = 10L;
				long rem2 = ioperand0 % ioperand1;
				int num1 = (int)global::System.Math.Abs(rem2);
				b /= 10L;
				long num2 = b;
				long ioperand2 = 10L;
				long rem3 = num2 % ioperand2;
				int num3 = (int)global::System.Math.Abs(rem3);
				b /= 10L;
				array[index] = (byte)(num1 | (num3 << 4));
			}
			 bool flag3 = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag3)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.MQS390PackedDecimalSupport", "convertToPackedDecimal(long)", array);
			}
			return array;
		}
	
        /// <summary>
        /// Passes the environment from MQSESSION.getJmqiEnv() to the base class, then only records
        /// trace entry and exit.
        /// </summary>
        public MQS390PackedDecimalSupport()
            : base(MQSESSION.getJmqiEnv())
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQS390PackedDecimalSupport", "<init>()");
			}
			 bool flag2 = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag2)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQS390PackedDecimalSupport", "<init>()");
			}
		}
	
		/// <summary>
		/// Runs once, before the class is first used, and records the sccsid constant when tracing
		/// is on.
		/// </summary>
		static MQS390PackedDecimalSupport()
		{
			bool flag = global::com.ibm.msg.client.commonservices.trace.Trace.isOn;
			if(flag)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQS390PackedDecimalSupport", "static", "SCCS id", sccsid);
			}
		}
	}
}
