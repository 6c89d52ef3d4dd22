/*
 * Converts between IEEE 754 binary floats and the hexadecimal floating-point layout, in which a
 * value is a sign bit, a 7-bit excess-64 power of 16 and a fraction (24 bits for single, 56 for
 * double) whose leading hex digit is nonzero when normalized. The four static methods share no
 * state; each works on raw bit patterns obtained or rebuilt through the Java bit-conversion
 * helpers. Both directions read the binary significand as 0.1m times a power of two, so a binary
 * exponent e maps to a hex exponent of ceil(e/4), and the fraction is shifted right by the gap
 * between 4*ceil(e/4) and e. When tracing is on, each entry and each return point is reported,
 * with a distinct index per return.
 */
#pragma warning disable 1591

namespace com.ibm.msg.client.jms.@internal
{
	using System;
	
	public class Float390 : java.lang.Object
	{
		[IKVM.Attributes.LineNumberTable(36)]
		public Float390()
		{
			return;
		}

		/// <summary>
		/// Encodes a double as 64 hexadecimal-format bits. Throws IOException when the hex exponent
		/// would exceed 127, which covers values from 16 to the 63rd power upward as well as
		/// infinities and NaN, whose biased exponent 2047 yields 321; values below the smallest hex
		/// exponent become positive zero. Trace of 1.0: 1023 minus 1022 is 1, ceil(1/4) is 1, plus
		/// 64 is 65; the hidden bit moved to bit 55 and shifted right 3 lands at bit 52, giving
		/// 0x4110000000000000.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.LineNumberTable(new byte[] { 79, 103, 255, 0, 69, 168, 176, 175, 103, 182, 194, 140, 133, 169, 204, 118, 139, 100, 107, 199, 101, 197, 168, 131, 105, 110, 194, 230, 69, 134, 102, 133, 104, 106, 226, 69, 121, 102, 167, 235, 73, 105, 118, 102, 103, 226, 69, 135, 140, 103, 177, 168, 166, 103, 183, 195, 99, 168, 135, 99, 174, 135, 103, 183 }), IKVM.Attributes.Throws(typeof(java.io.IOException))]
		protected internal static long doubleToS390LongBits(double ieeeDouble)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.Float390", "doubleToS390LongBits(double)", new object[]{java.lang.Double.valueOf(ieeeDouble)});
			}
			long bits = java.lang.Double.doubleToLongBits(ieeeDouble);
			int positive = ((bits & -9223372036854775808L) == 0L) ? 1 : 0;
			// Both zeros return their own pattern unchanged, which already matches the hex layout:
			// all zero, or only the sign bit for -0.0.
			if ((bits & 9223372036854775807L) == 0L)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "doubleToS390LongBits(double)", java.lang.Long.valueOf(bits), 1);
				}
				return bits;
			}
			long exponent = bits & 9218868437227405312L;
			exponent = (long)((ulong)exponent >> 52);
			// Subtracting 1022 rather than 1023 makes the value 0.1m times 2^exponent, a
			// significand in [0.5, 1), the same fraction convention the hex format uses;
			// subnormals come out as -1022.
			exponent -= 1022L;
			long mantissa = bits & 4503599627370495L;
			long absExponent = java.lang.Math.abs(exponent);
			long divisor = 4L;
			long modResult;
			if (divisor == -1L)
			{
				modResult = 0L;
			}
			else
			{
				// The remainder is how far the exponent sits from a multiple of 4 and becomes the
				// fraction shift below.
				modResult = absExponent % divisor;
			}
			long remainder = modResult;
			long quotient = java.lang.Math.abs(exponent) / 4L;
			long s390Exponent = quotient;
			// A positive exponent is rounded up to the next multiple of 4; for negatives,
			// truncating division toward zero already gives the ceiling, e.g. -5 yields hex
			// exponent -1 and a right shift of 1.
			if (exponent > 0L && remainder != 0L)
			{
				s390Exponent += 1L;
			}
			if (exponent < 0L)
			{
				s390Exponent = -s390Exponent;
			}
			s390Exponent += 64L;
			long fraction = mantissa;
			// Normal numbers gain the implicit leading 1 at bit 52; a subnormal has none, and its
			// value m times 2^-1074 equals 2m in the bit-52 units used at exponent -1022, hence
			// the left shift.
			if (exponent > -1022L)
			{
				fraction |= 4503599627370496L;
			}
			else
			{
				fraction <<= 1;
			}
			// Moving the significand up 3 places puts its top at bit 55, the top of the 56-bit hex
			// fraction, and leaves three zero low bits, so the later right shift of at most 3
			// loses nothing.
			fraction <<= 3;
			if (remainder > 0L)
			{
				if (exponent > 0L)
				{
					int shift = (int)(4L - remainder);
					fraction = (long)((ulong)fraction >> shift);
				}
				else
				{
					// For a subnormal whose leading hex digit (bits 52 to 55) is empty, the
					// fraction first moves up a whole digit and the hex exponent drops by one,
					// keeping the value unchanged.
					if (exponent == -1022L && (fraction & 67553994410557440L) == 0L)
					{
						fraction <<= 4;
						s390Exponent -= 1L;
					}
					fraction = (long)((ulong)fraction >> (int)remainder);
				}
			}
			// Subnormal input can leave leading zero hex digits; each 4-bit left shift is paired
			// with one lower hex exponent until the leading digit is nonzero. Normal inputs skip
			// this because the hidden bit already lies in that digit.
			if (exponent == -1022L)
			{
				while (fraction != 0L && (fraction & 67553994410557440L) == 0L)
				{
					fraction <<= 4;
					s390Exponent -= 1L;
				}
			}
			// The exponent field holds only 7 bits, so anything above 127 is reported as an error
			// instead of being saturated.
			if (s390Exponent > 127L)
			{
				java.io.IOException ex = new java.io.IOException("Number outside of range for double precision S/390 Float");
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.jms.internal.Float390", "doubleToS390LongBits(double)", ex);
				}
				throw ex;
			}
			// Underflow returns positive zero, dropping the sign, unlike the zero-input case
			// above.
			if (s390Exponent < 0L)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "doubleToS390LongBits(double)", java.lang.Long.valueOf(0L), 2);
				}
				return 0L;
			}
			long maskedExponent = s390Exponent & 127L;
			// Exponent goes to bits 56 to 62, the sign to bit 63, and the fraction fills the low
			// 56 bits.
			long result = maskedExponent << 56;
			if (positive == 0)
			{
				result |= -9223372036854775808L;
			}
			result |= fraction;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "doubleToS390LongBits(double)", java.lang.Long.valueOf(result), 3);
			}
			return result;
		}

		/// <summary>
		/// Single-precision counterpart, producing a 32-bit word with a 24-bit fraction. Every
		/// finite float lands at a hex exponent far inside 0 to 127, so no range check is made and
		/// the field is just masked to 7 bits. The 24-bit significand is not pre-shifted, so the
		/// right shift of up to 3 truncates low bits rather than rounding. Trace of 1.0f: 127 minus
		/// 126 is 1, hex exponent 65, bit 23 shifted right 3 to bit 20, result 0x41100000.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.LineNumberTable(new byte[] { 160, 165, 103, 255, 0, 69, 168, 174, 169, 103, 182, 194, 136, 133, 165, 136, 101, 232, 69, 115, 138, 100, 104, 198, 100, 197, 167, 99, 101, 132, 102, 106, 226, 69, 111, 102, 166, 100, 234, 77, 101, 102, 110, 102, 102, 194, 98, 135, 135, 99, 170, 135, 103, 183 }), IKVM.Attributes.Throws(typeof(java.io.IOException))]
		protected internal static int floatToS390IntBits(float ieeeFloat)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.Float390", "floatToS390IntBits(float)", new object[]{java.lang.Float.valueOf(ieeeFloat)});
			}
			int bits = java.lang.Float.floatToIntBits(ieeeFloat);
			int positive = ((bits & int.MinValue) != 0) ? 0 : 1;
			// Both zeros pass through unchanged, with only the sign bit set for -0.0f.
			if ((bits & int.MaxValue) == 0)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "floatToS390IntBits(float)", java.lang.Integer.valueOf(bits), 1);
				}
				return bits;
			}
			int exponent = bits & 2139095040;
			exponent = (int)((uint)exponent >> 23);
			exponent -= 126;
			int mantissa = bits & 8388607;
			// Only normal floats (exponent above -126) receive the hidden bit at bit 23.
			if (exponent > -126)
			{
				mantissa |= 8388608;
			}
			int absExponent = java.lang.Math.abs(exponent);
			int divisor = 4;
			int modResult;
			if (divisor == -1)
			{
				modResult = 0;
			}
			else
			{
				modResult = absExponent % divisor;
			}
			int remainder = modResult;
			int quotient = java.lang.Math.abs(exponent) / 4;
			int s390Exponent = quotient;
			if (exponent > 0 && remainder != 0)
			{
				s390Exponent += 1;
			}
			if (exponent < 0)
			{
				s390Exponent = -s390Exponent;
			}
			s390Exponent += 64;
			int fraction = mantissa;
			if (remainder > 0)
			{
				if (exponent > 0)
				{
					int shift = 4 - remainder;
					fraction = (int)((uint)fraction >> shift);
				}
				else
				{
					// Bits 20 to 23 form the leading hex digit; an empty one on a subnormal is
					// moved up a digit before the alignment shift.
					if (exponent == -126 && (fraction & 15728640) == 0)
					{
						fraction <<= 4;
						s390Exponent--;
					}
					int shift = remainder;
					fraction = (int)((uint)fraction >> shift);
				}
			}
			// For a subnormal, the doubling that the double path does up front happens here after
			// alignment, followed by whole-digit normalization.
			if (exponent == -126)
			{
				fraction <<= 1;
				while (fraction != 0 && (fraction & 15728640) == 0)
				{
					fraction <<= 4;
					s390Exponent--;
				}
			}
			int maskedExponent = s390Exponent & 127;
			int result = maskedExponent << 24;
			if (positive == 0)
			{
				result |= int.MinValue;
			}
			result |= fraction;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "floatToS390IntBits(float)", java.lang.Integer.valueOf(result), 2);
			}
			return result;
		}

		/// <summary>
		/// Decodes a 32-bit hex-format word into a float. Only an all-zero magnitude gives a signed
		/// zero. Otherwise the binary exponent is (field - 64) * 4, and the fraction is shifted
		/// left one bit at a time, lowering the exponent, until bit 23, the IEEE hidden-bit
		/// position, is set; exponents above 128 become signed infinity. Trace of 0x41100000: field
		/// 65 gives exponent 4, fraction 0x100000 needs 3 shifts, exponent 1, biased 127, mantissa
		/// 0, so 1.0f.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.LineNumberTable(new byte[] { 161, 27, 103, 254, 69, 174, 169, 99, 103, 186, 166, 102, 103, 182, 194, 104, 168, 133, 165, 165, 131, 134, 166, 102, 102, 102, 226, 69, 116, 102, 102, 162, 137, 103, 186, 166, 105, 131, 103, 103, 183, 227, 69, 103, 103, 183, 227, 70, 99, 99, 202, 135, 135, 167, 138, 135, 107, 103, 183 }), IKVM.Attributes.Throws(typeof(java.io.IOException))]
		protected internal static float intS390BitsToFloat(int floatBits)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.Float390", "intS390BitsToFloat(int)", new object[]{java.lang.Integer.valueOf(floatBits)});
			}
			int positive = ((floatBits & int.MinValue) != 0) ? 0 : 1;
			if ((floatBits & int.MaxValue) == 0)
			{
				if (positive != 0)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "intS390BitsToFloat(int)", java.lang.Float.valueOf(0f), 1);
					}
					return 0f;
				}
				float negativeZero = -0f;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "intS390BitsToFloat(int)", java.lang.Float.valueOf(negativeZero), 2);
				}
				return negativeZero;
			}
			else
			{
				int mantissa = floatBits & 16777215;
				int s390Exponent = floatBits & 2130706432;
				s390Exponent = (int)((uint)s390Exponent >> 24);
				s390Exponent -= 64;
				int exponent = s390Exponent * 4;
				int fraction = mantissa;
				// At or below -126 the value cannot be a normal float. The fraction is shifted
				// right one bit per exponent step up to -126, plus one extra bit that undoes the
				// encoder's subnormal doubling; bits shifted out are lost.
				if (exponent <= -126)
				{
					fraction = (int)((uint)fraction >> 1);
					while (exponent < -126)
					{
						exponent += 1;
						fraction = (int)((uint)fraction >> 1);
					}
				}
				// Normalization stops at -126, so a value in subnormal range is not shifted
				// further.
				while (fraction != 0 && (fraction & 8388608) == 0 && exponent > -126)
				{
					fraction <<= 1;
					exponent -= 1;
				}
				if (exponent < -149)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "intS390BitsToFloat(int)", java.lang.Float.valueOf(0f), 3);
					}
					return 0f;
				}
				if (exponent > 128)
				{
					float infinity;
					if (positive != 0)
					{
						infinity = float.PositiveInfinity;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "intS390BitsToFloat(int)", java.lang.Float.valueOf(infinity), 4);
						}
						return infinity;
					}
					infinity = float.NegativeInfinity;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "intS390BitsToFloat(int)", java.lang.Float.valueOf(infinity), 5);
					}
					return infinity;
				}
				else
				{
					int resultBits = 0;
					if (positive == 0)
					{
						resultBits |= int.MinValue;
					}
					// Rebiasing by 126 matches the 0.1m convention, so -126 gives an exponent
					// field of 0; masking removes the hidden bit from the stored mantissa.
					exponent += 126;
					exponent <<= 23;
					resultBits |= exponent;
					fraction &= 8388607;
					resultBits |= fraction;
					float result = java.lang.Float.intBitsToFloat(resultBits);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "intS390BitsToFloat(int)", java.lang.Float.valueOf(result), 6);
					}
					return result;
				}
			}
		}

		/// <summary>
		/// Decodes a 64-bit hex-format word into a double with the same steps as the float decoder,
		/// using bias 1022 and bit 52 as the hidden-bit position. Trace of 0x4110000000000000:
		/// field 65 gives exponent 4, the fraction at bit 52 shifted right 3 sits at bit 49, three
		/// normalizing shifts reach bit 52 at exponent 1, biased 1023, so 1.0.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Protected | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final), IKVM.Attributes.LineNumberTable(new byte[] { 161, 153, 103, 254, 69, 176, 175, 99, 103, 186, 166, 106, 103, 182, 194, 108, 172, 133, 166, 166, 131, 166, 106, 166, 106, 103, 102, 226, 69, 127, 1, 102, 103, 162, 106, 103, 186, 166, 106, 99, 107, 103, 183, 195, 107, 103, 183, 227, 70, 100, 99, 206, 139, 135, 167, 142, 135, 108, 103, 183 }), IKVM.Attributes.Throws(typeof(java.io.IOException))]
		protected internal static double longS390BitsToDouble(long doubleBits)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.Float390", "longS390BitsToDouble(long)", new object[]{java.lang.Long.valueOf(doubleBits)});
			}
			int positive = ((doubleBits & -9223372036854775808L) != 0L) ? 0 : 1;
			if ((doubleBits & 9223372036854775807L) == 0L)
			{
				if (positive != 0)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "longS390BitsToDouble(long)", java.lang.Double.valueOf(0.0), 1);
					}
					return 0.0;
				}
				double negativeZero = -0.0;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "longS390BitsToDouble(long)", java.lang.Double.valueOf(negativeZero), 2);
				}
				return negativeZero;
			}
			else
			{
				long mantissa = doubleBits & 72057594037927935L;
				long s390Exponent = doubleBits & 9151314442816847872L;
				s390Exponent = (long)((ulong)s390Exponent >> 56);
				s390Exponent -= 64L;
				long exponent = s390Exponent * 4L;
				long fraction = mantissa;
				// Dropping the 3 lowest of the 56 fraction bits brings the top of the first hex
				// digit to bit 52; those 3 bits are truncated, not rounded.
				fraction = (long)((ulong)fraction >> 3);
				if (exponent <= -1022L)
				{
					fraction = (long)((ulong)fraction >> 1);
					while (exponent < -1022L)
					{
						exponent += 1L;
						fraction = (long)((ulong)fraction >> 1);
					}
				}
				while (fraction != 0L && (fraction & 4503599627370496L) == 0L && exponent > -1022L)
				{
					fraction <<= 1;
					exponent -= 1L;
				}
				if (exponent < -1045L)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "longS390BitsToDouble(long)", java.lang.Double.valueOf(0.0), 3);
					}
					return 0.0;
				}
				if (exponent > 1024L)
				{
					double infinity;
					if (positive != 0)
					{
						infinity = double.PositiveInfinity;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "longS390BitsToDouble(long)", java.lang.Double.valueOf(infinity), 4);
						}
						return infinity;
					}
					infinity = double.NegativeInfinity;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "longS390BitsToDouble(long)", java.lang.Double.valueOf(infinity), 5);
					}
					return infinity;
				}
				else
				{
					long resultBits = 0L;
					if (positive == 0)
					{
						resultBits |= -9223372036854775808L;
					}
					exponent += 1022L;
					exponent <<= 52;
					resultBits |= exponent;
					fraction &= 4503599627370495L;
					resultBits |= fraction;
					double result = global::java.lang.Double.longBitsToDouble(resultBits);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.Float390", "longS390BitsToDouble(long)", java.lang.Double.valueOf(result), 6);
					}
					return result;
				}
			}
		}

		/// <summary>
		/// Runs once when the type is first used; with tracing on it records the version string
		/// below.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 180, 103, 187 })]
		static Float390()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.Float390", "static", "SCCS id", sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/Float390.java";

		private const long DOUBLE_SIGN_MASK = -9223372036854775808L;

		private const long DOUBLE_EXPONENT_MASK = 9218868437227405312L;

		private const long DOUBLE_MANTISSA_MASK = 4503599627370495L;

		private const long DOUBLE_MANTISSA_MSB_MASK = 4503599627370496L;

		/// <summary>
		/// 1022 instead of 1023 because the significand is taken as 0.1m in [0.5, 1).
		/// </summary>
		private const long DOUBLE_BIAS = 1022L;

		/// <summary>
		/// Excess-64: a stored field of 64 means 16 to the power 0.
		/// </summary>
		private const int S390_DOUBLE_BIAS = 64;

		/// <summary>
		/// Selects bits 56 to 62, the 7-bit hex exponent field.
		/// </summary>
		private const long S390_DOUBLE_EXPONENT_MASK = 9151314442816847872L;

		private const long S390_DOUBLE_MANTISSA_MASK = 72057594037927935L;

		private const int FLOAT_SIGN_MASK = int.MinValue;

		private const int FLOAT_EXPONENT_MASK = 2139095040;

		private const int FLOAT_MANTISSA_MASK = 8388607;

		private const int FLOAT_MANTISSA_MSB_MASK = 8388608;

		/// <summary>
		/// 126 instead of 127, for the same 0.1m significand convention as the double bias.
		/// </summary>
		private const int FLOAT_BIAS = 126;

		private const int S390_FLOAT_BIAS = 64;

		private const int S390_FLOAT_EXPONENT_MASK = 2130706432;

		private const int S390_FLOAT_MANTISSA_MASK = 16777215;
	}
}
#pragma warning restore 1591
