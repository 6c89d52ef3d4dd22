// Stand-in for the Java class library (java.math.BigInteger): members as the converted code calls them.
// Immutable arbitrary-precision integer over System.Numerics.BigInteger; bytes are big-endian two's complement as in Java.
using N = System.Numerics.BigInteger;

namespace java.math
{
	[System.Serializable]
	public class BigInteger : java.lang.Number, java.lang.Comparable, java.io.Serializable.__Interface
	{

		private readonly N v;

		private BigInteger(N v) { this.v = v; }

		// Magnitude from big-endian unsigned bytes, with the given sign (-1, 0, 1).
		public BigInteger(int signum, byte[] magnitude)
		{
			if (signum < -1 || signum > 1) throw new java.lang.NumberFormatException("Invalid signum value");
			// A null magnitude converts to an empty span and gives zero, where Java throws
			// NullPointerException.
			N m = new N(magnitude, isUnsigned: true, isBigEndian: true);
			if (signum == 0 && !m.IsZero) throw new java.lang.NumberFormatException("signum-magnitude mismatch");
			v = signum < 0 ? -m : m;
		}

		public BigInteger(byte[] val)
		{
			if (val.Length == 0) throw new java.lang.NumberFormatException("Zero length BigInteger");
			v = new N(val, isUnsigned: false, isBigEndian: true);
		}

		public static BigInteger valueOf(long val) => new BigInteger(new N(val));

		public BigInteger add(BigInteger val) => new BigInteger(v + val.v);
		public BigInteger subtract(BigInteger val) => new BigInteger(v - val.v);
		public BigInteger multiply(BigInteger val) => new BigInteger(v * val.v);

		public BigInteger divide(BigInteger val)
		{
			if (val.v.IsZero) throw new java.lang.ArithmeticException("BigInteger divide by zero");
			return new BigInteger(N.Divide(v, val.v));
		}

		public BigInteger remainder(BigInteger val)
		{
			if (val.v.IsZero) throw new java.lang.ArithmeticException("BigInteger divide by zero");
			return new BigInteger(N.Remainder(v, val.v));
		}

		public BigInteger modPow(BigInteger exponent, BigInteger m)
		{
			if (m.v.Sign <= 0) throw new java.lang.ArithmeticException("BigInteger: modulus not positive");
			if (exponent.v.Sign < 0) return modInverse(m).modPow(exponent.negate(), m);
			N r = N.ModPow(v, exponent.v, m.v);
			return new BigInteger(r.Sign < 0 ? r + m.v : r);
		}

		// Extended Euclid; fails when this and m are not relatively prime.
		public BigInteger modInverse(BigInteger m)
		{
			if (m.v.Sign <= 0) throw new java.lang.ArithmeticException("BigInteger: modulus not positive");
			N a = N.Remainder(v, m.v), b = m.v, x0 = N.One, x1 = N.Zero;
			if (a.Sign < 0) a += m.v;
			while (!b.IsZero)
			{
				N q = N.Divide(a, b);
				(a, b) = (b, a - q * b);
				(x0, x1) = (x1, x0 - q * x1);
			}
			if (!a.IsOne) throw new java.lang.ArithmeticException("BigInteger not invertible.");
			N r = N.Remainder(x0, m.v);
			return new BigInteger(r.Sign < 0 ? r + m.v : r);
		}

		public BigInteger negate() => new BigInteger(-v);
		public BigInteger shiftLeft(int n) => new BigInteger(n >= 0 ? v << n : v >> -n);
		public int signum() => v.Sign;

		// Bits of the minimal two's-complement form, excluding the sign bit.
		public int bitLength() => (int)(v.Sign < 0 ? (-v - 1).GetBitLength() : v.GetBitLength());

		public byte[] toByteArray() => v.ToByteArray(isUnsigned: false, isBigEndian: true);

		public int compareTo(BigInteger val) => v.CompareTo(val.v);
		public int compareTo(object o) => compareTo((BigInteger)o);
		int System.IComparable.CompareTo(object o) => compareTo((BigInteger)o);

		public override int intValue() => (int)(uint)(v & uint.MaxValue);
		public override long longValue() => (long)(ulong)(v & ulong.MaxValue);
		public override float floatValue() => (float)v;
		public override double doubleValue() => (double)v;

		public override bool equals(object o) => o is BigInteger b && b.v == v;
		public override int hashCode() => v.GetHashCode();
		public override string toString() => v.ToString();
	}
}
