using System;
using System.Runtime.CompilerServices;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public class JMS390FloatSupport : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/JMS390FloatSupport.java";
		private const string clsName = "JMS390FloatSupport";
		private const long DOUBLE_SIGN_MASK = unchecked((long)0x8000000000000000L);
		private const long DOUBLE_EXPONENT_MASK = unchecked(0x7FF0000000000000L);
		private const long DOUBLE_MANTISSA_MASK = unchecked(0xfffffffffffffL);
		private const long DOUBLE_MANTISSA_MSB_MASK = unchecked(0x10000000000000L);
		private const long DOUBLE_BIAS = 1023 - 1;
		private const int S390_DOUBLE_BIAS = 65 - 1;
		private const long S390_DOUBLE_EXPONENT_MASK = unchecked(0x7F00000000000000L);
		private const long S390_DOUBLE_MANTISSA_MASK = unchecked(0xffffffffffffffL);
		private const int FLOAT_SIGN_MASK = unchecked((int)0x80000000);
		private const int FLOAT_EXPONENT_MASK = unchecked(0x7F800000);
		private const int FLOAT_MANTISSA_MASK = unchecked(0x7fffff);
		private const int FLOAT_MANTISSA_MSB_MASK = unchecked(0x800000);
		private const int FLOAT_BIAS = 127 - 1;
		private const int S390_FLOAT_BIAS = 65 - 1;
		private const int S390_FLOAT_EXPONENT_MASK = unchecked(0x7F000000);
		private const int S390_FLOAT_MANTISSA_MASK = unchecked(0xffffff);
		
		[IKVM.Attributes.Throws(new string[]
			{
				"java.io.IOException"
			}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static long doubleToS390LongBits(double ieeeDouble)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "doubleToS390LongBits(double)", new object[]{java.lang.Double.valueOf(ieeeDouble)});
			long bits = java.lang.Double.doubleToLongBits(ieeeDouble);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, new java.lang.StringBuilder().append("IEEE double bit pattern= ").append(java.lang.Long.toString(bits, 16)).toString(), null);
			// The sign is captured before any masking, since both zero returns and the final
			// assembly depend on it.
			int isPositive = (bits & unchecked((long)0x8000000000000000L)) == 0 ? 1 : 0;
			
			/* Deal with 0 efficiently */
			if ((bits & unchecked(0x7FFFFFFFFFFFFFFFL)) == 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "doubleToS390LongBits(double)", java.lang.Long.valueOf(bits), 1);
				// Returns the IEEE bits unchanged. For +0.0 and -0.0 these equal the S/390 zero
				// patterns, and the sign is preserved.
				return bits;
			}
			long lexp = bits & unchecked(0x7FF0000000000000L);
			lexp = unchecked((long)((ulong)lexp >> 52));
			lexp -= DOUBLE_BIAS;
			long lmantissa = bits & unchecked(0xfffffffffffffL);
			// lexp here is the power of two for a mantissa of form 0.1xxx, because the bias is
			// 1022 rather than 1023. S/390 exponents count powers of 16, so lexp is split into
			// whole hex digits (lint) and a 0..3 bit remainder (lmod). Example: 1.0 gives bits
			// exponent 1023, lexp = 1, lmod = 1, lint = 0, new exponent 1 + 64 = 0x41.
			long lmod = java.lang.Math.abs(lexp) % 4;
			long lint = java.lang.Math.abs(lexp) / 4;
			/* Want the new exponent to be the rounded up quotient */
			long lnewexponent = lint;
			// For positive lexp the quotient rounds up, and the mantissa is shifted right by 4 -
			// lmod to make up the difference. For negative lexp the quotient truncates toward
			// zero, and the mantissa is shifted right by lmod.
			if ((lexp > 0) && (lmod != 0))
				++lnewexponent;
			if (lexp < 0)
				lnewexponent = -lnewexponent;
			lnewexponent += S390_DOUBLE_BIAS;
			long helpmantissa = lmantissa;
			
			// lexp equals -DOUBLE_BIAS only when the IEEE exponent field is 0, which marks a
			// subnormal. Subnormals have no hidden 1 bit to restore.
			if (lexp > -DOUBLE_BIAS)
			{
				/* Not subnormal */
				helpmantissa |= unchecked(0x10000000000000L);
			}
			else
			{
				/* mantissa is subnormal, shift left by one to make room for hidden bit
				for S390 */
				helpmantissa <<= 1;
			}
			
			/* At this point lexp has been adjusted to a power of 2 and mantissa
			has a hidden bit set.  We need to shift the mantissa by (1000 binary) to
			force the mantissa to 0.xxxxx instead of 1.xxxxx */
			helpmantissa <<= 3;
			
			// Only when lexp is a multiple of 4 can the mantissa stay aligned. Continuing the 1.0
			// example: the mantissa 0x10000000000000 becomes 0x80000000000000 after the shift by
			// 3, then 0x10000000000000 after the shift right by 3. That gives 0x4110000000000000.
			if (lmod > 0)
			{
				if (lexp > 0)
				{
					/* Positive number, with lexp not integral multiple of 4 */
					/* Adjust mantissa appropriately to get correct 4n     */
					int i = (int) (4 - lmod);
					// The unsigned shift keeps the vacated high bits at zero. Low mantissa bits
					// shifted out are truncated, not rounded.
					helpmantissa = unchecked((long) ((ulong) helpmantissa >> i));
				}
				else
				{
					/* Negative with lexp not integral multiple of 4 */
					/* Should be subnormal, need to shift left to       */
					/* move MSB into high 4 bits                 */
					if ((lexp == -DOUBLE_BIAS) && ((helpmantissa & unchecked(0xf0000000000000L)) == 0))
					{
						/* only shift in subnormal case and when necessary */
						helpmantissa <<= 4;
						--lnewexponent;
					}
					helpmantissa = unchecked((long) ((ulong) helpmantissa >> (int) lmod));
				}
			}
			
			// For an IEEE subnormal, lexp equals -DOUBLE_BIAS whatever the leading zeros. The
			// exponent here is fixed by shifting whole hex digits (4 bits) and decrementing by one
			// per digit until the top nibble is non-zero.
			if (lexp == -DOUBLE_BIAS)
			{
				/* mantissa is subnormal, lexp is zero */
				/* Shift until a bit is set in high 4 bits of mantissa */
				while (true)
				{
					// Guards the loop: a mantissa of zero would never reach the top nibble.
					if (helpmantissa == 0)
						break;
					if ((helpmantissa & unchecked(0xf0000000000000L)) != 0)
						break;
					helpmantissa <<= 4;
					--lnewexponent;
				}
			}
			// The S/390 exponent field is 7 bits, 0..0x7F. Anything above cannot be represented
			// and raises IOException rather than wrapping.
			if (lnewexponent > 0x7F)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, new java.lang.StringBuilder().append("Exponent outside of range: ").append(lnewexponent).toString(), null);
				java.io.IOException e = new java.io.IOException("Number outside of range for double precision S/390 Float");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "doubleToS390LongBits(double)", e);
				throw e;
			}
			
			// A negative exponent means the value is below the smallest S/390 magnitude, so it is
			// flushed to zero. The sign is dropped, so the result is always positive zero.
			if (lnewexponent < 0)
			{
				/* we have under flowed... */
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, "Exponent outside of range: number too small to " + "represent, rounding to zero", null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "doubleToS390LongBits(double)", java.lang.Long.valueOf(0L), 2);
				return 0;
			}
			
			/* strip away high order bits of lnewexponent */
			long maskedexponent = lnewexponent & 0x7F;
			
			/* shift exponent to correct place */
			long shiftedexponent = maskedexponent << 56;
			
			// The exponent is at most 0x7F here, so the shift to bit 56 cannot reach the sign bit.
			// The mantissa fits in the low 56 bits.
			long intgerValue = shiftedexponent;
			if (isPositive == 0)
			{
				/* Not positive */
				intgerValue |= unchecked((long)0x8000000000000000L);
			}
			intgerValue |= helpmantissa;
			

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, new java.lang.StringBuilder().append("S390 bit pattern = ").append(java.lang.Long.toString(intgerValue, 16)).toString(), null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "doubleToS390LongBits(double)", java.lang.Long.valueOf(intgerValue), 3);
			return intgerValue;
		}
		
		[IKVM.Attributes.Throws(new string[]
			{
				"java.io.IOException"
			}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static int floatToS390IntBits(float ieeeFloat)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "floatToS390IntBits(float)", new object[]{java.lang.Float.valueOf(ieeeFloat)});
			int bits = java.lang.Float.floatToIntBits(ieeeFloat);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, new java.lang.StringBuilder().append("IEEE bit pattern = ").append(java.lang.Integer.toString(bits, 16)).toString(), null);
			int isPositive = (bits & unchecked(FLOAT_SIGN_MASK)) == 0 ? 1 : 0;
			
			/* Deal with 0 efficiently */
			if ((bits & unchecked(0x7FFFFFFF)) == 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "floatToS390IntBits(float)", java.lang.Integer.valueOf(bits), 1);
				// Returns the IEEE bits unchanged. For +0.0f and -0.0f these are already the S/390
				// zero patterns.
				return bits;
			}
			int lexp = bits & unchecked(FLOAT_EXPONENT_MASK);
			lexp = unchecked((int)((uint)lexp >> 23));
			lexp -= FLOAT_BIAS;
			int lmantissa = bits & unchecked(FLOAT_MANTISSA_MASK);
			// Unlike the double path, the hidden bit is restored before the lmod shifts, and no
			// shift by 3 is used. The 24-bit IEEE mantissa is already one bit short of the S/390
			// 24-bit fraction, and the later alignment makes up the difference.
			if (lexp > -FLOAT_BIAS)
			{
				/* Not subnormal */
				lmantissa |= unchecked(FLOAT_MANTISSA_MSB_MASK);
			}
			// lexp is the power of two for a mantissa of form 0.1xxx (bias 126). Example: 1.0f has
			// lexp = 1, so the new exponent is 65 = 0x41, and 0x800000 >> 3 gives 0x100000. The
			// result is 0x41100000.
			int lmod = java.lang.Math.abs(lexp) % 4;
			int lint = java.lang.Math.abs(lexp) / 4;
			/* Want the new exponent to be the rounded up quotient */
			int lnewexponent = lint;
			if ((lexp > 0) && (lmod != 0))
				++lnewexponent;
			if (lexp < 0)
				lnewexponent = -lnewexponent;
			lnewexponent += S390_FLOAT_BIAS;
			int helpmantissa = lmantissa;
			
			if (lmod > 0)
			{
				if (lexp > 0)
				{
					/* Positive number, with lexp not integral multiple of 4 */
					/* Adjust mantissa appropriately to get correct 4n     */
					int i = 4 - lmod;
					helpmantissa = unchecked((int) ((uint) helpmantissa >> i));
				}
				else
				{
					/* Negative with lexp not integral multiple of 4 */
					/* Should be subnormal, need to shift left to       */
					/* move MSB into high 4 bits                 */
					if ((lexp == -FLOAT_BIAS) && ((helpmantissa & unchecked(0xf00000)) == 0))
					{
						/* only shift in subnormal case and when necessary */
						helpmantissa <<= 4;
						--lnewexponent;
					}
					int i = lmod;
					helpmantissa = unchecked((int) ((uint) helpmantissa >> i));
				}
			}
			// For a float subnormal, the shift left by one makes room for the implicit bit. Then
			// whole hex digits are shifted in while the exponent is decremented, until the top
			// nibble of the 24-bit fraction holds a bit.
			if (lexp == -FLOAT_BIAS)
			{
				/* mantissa is subnormal, lexp is zero */
				/* Shift left one,                */
				helpmantissa <<= 1;
				
				/* Shift until a bit is set in high 4 bits of mantissa */
				while (true)
				{
					if (helpmantissa == 0)
						break;
					if ((helpmantissa & unchecked(0xf00000)) != 0)
						break;
					helpmantissa <<= 4;
					--lnewexponent;
				}
			}
			
			/* strip away high order bits of lnewexponent */
			int maskedexponent = lnewexponent & 0x7F;
			
			/* shift exponent to correct place */
			int shiftedexponent = maskedexponent << 24;
			
			if (isPositive == 0)
			{
				/* Not positive */
				shiftedexponent |= unchecked(FLOAT_SIGN_MASK);
			}
			// The mantissa is at most 24 bits here, so it never reaches the exponent field.
			shiftedexponent |= helpmantissa;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, new java.lang.StringBuilder().append("S390 Bit pattern = ").append(java.lang.Integer.toString(shiftedexponent, 16)).toString(), null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "floatToS390IntBits(float)", java.lang.Integer.valueOf(shiftedexponent), 2);
			return shiftedexponent;
			
			
		}
		
		[IKVM.Attributes.Throws(new string[]
			{
				"java.io.IOException"
			}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static float intS390BitsToFloat(int floatBits)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "intS390BitsToFloat(int)", new object[]{java.lang.Integer.valueOf(floatBits)});
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, new java.lang.StringBuilder().append("S390 Bit pattern = ").append(java.lang.Integer.toString(floatBits, 16)).toString(), null);
			int isPositive = (floatBits & unchecked(FLOAT_SIGN_MASK)) == 0 ? 1 : 0;
			
			/* Minor optimization for zero */
			if ((floatBits & unchecked(0x7FFFFFFF)) == 0)
			{
				if (isPositive != 0)
				{
					float f = 0f;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(f), 1);
					return 0f;
				}
				float g = -0f;
				
				/* since - 0.0 == 0.0, we must double check sign */
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(g), 2);
				return g;
			}
			
			/* Convert the bit pattern in floatBits to the actual float value */
			
			int lmantissa = floatBits & unchecked(S390_FLOAT_MANTISSA_MASK);
			int lexp = floatBits & unchecked(S390_FLOAT_EXPONENT_MASK);
			lexp = unchecked((int)((uint)lexp >> 24));
			lexp -= S390_FLOAT_BIAS;
			// The S/390 exponent is a power of 16, so multiplying by 4 gives the power of two that
			// applies to a 24-bit fraction read as 0.xxxx.
			int helpexp = lexp * 4;
			int helpmantissa = lmantissa;
			
			/* Normalize helpmantissa so that MSB is moved to bit 1 and
			helpexp is adjusted by the amount shifted */
			if (helpexp <= -FLOAT_BIAS)
			{
				helpmantissa >>= 1;
				while (true)
				{
					if (helpexp >= -FLOAT_BIAS)
						break;
					++helpexp;
					helpmantissa >>= 1;
				}
			}
			// This normalises by shifting left until bit 23 (the hidden bit) is set. It stops at
			// the subnormal boundary, so a denormalised mantissa keeps leading zeros.
			while (true)
			{
				if (helpmantissa == 0)
					break;
				if ((helpmantissa & unchecked(FLOAT_MANTISSA_MSB_MASK)) != 0)
					break;
				if (helpexp <= -FLOAT_BIAS)
					break;
				helpmantissa <<= 1;
				--helpexp;
			}
			
			/* Now helpexp is correct and helpmantissa should have hidden bit set... */
			/* Check for underflow */
			if (helpexp < -149)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, "Underflow, returning zero", null);
				float f = 0f;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(f), 3);
				return 0f;
			}
			
			/* Check for Overflow */
			if (helpexp > 128)
			{
				if (isPositive != 0)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, "Overflow, returning +INFINITY", null);
					float f = float.PositiveInfinity;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(f), 4);
					return f;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, "Overflow, returning -INFINITY", null);
				float f2 = float.NegativeInfinity;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(f2), 5);
				return f2;
			}
			
			/* At this point we know the number (or subnormal) is within the
			range of a valid single precision IEEE float... */
			
			/* set sign bit */
			int newValueBits = 0;
			if (isPositive == 0)
			{
				newValueBits |= unchecked(FLOAT_SIGN_MASK);
			}
			
			/* set exponent bits */
			helpexp += FLOAT_BIAS;
			helpexp <<= 23;
			newValueBits |= helpexp;
			
			/* set mantissa bits */
			helpmantissa &= unchecked(FLOAT_MANTISSA_MASK);
			newValueBits |= helpmantissa;
			
			/* convert the bit pattern to the value... */
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, new java.lang.StringBuilder().append("IEEE Bit pattern = ").append(java.lang.Integer.toString(newValueBits, 16)).toString(), null);
			// BitConverter writes and reads with the same machine byte order, so this round trip
			// reinterprets the int bits as a float.
			float returnFloat = BitConverter.ToSingle(BitConverter.GetBytes(newValueBits), 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "intS390BitsToFloat(int)", java.lang.Float.valueOf(returnFloat), 6);
			return returnFloat;
			
		}
		
		[IKVM.Attributes.Throws(new string[]
			{
				"java.io.IOException"
			}), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static double longS390BitsToDouble(long doubleBits)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "longS390BitsToDouble(long)", new object[]{java.lang.Long.valueOf(doubleBits)});
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, new java.lang.StringBuilder().append("S390 bit pattern = ").append(java.lang.Long.toString(doubleBits, 16)).toString(), null);
			int isPositive = (doubleBits & unchecked((long)0x8000000000000000L)) == 0 ? 1 : 0;
			
			/* Minor optimization for zero */
			if ((doubleBits & unchecked(0x7FFFFFFFFFFFFFFFL)) == 0)
			{
				if (isPositive != 0)
				{
					// The float literal 0f widens exactly to 0.0 in this double context.
					double d = 0f;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(d), 1);
					return 0f;
				}
				double negativeZero = -0d;
				
				/* since - 0.0 == 0.0, we must double check sign */
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(negativeZero), 2);
				return negativeZero;
			}
			
			/* Convert the bit pattern in floatBits to the actual float value */
			
			long lmantissa = doubleBits & unchecked(0xffffffffffffffL);
			long lexp = doubleBits & unchecked(0x7F00000000000000L);
			lexp = unchecked((long)((ulong)lexp >> 56));
			lexp -= S390_DOUBLE_BIAS;
			// The power of 16 becomes a power of two. The shift right by 3 narrows the 56-bit
			// S/390 fraction toward the 53-bit IEEE significand with the hidden bit at bit 52,
			// truncating the low 3 bits.
			long helpexp = lexp * 4;
			long helpmantissa = lmantissa;
			helpmantissa >>= 3;
			
			/* Normalize helpmantissa so that MSB is moved to bit 1 and
			helpexp is adjusted by the amount shifted */
			if (helpexp <= -DOUBLE_BIAS)
			{
				helpmantissa >>= 1;
				while (true)
				{
					if (helpexp >= -DOUBLE_BIAS)
						break;
					++helpexp;
					helpmantissa >>= 1;
				}
			}
			// This shifts left until the hidden bit (bit 52) is set. It stops at the subnormal
			// boundary or on a zero mantissa.
			while (true)
			{
				if (helpmantissa == 0)
					break;
				if ((helpmantissa & unchecked(0x10000000000000L)) != 0)
					break;
				if (helpexp <= -DOUBLE_BIAS)
					break;
				helpmantissa <<= 1;
				--helpexp;
			}
			
			/* Now helpexp is correct and helpmantissa should have hidden bit set... */
			/* Check for underflow */
			if (helpexp < -1045)
			{
				double f = 0f;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(f), 3);
				return 0f;
			}
			
			/* Check for Overflow */
			if (helpexp > 1024)
			{
				if (isPositive != 0)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, "Overflow, returning +INFINITY", null);
					double f = double.PositiveInfinity;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(f), 4);
					return f;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, "Overflow, returning -INFINITY", null);
				double f2 = double.NegativeInfinity;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(f2), 5);
				return f2;
			}
			
			/* At this point we know the number (or subnormal) is within the
			range of a valid double precision IEEE double... */
			
			/* set sign bit */
			long newValueBits = 0;
			if (isPositive == 0)
			{
				newValueBits |= unchecked((long)0x8000000000000000L);
			}
			
			/* set exponent bits */
			helpexp += DOUBLE_BIAS;
			helpexp <<= 52;
			newValueBits |= helpexp;
			
			/* set mantissa bits */
			helpmantissa &= unchecked(0xfffffffffffffL);
			newValueBits |= helpmantissa;
			
			/* convert the bit pattern to the value... */
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.traceData(JMS390FloatSupport.clsName, new java.lang.StringBuilder().append("IEEE bit pattern = ").append(java.lang.Long.toString(newValueBits, 16)).toString(), null);
			double returnDouble = BitConverter.ToDouble(BitConverter.GetBytes(newValueBits), 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "longS390BitsToDouble(long)", java.lang.Double.valueOf(returnDouble), 6);
			return returnDouble;
			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JMS390FloatSupport()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "<init>()");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "<init>()");
		}
		
		/// <summary>
		/// Writes the source id to trace once, when the class initialises.
		/// </summary>
		static JMS390FloatSupport()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.JMS390FloatSupport", "static", "SCCS id", sccsid);
		}
	}
}
