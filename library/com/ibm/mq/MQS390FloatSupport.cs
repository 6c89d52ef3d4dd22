/*
 * Converts numbers between IEEE 754 binary floating point and the S/390 floating-point bit layout,
 * in 32-bit and 64-bit widths. The S/390 layout used here has a sign bit, a seven-bit exponent
 * biased by 64 that counts powers of sixteen, and a fraction below it. Each conversion splits the
 * input into sign, exponent and fraction with the class's mask constants. It then rescales the
 * exponent between powers of two and powers of sixteen by a factor of four, shifts the fraction to
 * match, and reassembles the bits in the other layout. The methods are static and share only the
 * constants, so they can be called in any order; the trace calls around each path do not change
 * results.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq
{
	/// <summary>
	/// Holds only static conversions and constants; an instance keeps no state of its own.
	/// </summary>
	[Modifiers(Modifiers.Super)]
	internal sealed class MQS390FloatSupport : jmqi.JmqiObject
	{
		/// <summary>
		/// Reads a 64-bit S/390 pattern and returns the IEEE double. The power of sixteen becomes a
		/// power of two by multiplying by four. The 56-bit fraction drops three bits to fit IEEE's
		/// 53, then shifts left until its leading one sits at DOUBLE_MANTISSA_MSB_MASK. Example:
		/// 0x4110000000000000 gives exponent 4 and mantissa 0x2000000000000; three left shifts give
		/// 2^52 with exponent 1, and adding DOUBLE_BIAS gives field 1023, which is 1.0.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 176, 103, 222, 103, 223, 17, 144, 143, 99, 103, 186, 166, 106, 103, 182,
			162, 108, 172, 133, 166, 166, 131, 166, 106, 166, 106, 103, 102, 226, 69, 127,
			1, 102, 103, 162, 106, 103, 186, 166, 109, 99, 103, 180, 107, 103, 183, 195,
			103, 180, 107, 103, 183, 227, 69, 100, 99, 206, 139, 135, 167, 142, 135, 103,
			223, 18, 108, 103, 183
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static double longS390BitsToDouble(long b)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", new object[] { java.lang.Long.valueOf(b) });
			}
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", "S390 bit pattern = " + java.lang.Long.toString(b, 16));
			}
			bool positive = (b & DOUBLE_SIGN_MASK) == 0L;
			// Both zero patterns return at once, so the sign of zero is kept and the normalising
			// loop never runs on an empty fraction.
			if ((b & long.MaxValue) == 0L)
			{
				if (positive)
				{
					if (Trace.isOn)
					{
						Trace.exit("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(0.0), 1);
					}
					return 0.0;
				}
				double negativeZero = -0.0;
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(negativeZero), 2);
				}
				return negativeZero;
			}
			long s390Mantissa = b & S390_DOUBLE_MANTISSA_MASK;
			long s390Exponent = b & S390_DOUBLE_EXPONENT_MASK;
			s390Exponent >>= 56;
			s390Exponent -= 64L;
			long exponent = s390Exponent * 4L;
			long mantissa = s390Mantissa;
			mantissa >>= 3;
			// At or below the smallest normal exponent the result is an IEEE subnormal. An
			// exponent field of zero scales the fraction by the same power as field one, so the
			// single extra right shift accounts for the missing hidden bit. Each further step
			// raises the exponent toward -1022 and drops one low fraction bit.
			if (exponent <= -1022L)
			{
				mantissa >>= 1;
				while (exponent < -1022L)
				{
					exponent += 1L;
					mantissa >>= 1;
				}
			}
			// Normalising stops at -1022, so a fraction that cannot reach a leading one stays in
			// subnormal form instead of taking an exponent below the IEEE range.
			while (mantissa != 0L && (mantissa & DOUBLE_MANTISSA_MSB_MASK) == 0L && exponent > -1022L)
			{
				mantissa <<= 1;
				exponent -= 1L;
			}
			if (exponent < -1045L)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(0.0), 3);
				}
				return 0.0;
			}
			double result;
			if (exponent > 1024L)
			{
				if (positive)
				{
					if (Trace.isOn)
					{
						Trace.data("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", "overflow - returning +INFINITY");
					}
					result = double.PositiveInfinity;
					if (Trace.isOn)
					{
						Trace.exit("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(result), 4);
					}
					return result;
				}
				if (Trace.isOn)
				{
					Trace.data("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", "overflow - returning -INFINITY");
				}
				result = double.NegativeInfinity;
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(result), 5);
				}
				return result;
			}
			long ieeeBits = 0L;
			if (!positive)
			{
				ieeeBits |= DOUBLE_SIGN_MASK;
			}
			// The bias is 1022 rather than 1023 because this exponent counts the leading one as
			// the first bit after the binary point, so exponent 1 means 1.x times 2 to the 0.
			exponent += DOUBLE_BIAS;
			exponent <<= 52;
			ieeeBits |= exponent;
			// Masking drops the leading one, which IEEE implies for normal values.
			mantissa &= DOUBLE_MANTISSA_MASK;
			ieeeBits |= mantissa;
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", "IEEE bit pattern = " + java.lang.Long.toString(ieeeBits, 16));
			}
			DoubleConverter doubleConverter = default(DoubleConverter);
			result = DoubleConverter.ToDouble(ieeeBits, ref doubleConverter);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.MQS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(result), 6);
			}
			return result;
		}

		/// <summary>
		/// Follows the same steps as the double version on a 32-bit pattern. The 24-bit S/390
		/// fraction already matches an IEEE single mantissa with its hidden bit, so there is no
		/// right shift of three. Example: 0x41100000 gives exponent 4 and mantissa 0x100000; three
		/// left shifts put the one at FLOAT_MANTISSA_MSB_MASK with exponent 1, and adding
		/// FLOAT_BIAS gives field 127, which is 1.0f.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 230, 103, 190, 103, 180, 142, 137, 131, 103, 186, 166, 102, 103, 182, 162, 
			104, 168, 133, 165, 165, 131, 134, 166, 102, 102, 102, 226, 69, 116, 102, 102, 
			162, 105, 103, 186, 166, 105, 99, 103, 103, 183, 195, 103, 103, 183, 227, 69, 
			99, 99, 202, 135, 135, 167, 138, 135, 103, 191, 18, 107, 103, 183
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static float intS390BitsToFloat(int b)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.MQS390FloatSupport", "intS390BitsToFloat(int)", new object[] { java.lang.Integer.valueOf(b) });
			}
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQS390FloatSupport", "intS390BitsToFloat(int)", "sccsid = @(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQS390FloatSupport.java");
			}
			bool positive = (b & FLOAT_SIGN_MASK) == 0;
			if ((b & int.MaxValue) == 0)
			{
				if (positive)
				{
					if (Trace.isOn)
					{
						Trace.exit("com.ibm.mq.MQS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(0f), 1);
					}
					return 0f;
				}
				float negativeZero = -0f;
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.MQS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(negativeZero), 2);
				}
				return negativeZero;
			}
			int s390Mantissa = b & S390_FLOAT_MANTISSA_MASK;
			int s390Exponent = b & S390_FLOAT_EXPONENT_MASK;
			s390Exponent >>= 24;
			s390Exponent -= 64;
			int exponent = s390Exponent * 4;
			int mantissa = s390Mantissa;
			// Same subnormal preparation as the double conversion, with -126 as the smallest
			// normal exponent.
			if (exponent <= -126)
			{
				mantissa >>= 1;
				while (exponent < -126)
				{
					exponent++;
					mantissa >>= 1;
				}
			}
			while (mantissa != 0 && (mantissa & FLOAT_MANTISSA_MSB_MASK) == 0 && exponent > -126)
			{
				mantissa <<= 1;
				exponent--;
			}
			if (exponent < -149)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.MQS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(0f), 3);
				}
				return 0f;
			}
			float result;
			// The largest S/390 exponent, 63 times 4, is 252, so single values beyond the IEEE
			// range become a signed infinity instead of overflowing the exponent field.
			if (exponent > 128)
			{
				if (positive)
				{
					result = float.PositiveInfinity;
					if (Trace.isOn)
					{
						Trace.exit("com.ibm.mq.MQS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(result), 4);
					}
					return result;
				}
				result = float.NegativeInfinity;
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.MQS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(result), 5);
				}
				return result;
			}
			int ieeeBits = 0;
			if (!positive)
			{
				ieeeBits |= FLOAT_SIGN_MASK;
			}
			exponent += FLOAT_BIAS;
			exponent <<= 23;
			ieeeBits |= exponent;
			mantissa &= FLOAT_MANTISSA_MASK;
			ieeeBits |= mantissa;
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQS390FloatSupport", "intS390BitsToFloat(int)", "IEEE Bit pattern = " + java.lang.Integer.toString(ieeeBits, 16));
			}
			FloatConverter floatConverter = default(FloatConverter);
			result = FloatConverter.ToFloat(ieeeBits, ref floatConverter);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.MQS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(result), 6);
			}
			return result;
		}

		/// <summary>
		/// Converts an IEEE double to S/390 bits. The IEEE exponent field minus 1022 gives a power
		/// of two for a fraction of the form 0.1..., which is rounded up to a multiple of four to
		/// become a power of sixteen; the fraction is then shifted right by the leftover bits.
		/// Example: 1.0 has field 1023, so exponent 1, remainder 1 and S/390 exponent 0x41. The
		/// fraction 2^52, moved left three and right three, gives 0x4110000000000000. Throws
		/// IOException when the exponent needs more than seven bits.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			73, 103, 255, 0, 69, 104, 103, 255, 17, 69, 144, 175, 103, 182, 194, 140, 133, 169, 
			204, 118, 139, 100, 107, 199, 101, 197, 168, 131, 105, 110, 194, 230, 69, 134, 
			102, 133, 104, 106, 226, 69, 121, 102, 167, 235, 73, 105, 118, 102, 103, 226, 69, 
			103, 103, 191, 11, 108, 103, 177, 136, 134, 103, 212, 103, 183, 195, 99, 168, 135, 
			99, 174, 135, 103, 223, 18, 103, 183
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static long doubleToS390LongBits(double b)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.MQS390FloatSupport", "doubleToS390LongBits(double)", new object[] { java.lang.Double.valueOf(b) });
			}
			long ieeeBits = java.lang.Double.doubleToLongBits(b);
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQS390FloatSupport", "doubleToS390LongBits(double)", "IEEE double bit pattern= " + java.lang.Long.toString(ieeeBits, 16));
			}
			bool positive = (ieeeBits & DOUBLE_SIGN_MASK) == 0L;
			// Either zero is returned unchanged: positive zero is all zero bits and negative zero
			// is only the sign bit, and both read the same way in the S/390 layout.
			if ((ieeeBits & long.MaxValue) == 0L)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.MQS390FloatSupport", "doubleToS390LongBits(double)", java.lang.Long.valueOf(ieeeBits), 1);
				}
				return ieeeBits;
			}
			long exponent = ieeeBits & DOUBLE_EXPONENT_MASK;
			exponent = (long)((ulong)exponent >> 52);
			exponent -= DOUBLE_BIAS;
			long mantissa = ieeeBits & DOUBLE_MANTISSA_MASK;
			// Dividing the absolute value and negating afterwards gives the ceiling of exponent/4
			// for both signs. Example: 0.25 has exponent -1, remainder 1 and S/390 exponent 0; the
			// fraction moves right one place, giving 0x4040000000000000.
			long remainder = Math.Abs(exponent) % 4L;
			long s390Exponent = Math.Abs(exponent) / 4L;
			if (exponent > 0L && remainder != 0L)
			{
				s390Exponent += 1L;
			}
			if (exponent < 0L)
			{
				s390Exponent = -s390Exponent;
			}
			s390Exponent += S390_DOUBLE_BIAS;
			long fraction = mantissa;
			// Subnormals have no hidden bit, and their zero field stands for the same power as
			// field one. So instead of setting the leading one, the fraction moves left one place
			// to keep its scale.
			if (exponent > -1022L)
			{
				fraction |= DOUBLE_MANTISSA_MSB_MASK;
			}
			else
			{
				fraction <<= 1;
			}
			// Lifts the 53-bit mantissa three places so its leading one lands at the top of the
			// 56-bit S/390 fraction before alignment.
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
					// For a subnormal whose bits under the literal mask are all zero, one group of
					// four bits is taken from the exponent before the right shift, so fewer low
					// bits are lost.
					if (exponent == -1022L && (fraction & 67553994410557440L) == 0L)
					{
						fraction <<= 4;
						s390Exponent -= 1L;
					}
					fraction = (long)((ulong)fraction >> (int)remainder);
				}
			}
			// Subnormal fractions shift left four bits at a time, each lowering the S/390 exponent
			// by one, until the masked bits are nonzero or the fraction is empty.
			if (exponent == -1022L)
			{
				while (fraction != 0L && (fraction & 67553994410557440L) == 0L)
				{
					fraction <<= 4;
					s390Exponent -= 1L;
				}
			}
			// Infinities and NaNs have an all-ones exponent field, giving exponent 1025 and S/390
			// exponent 321, so they throw here, as does every double with exponent above 252.
			if (s390Exponent > 127L)
			{
				if (Trace.isOn)
				{
					Trace.data("com.ibm.mq.MQS390FloatSupport", "doubleToS390LongBits(double)", "Exponent = " + s390Exponent);
				}
				java.io.IOException ex = new java.io.IOException("Number outside of range for double precision S/390 Float");
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.MQS390FloatSupport", "doubleToS390LongBits(double)", ex);
				}
				throw ex;
			}
			// A negative S/390 exponent means the value is too small to hold, and the method
			// returns positive zero, dropping the sign.
			if (s390Exponent < 0L)
			{
				if (Trace.isOn)
				{
					Trace.data("com.ibm.mq.MQS390FloatSupport", "doubleToS390LongBits(double)", "Number too small to represent, rounding to zero");
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.MQS390FloatSupport", "doubleToS390LongBits(double)", java.lang.Long.valueOf(0L), 2);
				}
				return 0L;
			}
			long exponentBits = s390Exponent & 127L;
			long result = exponentBits << 56;
			if (!positive)
			{
				result |= DOUBLE_SIGN_MASK;
			}
			result |= fraction;
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQS390FloatSupport", "doubleToS390LongBits(double)", "S390 bit pattern = " + java.lang.Long.toString(result, 16));
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.MQS390FloatSupport", "doubleToS390LongBits(double)", java.lang.Long.valueOf(result), 3);
			}
			return result;
		}

		/// <summary>
		/// Single-width counterpart of the double-to-S/390 conversion; the 24-bit fraction with its
		/// hidden one needs no left shift of three. Example: 1.0f gives exponent 1, S/390 exponent
		/// 0x41, and fraction 0x800000 shifted right three to 0x100000, so the result is
		/// 0x41100000. Unlike the double version, it has no range check and masks the exponent to
		/// seven bits.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			161, 98, 103, 255, 0, 69, 104, 103, 223, 17, 142, 169, 103, 182, 194, 136, 133, 165, 
			136, 101, 232, 69, 115, 138, 100, 104, 198, 100, 197, 167, 99, 101, 132, 102, 106, 
			226, 69, 111, 102, 166, 100, 234, 77, 101, 102, 110, 102, 102, 194, 98, 135, 135, 
			99, 170, 135, 103, 191, 18, 103, 183
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static int floatToS390IntBits(float b)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.MQS390FloatSupport", "floatToS390IntBits(float)", new object[] { java.lang.Float.valueOf(b) });
			}
			int ieeeBits = java.lang.Float.floatToIntBits(b);
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQS390FloatSupport", "floatToS390IntBits(float)", "IEEE bit pattern = " + java.lang.Integer.toString(ieeeBits, 16));
			}
			bool positive = (ieeeBits & FLOAT_SIGN_MASK) == 0;
			if ((ieeeBits & int.MaxValue) == 0)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.MQS390FloatSupport", "floatToS390IntBits(float)", java.lang.Integer.valueOf(ieeeBits), 1);
				}
				return ieeeBits;
			}
			int exponent = ieeeBits & FLOAT_EXPONENT_MASK;
			exponent = (int)((uint)exponent >> 23);
			exponent -= FLOAT_BIAS;
			int mantissa = ieeeBits & FLOAT_MANTISSA_MASK;
			// The hidden bit is added here for normal values; the compensating one-place shift for
			// subnormals comes later, after alignment, unlike in the double version.
			if (exponent > -126)
			{
				mantissa |= FLOAT_MANTISSA_MSB_MASK;
			}
			int remainder = Math.Abs(exponent) % 4;
			int s390Exponent = Math.Abs(exponent) / 4;
			if (exponent > 0 && remainder != 0)
			{
				s390Exponent++;
			}
			if (exponent < 0)
			{
				s390Exponent = -s390Exponent;
			}
			s390Exponent += S390_FLOAT_BIAS;
			int fraction = mantissa;
			int shift;
			if (remainder > 0)
			{
				if (exponent > 0)
				{
					shift = 4 - remainder;
					fraction = (int)((uint)fraction >> shift);
				}
				else
				{
					if (exponent == -126 && (fraction & 15728640) == 0)
					{
						fraction <<= 4;
						s390Exponent--;
					}
					shift = remainder;
					fraction = (int)((uint)fraction >> shift);
				}
			}
			// Subnormal fractions get the one-place shift that stands in for the hidden bit, then
			// the same four-bit normalising loop as the double conversion.
			if (exponent == -126)
			{
				fraction <<= 1;
				while (fraction != 0 && (fraction & 15728640) == 0)
				{
					fraction <<= 4;
					s390Exponent--;
				}
			}
			int exponentBits = s390Exponent & 127;
			int result = exponentBits << 24;
			if (!positive)
			{
				result |= FLOAT_SIGN_MASK;
			}
			result |= fraction;
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQS390FloatSupport", "floatToS390IntBits(float)", "S390 Bit pattern = " + java.lang.Integer.toString(result, 16));
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.MQS390FloatSupport", "floatToS390IntBits(float)", java.lang.Integer.valueOf(result), 2);
			}
			return result;
		}

		/// <summary>
		/// Passes the environment returned by MQSESSION.getJmqiEnv() to the base class; apart from
		/// that it only traces entry and exit.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			11, 109, 103, 144, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQS390FloatSupport() : base(MQSESSION.getJmqiEnv())
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQS390FloatSupport", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQS390FloatSupport", "<init>()");
			}
		}

		/// <summary>
		/// Traces the sccsid string once, when the type is first initialised, if tracing is on.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			0, 103, 155
		})]
		static MQS390FloatSupport()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQS390FloatSupport", "static", "SCCS id", sccsid);
			}
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void dt()
		{
		}

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQS390FloatSupport.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Top bit only: the sign in both the IEEE and S/390 double layouts.
		/// </summary>
		private const long DOUBLE_SIGN_MASK = -9223372036854775808L;

		private const long DOUBLE_EXPONENT_MASK = 9218868437227405312L;

		private const long DOUBLE_MANTISSA_MASK = 4503599627370495L;

		private const long DOUBLE_MANTISSA_MSB_MASK = 4503599627370496L;

		/// <summary>
		/// One less than the IEEE double bias, because the conversions count the leading one as a
		/// fraction bit.
		/// </summary>
		private const long DOUBLE_BIAS = 1022L;

		private const int S390_DOUBLE_BIAS = 64;

		/// <summary>
		/// Seven exponent bits directly below the sign in the S/390 double layout.
		/// </summary>
		private const long S390_DOUBLE_EXPONENT_MASK = 9151314442816847872L;

		/// <summary>
		/// Low 56 bits: the S/390 double fraction.
		/// </summary>
		private const long S390_DOUBLE_MANTISSA_MASK = 72057594037927935L;

		private const int FLOAT_SIGN_MASK = -2147483648;

		private const int FLOAT_EXPONENT_MASK = 2139095040;

		private const int FLOAT_MANTISSA_MASK = 8388607;

		private const int FLOAT_MANTISSA_MSB_MASK = 8388608;

		/// <summary>
		/// One less than the IEEE single bias, for the same reason as DOUBLE_BIAS.
		/// </summary>
		private const int FLOAT_BIAS = 126;

		private const int S390_FLOAT_BIAS = 64;

		/// <summary>
		/// Seven exponent bits below the sign in the S/390 single layout, above its 24-bit
		/// fraction.
		/// </summary>
		private const int S390_FLOAT_EXPONENT_MASK = 2130706432;

		private const int S390_FLOAT_MANTISSA_MASK = 16777215;
	}
}
