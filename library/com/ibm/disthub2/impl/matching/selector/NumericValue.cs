using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.lang.reflect;
using java.net;
using java.security;
using java.security.cert;
using com.ibm.disthub2.impl.matching.selector;

namespace com
{
	namespace ibm
	{
		namespace disthub2
		{
			namespace impl
			{
				namespace matching
				{
					namespace selector {
						/// <summary>Immutable Class NumericValue is wrapper for values of java.lang.Number.</summary>
						/// <remarks>Immutable Class NumericValue is wrapper for values of java.lang.Number.</remarks>
						[System.Serializable]
						[global::IKVM.Attributes.ImplementsAttribute(new string[] { "java.lang.Comparable" })]
						public sealed class NumericValue : Number, java.lang.Comparable {
							/// <summary>An internal storage for the values.</summary>
							/// <remarks>An internal storage for the values.</remarks>
							private long longVal;
							/// <summary>A double.</summary>
							/// <remarks>A double.</remarks>
							private double doubleVal;
							/// <summary>A type indicator which means the original value's type is byte.</summary>
							/// <remarks>A type indicator which means the original value's type is byte.</remarks>
							private const int BYTE = -2;
							/// <summary>A type indicator which means the original value's type is short.</summary>
							/// <remarks>A type indicator which means the original value's type is short.
							/// </remarks>
							private const int SHORT = -1;
							/// <summary>A type indicator which means the original value's type is int.</summary>
							/// <remarks>A type indicator which means the original value's type is int.</remarks>
							private const int INT = 0;
							/// <summary>A type indicator which means the original value's type is long.</summary>
							/// <remarks>A type indicator which means the original value's type is long.
							/// </remarks>
							private const int LONG = 1;
							/// <summary>A type indicator which means the original value's type is float.</summary>
							/// <remarks>A type indicator which means the original value's type is float.
							/// </remarks>
							private const int FLOAT = 2;
							/// <summary>A type indicator which means the original value's type is double.</summary>
							/// <remarks>A type indicator which means the original value's type is double.
							/// </remarks>
							private const int DOUBLE = 3;
							/// <summary>A real type of the original object.</summary>
							/// <remarks>A real type of the original object.</remarks>
							private int realType;
							/// <summary>A type of the object which is used in operations.</summary>
							/// <remarks>A type of the object which is used in operations.</remarks>
							internal int type;
							/// <summary>Constructs a NumericValue given a byte value.</summary>
							/// <remarks>Constructs a NumericValue given a byte value.</remarks>
							[LineNumberTable(new byte[] { 159, 129, 131, 104, 104, 103, 104 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue(byte b) {
								// The byte is read as signed and is kept for operations as INT,
								// while realType remembers the original byte.
								int i = unchecked((sbyte) b);
								realType = BYTE;
								type = INT;
								longVal = i;
							}

							/// <summary>Constructs a NumericValue given a short value.</summary>
							/// <remarks>Constructs a NumericValue given a short value.</remarks>
							[LineNumberTable(new byte[] { 159, 127, 162, 104, 103, 103, 104 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue(short s) {
								// A short is widened to int for operations, and realType remembers
								// that the original was a short.
								int i = s;
								realType = SHORT;
								type = INT;
								longVal = i;
							}

							/// <summary>Constructs a NumericValue given an int value.</summary>
							/// <remarks>Constructs a NumericValue given an int value.</remarks>
							[LineNumberTable(new byte[] { 22, 104, 114, 104 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue(int i) {
								type = realType = INT;
								longVal = i;
							}

							/// <summary>Constructs a NumericValue given a long value.</summary>
							/// <remarks>Constructs a NumericValue given a long value.</remarks>
							[LineNumberTable(new byte[] { 159, 121, 162, 104, 103, 127, 0, 108 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue(long l, bool b) {
								int cnt = b ? 1 : 0;
								longVal = l;
								// When the flag is false and the value fits in an int, it is
								// stored as INT so that it combines as an int. For example, (5L,
								// false) is stored as INT and (5L, true) as LONG. Arithmetic
								// passes true so that a LONG result stays LONG.
								type = realType = cnt == 0 && l >= -2147483648L && l <= 2147483647L ? INT : LONG;
							}

							/// <summary>Constructs a NumericValue given a float value.</summary>
							/// <remarks>Constructs a NumericValue given a float value.</remarks>
							[LineNumberTable(new byte[] { 46, 104, 114, 106 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue(float f) {
								type = realType = FLOAT;
								doubleVal = f;
							}

							/// <summary>Constructs a NumericValue given a double value.</summary>
							/// <remarks>Constructs a NumericValue given a double value.</remarks>
							[LineNumberTable(new byte[] { 54, 104, 114, 105 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue(double d) {
								type = realType = DOUBLE;
								doubleVal = d;
							}

							/// <summary>Returns the value of the specified number as an byte.</summary>
							/// <remarks>Returns the value of the specified number as an byte.</remarks>
							public override byte byteValue() {
								// For integral types longVal holds the value. For FLOAT and
								// DOUBLE, doubleVal holds it and is narrowed with Java's
								// conversion rules.
								return (type < FLOAT) ? unchecked((byte)((int)(longVal))) : unchecked((byte)ByteCodeHelper.d2i(doubleVal));
							}

							/// <summary>Returns the value of the specified number as an short.</summary>
							/// <remarks>Returns the value of the specified number as an short.</remarks>
							public override short shortValue() {
								return (type < FLOAT) ? unchecked((short)((int)(longVal))) : unchecked((short)ByteCodeHelper.d2i(doubleVal));
							}

							/// <summary>Returns the value of the specified number as an int.</summary>
							/// <remarks>Returns the value of the specified number as an int.</remarks>
							public override int intValue() {
								return (type < FLOAT) ? unchecked((int)(longVal)) : ByteCodeHelper.d2i(doubleVal);
							}

							/// <summary>Returns the value of the specified number as an long.</summary>
							/// <remarks>Returns the value of the specified number as an long.</remarks>
							public override long longValue() {
								return (type < FLOAT) ? longVal : ByteCodeHelper.d2l(doubleVal);
							}

							/// <summary>Returns the value of the specified number as an float.</summary>
							/// <remarks>Returns the value of the specified number as an float.</remarks>
							public override float floatValue() {
								// This relies on FLOAT and DOUBLE being the only type codes at or
								// above FLOAT.
								return (type < FLOAT) ? longVal : unchecked((float)doubleVal);
							}

							/// <summary>Returns the value of the specified number as an double.</summary>
							/// <remarks>Returns the value of the specified number as an double.</remarks>
							public override double doubleValue() {
								return (type < FLOAT) ? longVal : doubleVal;
							}

							/// <summary>Returns an object who has standard Number wrapper object for this object.
							/// 	</summary>
							/// <remarks>Returns an object who has standard Number wrapper object for this object.
							/// 	</remarks>
							[LineNumberTable(new byte[] { 160, 93, 159, 9, 149, 149, 148, 147, 148, 147 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public Number toStandardWrapper() {
								// This switches on realType rather than type, so a byte or short
								// comes back as its original wrapper class instead of an Integer.
								switch (realType) {
									case BYTE: {
										return new java.lang.Byte(unchecked((byte)((int)(longVal))));
									}

									case SHORT: {
										return new java.lang.Short(unchecked((short)((int)(longVal))));
									}

									case INT: {
										return new java.lang.Integer(unchecked((int)(longVal)));
									}

									case LONG: {
										return new java.lang.Long(longVal);
									}

									case FLOAT: {
										return new java.lang.Float(unchecked((float)doubleVal));
									}

									case DOUBLE: {
										return new java.lang.Double(doubleVal);
									}

									default: {
										throw new IllegalStateException();
									}
								}
							}

							/// <summary>Constructs a NumericValue given a java.lang object value.</summary>
							/// <remarks>Constructs a NumericValue given a java.lang object value.</remarks>
							[LineNumberTable(new byte[] { 62, 104, 104, 114, 145, 104, 114, 145, 104, 103, 103, 145, 104, 104, 103, 142, 104, 114, 143, 104, 114, 175, 107 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue(Number n) {
								// Byte and Short are kept as INT for operations but remember their
								// original type. Any Number subclass not listed here is rejected.
								if (n is Integer) {
									type = realType = INT;
									longVal = n.longValue();
								}
								else {
									if (n is Long) {
										type = realType = LONG;
										longVal = n.longValue();
									}
									else {
										if (n is Short) {
											realType = SHORT;
											type = INT;
											longVal = n.longValue();
										}
										else {
											if (n is java.lang.Byte) {
												realType = BYTE;
												type = INT;
												longVal = n.longValue();
											}
											else {
												if (n is java.lang.Double) {
													type = realType = DOUBLE;
													doubleVal = n.doubleValue();
												}
												else {
													if (n is Float) {
														type = realType = FLOAT;
														doubleVal = n.doubleValue();
													}
													else {
														throw new IllegalArgumentException();
													}
												}
											}
										}
									}
								}
							}

							/// <summary>Promotes 2 values.</summary>
							/// <remarks>Promotes 2 values.</remarks>
							[LineNumberTable(229)]
							private int promote(NumericValue nv) {
								// The type codes are ordered so that the larger code is the wider
								// type. BYTE and SHORT are negative, but they never reach this
								// point because those values always carry type INT.
								return (type < nv.type) ? (nv.type) : type;
							}

							/// <summary>Compares this numeric value with another object.</summary>
							/// <remarks>Compares this numeric value with another object. This also implements
							/// the java.lang.Comparable interface.</remarks>
							[LineNumberTable(new byte[] { 160, 212, 103, 159, 2, 103, 103, 144, 103, 104, 146, 104, 104, 148, 105, 105, 148 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public int compareTo(object obj) {
								// The argument must be a NumericValue; any other object makes this
								// cast throw. Values are compared by number, not by original type,
								// so an int 1 equals a double 1.0.
								NumericValue v = (NumericValue)obj;
								switch (promote(v)) {
									case INT: {
										int a = intValue();
										int b = v.intValue();
										return a < b ? -1 : a == b ? 0 : 1;
									}

									case LONG: {
										long a = longValue();
										long b = v.longValue();
										return a < b ? -1 : a == b ? 0 : 1;
									}

									case FLOAT: {
										float a = floatValue();
										float b = v.floatValue();
										return a < b ? -1 : a == b ? 0 : 1;
									}

									case DOUBLE:
									{
										double a = doubleValue();
										double b = v.doubleValue();
										return a < b ? -1 : a == b ? 0 : 1;
									}

									default:
									{
										throw new IllegalStateException();
									}
								}
							}

							/// <summary>Negates this object and return new one.</summary>
							/// <remarks>Negates this object and return new one.</remarks>
							[LineNumberTable(new byte[] { 160, 122, 157, 143, 144, 143, 143 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue neg() {
								switch (type) {
									case INT: {
										// Negating int.MinValue wraps around to itself.
										return new NumericValue(-intValue());
									}

									case LONG: {
										// Passing true keeps the result LONG even when the negated
										// value would fit in an int.
										return new NumericValue(-longValue(), true);
									}

									case FLOAT: {
										return new NumericValue(-floatValue());
									}

									case DOUBLE: {
										return new NumericValue(-doubleValue());
									}

									default: {
										throw new IllegalStateException();
									}
								}
							}

							/// <summary>Adds 2 values and return new object.</summary>
							/// <remarks>Adds 2 values and return new object.</remarks>
							[LineNumberTable(new byte[] { 160, 140, 158, 149, 150, 150, 149 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue plus(NumericValue nv) {
								switch (promote(nv)) {
									case INT: {
										// Int overflow wraps around and is not promoted to LONG.
										return new NumericValue(intValue() + nv.intValue());
									}

									case LONG: {
										return new NumericValue(longValue() + nv.longValue(), true);
									}

									case FLOAT: {
										return new NumericValue(floatValue() + nv.floatValue());
									}

									case DOUBLE: {
										return new NumericValue(doubleValue() + nv.doubleValue());
									}

									default: {
										throw new IllegalStateException();
									}
								}
							}

							/// <summary>Multiplies 2 values and return new object.</summary>
							/// <remarks>Multiplies 2 values and return new object.</remarks>
							[LineNumberTable(new byte[] { 160, 158, 158, 149, 150, 150, 149 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue times(NumericValue nv) {
								switch (promote(nv)) {
									case INT: {
										return new NumericValue(intValue() * nv.intValue());
									}

									case LONG: {
										return new NumericValue(longValue() * nv.longValue(), true);
									}

									case FLOAT: {
										return new NumericValue(floatValue() * nv.floatValue());
									}

									case DOUBLE: {
										return new NumericValue(doubleValue() * nv.doubleValue());
									}

									default: {
										throw new IllegalStateException();
									}
								}
							}

							/// <summary>Subtract the argument object from this numberic object.</summary>
							/// <remarks>Subtract the argument object from this numberic object.</remarks>
							[LineNumberTable(new byte[] { 160, 176, 158, 149, 150, 150, 149 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue minus(NumericValue nv) {
								switch (promote(nv)) {
									case INT: {
										return new NumericValue(intValue() - nv.intValue());
									}

									case LONG: {
										return new NumericValue(longValue() - nv.longValue(), true);
									}

									case FLOAT: {
										return new NumericValue(floatValue() - nv.floatValue());
									}

									case DOUBLE: {
										return new NumericValue(doubleValue() - nv.doubleValue());
									}

									default: {
										throw new IllegalStateException();
									}
								}
							}

							/// <summary>Divides this object by the argument object.</summary>
							/// <remarks>Divides this object by the argument object.</remarks>
							[LineNumberTable(new byte[] { 160, 194, 158, 157, 159, 0, 150, 149 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public NumericValue div(NumericValue nv) {
								// Both operands are compared at the wider of their two operation
								// types, because INT < LONG < FLOAT < DOUBLE. For example, an int
								// 2 divided by a double 4.0 is computed as double and gives 0.5.
								switch (promote(nv)) {
									case INT: {
										int a = intValue();
										int b = nv.intValue();
										// A divisor of -1 is handled by negation rather than
										// division, because int.MinValue / -1 throws in .NET.
										// Negation in the default unchecked context wraps
										// int.MinValue back to itself. A divisor of 0 still
										// throws.
										return new NumericValue(b == -1 ? -a : a / b);
									}

									case LONG: {
										long a = longValue();
										long b = nv.longValue();
										// The long path does the same as the int path: a divisor
										// of -1 negates instead of dividing, so long.MinValue does
										// not throw, while a divisor of 0 still throws.
										return new NumericValue(b == -1L ? -a : a / b, true);
									}

									case FLOAT: {
										return new NumericValue(floatValue() / nv.floatValue());
									}

									case DOUBLE: {
										return new NumericValue(doubleValue() / nv.doubleValue());
									}

									default: {
										throw new IllegalStateException();
									}
								}
							}

							/// <summary>Returns true if the object has the same value as this object.</summary>
							/// <remarks>Returns true if the object has the same value as this object.</remarks>
							[LineNumberTable(new byte[] { 160, 239, 104, 142 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public override bool equals(object obj) {
								if (obj is NumericValue) {
									NumericValue nv = (NumericValue)obj;
									// Equality follows compareTo, so values of different original
									// types can be equal.
									return compareTo(nv) == 0 ? true : false;
								}
								else {
									return false;
								}
							}

							/// <summary>Returns the hashcode.</summary>
							/// <remarks>Returns the hashcode.</remarks>
							[LineNumberTable(new byte[] { 160, 247, 103, 105, 108, 106, 140 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public override int hashCode() {
								long v = longVal;
								// branch if the value is not an integral
								if (type > LONG) {
									v = ByteCodeHelper.d2l(doubleVal);
									if (doubleVal != v) {
										// Only non-integral values such as 2.5 fall back to their
										// bit pattern.
										v = java.lang.Double.doubleToLongBits(doubleVal);
									}
								}
								// The two 32-bit halves are folded together, the same way
								// java.lang.Long hashes a value.
								return unchecked((int)(v ^ ((long)(((ulong)v) >> 32))));
							}

							/// <summary>Returns a String which should be equal to the original valu.</summary>
							/// <remarks>Returns a String which should be equal to the original valu.</remarks>
							[LineNumberTable(new byte[] { 161, 2, 157, 143, 159, 8, 159, 9, 142 })]
							[MethodImpl(MethodImplOptions.NoInlining)]
							public override string toString() {
								// This switches on the operation type, so bytes and shorts print
								// as plain ints. The "L" and "f" suffixes mark long and float
								// values.
								switch (type) {
									case INT: {
										return java.lang.String.valueOf(unchecked((int)(longVal)));
									}

									case LONG: {
										return longVal + "L";
									}

									case FLOAT: {
										return java.lang.String.valueOf(unchecked((float)doubleVal)) + "f";
									}

									case DOUBLE: {
										return java.lang.String.valueOf(doubleVal);
									}

									default: {
										throw new IllegalStateException();
									}
								}
							}

							[HideFromJava]
							protected NumericValue(SerializationInfo info, StreamingContext context) : base(info, context) {
							}

							[HideFromJava]
							int System.IComparable.CompareTo(object obj) {
								return compareTo(obj);
							}
						}
					}
				}
			}
		}
	}
}
