/*
 * Converts numbers between IEEE 754 binary floating point and the S/390 hexadecimal floating-point
 * layout. In that layout a sign bit and a 7-bit excess-64 power-of-16 exponent come before a
 * 24-bit (short) or 56-bit (long) fraction. The four static methods form two pairs that work on
 * raw bit patterns: floatToS390IntBits and intS390BitsToFloat for 32 bits, and
 * doubleToS390LongBits and longS390BitsToDouble for 64 bits. Each method splits its input into
 * sign, exponent and fraction, turns powers of 2 into powers of 16 (or back) by shifting the
 * fraction, then reassembles the bits. They share only the mask constants and the trace facility,
 * so calls may come in any order.
 */
using System;
using System.Text;
using com.ibm.msg.client.commonservices.trace;
using System.IO;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{

    /// <summary>
    /// Holds only static conversions, and the constructor does nothing, so instances carry no
    /// state.
    /// </summary>
    sealed class MQS390FloatSupport : java.lang.Object
    {
        /// <summary>
        /// Class name passed with every traceData call.
        /// </summary>
        private const string clsName = "MQS90FloatSupport";

        /// <summary>
        /// The IEEE double bias less one. Subtracting it gives the exponent for the fraction read
        /// as 0.1m in binary (a value in [0.5, 1)), the same fraction-style scaling S/390 uses, so
        /// 1.0 gets exponent 1.
        /// </summary>
        private const long DOUBLE_BIAS = 1022L;
        private const long DOUBLE_EXPONENT_MASK = 0x7ff0000000000000L;
        private const long DOUBLE_MANTISSA_MASK = 0x000fffffffffffffL;
        /// <summary>
        /// Position of the implicit leading 1 of a normal double, one bit above the 52 stored
        /// fraction bits.
        /// </summary>
        private const long DOUBLE_MANTISSA_MSB_MASK = 0x0010000000000000L;
        private const long DOUBLE_SIGN_MASK = unchecked((long)0x8000000000000000L);
        /// <summary>
        /// Float counterpart of DOUBLE_BIAS: 127 less one, so the float significand is also read as
        /// 0.1m.
        /// </summary>
        private const int FLOAT_BIAS = 126;
        private const int FLOAT_EXPONENT_MASK = 0x7f800000;
        private const int FLOAT_MANTISSA_MASK = 0x007fffff;
        /// <summary>
        /// Implicit bit of a normal float. Bit 23 is also the top bit of the 24-bit S/390 short
        /// fraction, so the two line up without shifting.
        /// </summary>
        private const int FLOAT_MANTISSA_MSB_MASK = 0x00800000;
        private const int FLOAT_SIGN_MASK = unchecked((int)0x80000000);
        private const int S390_DOUBLE_BIAS = 64;
        /// <summary>
        /// S/390 long layout: exponent in bits 62..56, fraction in bits 55..0.
        /// </summary>
        private const long S390_DOUBLE_EXPONENT_MASK = 0x7f00000000000000L;
        private const long S390_DOUBLE_MANTISSA_MASK = 0x00ffffffffffffffL;
        private const int S390_FLOAT_BIAS = 64;
        /// <summary>
        /// S/390 short layout: exponent in bits 30..24, fraction in bits 23..0.
        /// </summary>
        private const int S390_FLOAT_EXPONENT_MASK = 0x7f000000;
        private const int S390_FLOAT_MANTISSA_MASK = 0x00ffffff;
        /// <summary>
        /// Identification string written to trace by the static constructor and on entry to
        /// doubleToS390LongBits.
        /// </summary>
        private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQS390FloatSupport.java";

        internal MQS390FloatSupport()
        {
        }

        /// <summary>
        /// Returns the S/390 long bit pattern for a double. A value too large for the 7-bit
        /// exponent throws IOException, and a value below the smallest S/390 exponent becomes 0.
        /// </summary>
        protected internal static long doubleToS390LongBits(double a)
        {
            // Trace calls are guarded by Trace.isOn so their arguments are built only while
            // tracing. The trailing number on each exit call identifies which return path was
            // taken.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(
                       "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                       "doubleToS390LongBits(double)", new object[] { java.lang.Double.valueOf(a) });

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
                       clsName,
                       sccsid,
                       null);


            // Get the IEEE double bit pattern
            long ieeeLong = java.lang.Double.doubleToLongBits(a);

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
                       clsName,
                       "IEEE double bit pattern= " + java.lang.Long.toString(ieeeLong, 16),
                       null);

            // Get the sign
            int signFactor = ((ieeeLong & DOUBLE_SIGN_MASK) == 0x0L) ? 1 : 0;

            // Handle the zero case
            if ((ieeeLong & 0x7fffffffffffffffL) == 0x0L)
            {

                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                           "doubleToS390LongBits (zero number)", null);


                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                           "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                           "doubleToS390LongBits(double)", java.lang.Long.valueOf(ieeeLong), 1);

                // Returning the input unchanged works because IEEE +0 and -0 have every bit clear
                // except the sign, which is also how S/390 writes a zero of that sign.
                return ieeeLong;
            }

            // Get the exponent

            long exponent = ieeeLong & DOUBLE_EXPONENT_MASK;
            // Moves the 11-bit exponent field down to the range 0..2047; the mask has already
            // removed the sign bit.
            exponent = (long)(((ulong)exponent) >> 52);
            // After this step the value equals 0.1m (binary) × 2^exponent. For 1.0 the field is
            // 1023, which gives exponent 1. A zero field (subnormal) gives -1022.
            exponent -= DOUBLE_BIAS;

            // Get the mantissa
            long matissa = ieeeLong & DOUBLE_MANTISSA_MASK;

            // Calculate the base 16 exponent and the alignment required.
            long exponentRemainder = System.Math.Abs(exponent) % 4;
            // The base-16 exponent comes from the magnitude. The remainder is how many powers of 2
            // are left over, which the fraction shift must absorb.
            long s390_exponent = System.Math.Abs(exponent) / 4;

            // A positive exponent rounds up to the next power of 16, and the fraction later shifts
            // right by 4 - remainder. Exponent 1 gives 0 + 1 = 1 and a shift of 3, since 2^1 =
            // 16^1 × 2^-3.
            if (exponent > 0 && exponentRemainder != 0x00)
            {
                s390_exponent = s390_exponent + 1;
            }
            // A negative exponent keeps the truncated quotient, moving toward zero, and the
            // fraction shifts right by the remainder. Exponent -5 gives -1 and a shift of 1, since
            // 2^-5 = 16^-1 × 2^-1.
            if (exponent < 0)
            {
                s390_exponent = -s390_exponent;
            }


            // Set the biased exponent
            s390_exponent = s390_exponent + 64;

            //Calculate the S/390 mantissa
            long s390_matissa = matissa;

            // A nonzero exponent field means a normal number, so its implicit leading 1 is added
            // at bit 52.
            if (exponent > DOUBLE_BIAS * -1)
            {
                s390_matissa = s390_matissa | DOUBLE_MANTISSA_MSB_MASK;
            }
            else
            {
                // Subnormals have no implicit bit but share the exponent of field 1. Shifting the
                // stored fraction up by one puts its top bit in the 0.1 place, which matches
                // exponent -1022.
                s390_matissa = (s390_matissa << 1);
            }

            // Moves bit 52 up to bit 55, the top of the 56-bit S/390 fraction.
            s390_matissa = (s390_matissa << 3);

            if (exponentRemainder > 0)
            {
                if (exponent > 0)
                {
                    // Bits shifted off the bottom are dropped, not rounded.
                    s390_matissa = (s390_matissa >> (int)(4 - exponentRemainder));
                }
                else
                {
                    // For subnormals whose top hex digit is empty, one digit is moved up first at
                    // the cost of one exponent step. This keeps more low bits through the right
                    // shift that follows.
                    if (exponent == DOUBLE_BIAS * -1)
                    {
                        if ((s390_matissa & 0x00f0000000000000L) == 0x0L)
                        {
                            s390_matissa = (s390_matissa << 4);
                            s390_exponent = s390_exponent - 1;
                        }
                    }

                    s390_matissa = (s390_matissa >> (int)exponentRemainder);
                }
            }

            if (exponent == DOUBLE_BIAS * -1)
            {
                // Normalises subnormals by moving whole hex digits up until bits 55..52 are
                // nonzero, lowering the exponent by one per digit.
                while ((s390_matissa != 0x0L) && ((s390_matissa & 0x00f0000000000000L) == 0x0L))
                {
                    s390_matissa = (s390_matissa << 4);
                    s390_exponent--;
                }
            }

            // The biased exponent must fit 7 bits, so the largest is 127 (16^63). Exponent 253
            // gives 63 + 1 + 64 = 128 and throws, so any magnitude of 2^252 or more throws. That
            // includes infinities and NaN, whose all-ones field gives exponent 1025.
            if (s390_exponent > 0x7fL)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
                          clsName, "Exponent = " + s390_exponent, null);

                global::java.io.IOException ar = new global::java.io.IOException("Number outside of range for double precision S/390 Float");

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.throwing(
                        "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                        "doubleToS390LongBits(double)", ar);

                throw ar;
            }

            // A negative biased exponent means the value is below 16^-64. The result is plain 0
            // with the sign dropped. Every subnormal double ends here: exponent -1022 gives -255 +
            // 64 = -191, and normalising only lowers it.
            if (s390_exponent < 0x00)
            {

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
                           clsName,
                           "Number too small to represent, rounding to zero", null);

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                           "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                           "doubleToS390LongBits(double)", java.lang.Long.valueOf(0x0L), 2);

                return 0x0L;
            }

            // After the two range checks the exponent is already 0..127, so the mask changes
            // nothing.
            long s390_signed_exponent = s390_exponent & 0x7fL;
            long s390_parts = (s390_signed_exponent << 56);
            // signFactor is 1 when the IEEE sign bit was clear and 0 when it was set, so 0 here
            // means negative.
            if (signFactor == 0)
            {
                s390_parts = s390_parts | DOUBLE_SIGN_MASK;
            }
            // The aligned fraction stays within bits 55..0 and cannot touch the exponent. For 1.0:
            // 0x41 << 56 | 0x0010000000000000 = 0x4110000000000000.
            s390_parts = s390_parts | s390_matissa;

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                       "S390 bit pattern = " + java.lang.Long.toString(s390_parts, 16), null);

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                       "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                       "doubleToS390LongBits(double)", java.lang.Long.valueOf(s390_parts), 3);

            return s390_parts;
        }

        /// <summary>
        /// Returns the S/390 short bit pattern for a float by the same steps as
        /// doubleToS390LongBits, but with no range checks. Unbiased float exponents from -126 to
        /// 129 map to biased base-16 exponents from 33 to 97 before normalisation, all inside the
        /// 7-bit field.
        /// </summary>
        protected internal static int floatToS390IntBits(float a)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(
                       "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                       "floatToS390IntBits(float)", new object[] { java.lang.Float.valueOf(a) });


            // Get the IEEE float bit pattern
            int ieeeInt = java.lang.Float.floatToIntBits(a);

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(
                       clsName, "IEEE bit pattern = " + java.lang.Integer.toString(ieeeInt, 16),
                       null);

            // Get the sign
            int signFactor = ((ieeeInt & FLOAT_SIGN_MASK) == 0) ? 1 : 0;

            // Handle the zero case
            if ((ieeeInt & 0x7fffffff) == 0x0)
            {

                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                           "floatToS390IntBits (zero number)", null);


                if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                           "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                           "floatToS390IntBits(float)", java.lang.Integer.valueOf(ieeeInt), 1);

                // Same as the double path: +0 and -0 keep their bit patterns, which are also the
                // S/390 zeros.
                return ieeeInt;
            }

            // Get the exponent
            int exponent = ieeeInt & FLOAT_EXPONENT_MASK;
            exponent = ((int)(((uint)exponent) >> 23));
            // For 1.0f the field 127 gives exponent 1. A zero field gives -126.
            exponent -= FLOAT_BIAS;

            //Get the matissa
            int matissa = ieeeInt & FLOAT_MANTISSA_MASK;
            // Only normal floats get the implicit bit. Because bit 23 is already the top S/390
            // fraction bit, no extra shift is needed, unlike the double path.
            if (exponent > FLOAT_BIAS * -1)
            {
                matissa = matissa | FLOAT_MANTISSA_MSB_MASK;
            }

            // Calculate the base 16 exponent and alignment required
            int exponentRemainder = System.Math.Abs(exponent) % 4;
            int s390_exponent = System.Math.Abs(exponent) / 4;

            // Same rounding of the base-16 exponent as the double path: up for positive exponents,
            // toward zero for negative ones.
            if (exponent > 0 && exponentRemainder != 0x00)
            {
                s390_exponent = s390_exponent + 1;
            }
            if (exponent < 0)
            {
                s390_exponent = -s390_exponent;
            }

            // Set the biased exponent
            s390_exponent = s390_exponent + 64;


            // Calculate the S/390 matissa
            int s390_matissa = matissa;

            if (exponentRemainder > 0)
            {
                if (exponent > 0)
                {
                    // Unsigned shift. For 1.0f, 0x00800000 >>> 3 = 0x00100000, and biased exponent
                    // 65 (0x41) then gives 0x41100000.
                    s390_matissa = (int)(((uint)s390_matissa) >> (4 - exponentRemainder));
                }
                else
                {
                    if (exponent == FLOAT_BIAS * -1)
                    {
                        // For subnormals with an empty top hex digit, one digit moves up first and
                        // the exponent drops by one.
                        if ((s390_matissa & 0x00f00000) == 0x0)
                        {
                            s390_matissa = (s390_matissa << 4);
                            s390_exponent = s390_exponent - 1;
                        }
                    }

                    s390_matissa = (int)(((uint)s390_matissa) >> exponentRemainder);
                }
            }

            if (exponent == FLOAT_BIAS * -1)
            {
                // Subnormals share the exponent of field 1 but lack the implicit bit, so their
                // fraction is doubled. Here the doubling happens after the alignment, not before
                // it as in the double path.
                s390_matissa = (int)(((uint)s390_matissa) << 1);

                // Moves whole hex digits up until bits 23..20 are nonzero, one exponent step per
                // digit. Starting from 33, the exponent stays well above zero.
                while ((s390_matissa != 0x0) && ((s390_matissa & 0x00f00000) == 0x0))
                {
                    s390_matissa = (s390_matissa << 4);
                    s390_exponent = s390_exponent - 1;
                }
            }

            // Assemble parts

            int s390_signed_exponent = s390_exponent & 0x0000007f;
            // Exponent into bits 30..24, then the sign (signFactor 0 means negative), then the
            // 24-bit fraction.
            int s390_parts = (s390_signed_exponent << 24);
            if (signFactor == 0)
            {
                s390_parts = s390_parts | unchecked((int)0x80000000);
            }
            s390_parts = s390_parts | s390_matissa;


            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                       "S390 Bit pattern = " + java.lang.Integer.toString(s390_parts, 16), null);

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                       "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                       "floatToS390IntBits(float)", java.lang.Integer.valueOf(s390_parts), 2);

            return s390_parts;
        }

        /// <summary>
        /// Converts an S/390 short bit pattern to a float. Bits that do not fit are truncated,
        /// values needing 2^128 or more become a signed infinity, and small values become IEEE
        /// subnormals.
        /// </summary>
        protected internal static float intS390BitsToFloat(int a)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.entry(
                       "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                       "intS390BitsToFloat(int)", new object[] { java.lang.Integer.valueOf(a) });

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                       "S390 Bit pattern = " + java.lang.Integer.toString(a, 16), null);

            // Get the sign
            int signFactor = ((a & FLOAT_SIGN_MASK) == 0) ? 1 : 0;

            // Handle zero case
            if ((a & 0x7fffffff) == 0x00)
            {

                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                           "intS390BitsToFloat (zero number)", null);

                // signFactor is 1 for a clear sign bit, so this branch returns +0 and the other
                // returns -0.
                if (signFactor != 0)
                {
                    if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                               "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                               "intS390BitsToFloat(int)", java.lang.Float.valueOf(0.0f), 1);

                    return 0.0f;
                }
                else
                {
                    // Reinterprets the sign-mask bits alone as a float, which is -0.0f.
                    float negZero = BitConverter.ToSingle(BitConverter.GetBytes(FLOAT_SIGN_MASK), 0);

                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                               "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                               "intS390BitsToFloat(int)", java.lang.Float.valueOf(negZero), 2);

                    return negZero;
                }
            }

            // Decompose the numebr
            int matissa = (a & S390_FLOAT_MANTISSA_MASK);
            int exponent = (a & S390_FLOAT_EXPONENT_MASK);
            // Field 0..127; subtracting 64 gives the power of 16 from -64 to 63.
            exponent = ((int)(((uint)exponent) >> 24));
            exponent -= 0x40;

            // Each power of 16 is four powers of 2. The fraction's top bit 23 is the 0.1 place,
            // which matches the bias-126 IEEE scaling.
            int ieee_exponent = exponent * 4;
            int ieee_matissa = matissa;

            // At or below -126 the result must be subnormal. The first shift accounts for the
            // missing implicit bit, and the loop shifts once more per step up to -126. Example:
            // field 0x20 with fraction 0x800000 gives exponent -32 and ieee_exponent -128; three
            // shifts in all leave bit 20 set, which as a subnormal is 2^-129.
            if (ieee_exponent <= FLOAT_BIAS * -1)
            {
                //Unnormalise the IEEE matissa
                ieee_matissa = (int)(((uint)ieee_matissa) >> 1);

                while (ieee_exponent < FLOAT_BIAS * -1)
                {
                    ++ieee_exponent;
                    ieee_matissa = (int)(((uint)ieee_matissa) >> 1);
                }
            }

            // Normalise the matissa
            while ((ieee_matissa != 0x0) && ((ieee_matissa & 0x00800000) == 0x0) && (ieee_exponent > FLOAT_BIAS * -1))
            {
                // Shifts the leading 1 up to bit 23 one power of 2 at a time, but never below
                // -126. Example 0x41100000: ieee_exponent 4 and fraction 0x100000 become 0x800000
                // with exponent 1 after three shifts.
                ieee_matissa = (ieee_matissa << 1);
                ieee_exponent = ieee_exponent - 1;
            }


            if (ieee_exponent < FLOAT_BIAS * -1 - 23)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                           "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                           "intS390BitsToFloat(int)", java.lang.Float.valueOf(0.0f), 3);

                return 0.0f;
            }
            else if (ieee_exponent > FLOAT_BIAS + 2)
            {
                // The largest float is just under 2^128, exponent 128 in this scaling. Anything
                // higher returns infinity carrying the input's sign, where signFactor 1 means
                // positive.
                if (signFactor != 0)
                {
                    float posInf = Single.PositiveInfinity;

                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                               "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                               "intS390BitsToFloat(int)", java.lang.Float.valueOf(posInf), 4);

                    return posInf;
                }
                else
                {
                    float negInf = Single.NegativeInfinity;

                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                               "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                               "intS390BitsToFloat(int)", java.lang.Float.valueOf(negInf), 5);

                    return negInf;
                }
            }

            int newParts = 0x00;

            // Assemble the parts

            if (signFactor == 0)
            {
                newParts = newParts | unchecked((int)0x80000000);
            }

            // Rebias: -126 becomes field 0 (subnormal), and 1 becomes 127.
            ieee_exponent = ieee_exponent + FLOAT_BIAS;
            ieee_exponent = (ieee_exponent << 23);

            newParts = newParts | ieee_exponent;
            // Drops bit 23, the implicit bit IEEE does not store; for subnormals it is already
            // clear. For 1.0 the assembled result is 0x3f800000.
            ieee_matissa = ieee_matissa & 0x007fffff;
            newParts = newParts | ieee_matissa;

            if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName, "IEEE Bit pattern = " +
                       java.lang.Integer.toString(newParts, 16), null);

            // Reinterprets the assembled bits as a float using the same byte order on both sides.
            float newFloat = BitConverter.ToSingle(BitConverter.GetBytes(newParts), 0);

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                       "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                       "intS390BitsToFloat(int)", java.lang.Float.valueOf(newFloat), 6);

            return newFloat;
        }

        /// <summary>
        /// Converts an S/390 long bit pattern to a double by the same steps as intS390BitsToFloat.
        /// The S/390 long exponent range, 2^-256 to 2^252 in this scaling, lies inside the normal
        /// double range.
        /// </summary>
        protected internal static double longS390BitsToDouble(long a)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace
                    .entry("com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                           "longS390BitsToDouble(long)", new object[] { java.lang.Long.valueOf(a) });

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                       "S390 bit pattern = " + java.lang.Long.toString(a, 16), null);

            // Get the sign
            int signFactor = ((a & DOUBLE_SIGN_MASK) == 0x0L) ? 1 : 0;

            // Handle zero case
            if ((a & 0x7fffffffffffffffL) == 0x0L)
            {

                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                           "longS390BitsToDouble (zero number)", null);

                if (signFactor != 0)
                {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                               "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                               "longS390BitsToDouble(long)", java.lang.Double.valueOf((double)0f), 1);

                    // 0.0f widens to +0.0.
                    return 0.0f;
                }
                else
                {
                    // The sign mask alone, read as a double, is -0.0.
                    double negZero = BitConverter.Int64BitsToDouble(DOUBLE_SIGN_MASK);

                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                               "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                               "longS390BitsToDouble(long)", java.lang.Double.valueOf(negZero), 2);

                    return negZero;
                }
            }

            // Decompose the numebr
            long matissa = (a & S390_DOUBLE_MANTISSA_MASK);
            long exponent = (a & S390_DOUBLE_EXPONENT_MASK);
            // Field 0..127; subtracting 64 gives the power of 16 from -64 to 63.
            exponent = (long)(((ulong)exponent) >> 56);
            exponent -= 0x40;

            long ieee_exponent = exponent * 4;
            long ieee_matissa = matissa;

            // Moves the top fraction bit from 55 down to 52, the implicit-bit position. This drops
            // the three lowest S/390 bits, since a double keeps only 53 significant bits.
            ieee_matissa = (long)(((ulong)ieee_matissa) >> 3);

            if (ieee_exponent <= DOUBLE_BIAS * -1)
            {
                //Unnormalise the IEEE matissa
                ieee_matissa = (long)(((ulong)ieee_matissa) >> 1);

                while (ieee_exponent < DOUBLE_BIAS * -1)
                {
                    ++ieee_exponent;
                    ieee_matissa = (long)(((ulong)ieee_matissa) >> 1);
                }
            }

            // Normalise the matissa
            while ((ieee_matissa != 0x0L) && ((ieee_matissa & DOUBLE_MANTISSA_MSB_MASK) == 0x0L) &&
                   (ieee_exponent > DOUBLE_BIAS * -1))
            {
                // Example 0x4110000000000000: exponent 1 becomes ieee_exponent 4, and the fraction
                // becomes 0x0002000000000000. Three shifts set bit 52 and leave exponent 1, so the
                // field is 1 + 1022 = 1023, giving 0x3ff0000000000000, which is 1.0.
                ieee_matissa = ieee_matissa << 1;
                ieee_exponent = ieee_exponent - 1;
            }


            if (ieee_exponent < DOUBLE_BIAS * -1 - 23)
            {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                           "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                           "longS390BitsToDouble(long)", java.lang.Double.valueOf((double)0f), 3);

                return 0.0f;
            }
            else if (ieee_exponent > DOUBLE_BIAS + 2)
            {
                if (signFactor != 0)
                {

                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                               "overflow - returning +INFINITY", null);

                    double posInf = Double.PositiveInfinity;

                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                               "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                               "longS390BitsToDouble(long)", java.lang.Double.valueOf(posInf), 4);

                    return posInf;
                }
                else
                {

                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                               "overflow - returning -INFINITY", null);

                    double negInf = Double.NegativeInfinity;

                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                               "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                               "longS390BitsToDouble(long)", java.lang.Double.valueOf(negInf), 5);

                    return negInf;
                }
            }

            long newParts = 0x00;

            // Assemble parts
            if (signFactor == 0)
            {
                newParts = newParts | unchecked((long)0x8000000000000000L);
            }

            // Rebias with 1022 and move the result into bits 62..52.
            ieee_exponent = ieee_exponent + DOUBLE_BIAS;
            ieee_exponent = (ieee_exponent << 52);

            newParts = newParts | ieee_exponent;
            // Drops the implicit bit 52, which IEEE does not store.
            ieee_matissa = ieee_matissa & DOUBLE_MANTISSA_MASK;
            newParts = newParts | ieee_matissa;

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.traceData(clsName,
                       "IEEE bit pattern = " + java.lang.Long.toString(newParts, 16), null);

            // Reinterprets the assembled 64 bits as a double using the same byte order on both
            // sides.
            double newDouble = BitConverter.ToDouble(BitConverter.GetBytes(newParts), 0);

            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.exit(
                       "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                       "longS390BitsToDouble(long)", java.lang.Double.valueOf(newDouble), 6);

            return newDouble;
        }

        /// <summary>
        /// Writes the identification string to trace once, when the class is first initialised, if
        /// tracing is on.
        /// </summary>
        static MQS390FloatSupport()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                global::com.ibm.msg.client.commonservices.trace.Trace.data(
                       "com.ibm.msg.client.wmq.v6.base.internal.MQS390FloatSupport",
                       "static", "SCCS id",
                      sccsid);

        }
    }
}
