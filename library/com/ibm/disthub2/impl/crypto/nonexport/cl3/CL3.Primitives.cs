using System;

namespace com.ibm.disthub2.impl.crypto.nonexport.cl3
{
	/// <summary>
	/// The library's handles and primitives that CL3.cs and the wrappers call: a handle holds its
	/// key or state in obj with a type code; the digests, DES, random bytes and RSA arithmetic are
	/// handed on to .NET where it has them.
	/// </summary>
	public sealed partial class CL3
	{
		public const int ENCRYPT = 0; // Value assigned here

		public const int DECRYPT = 1; // Value assigned here

		/// <summary>The key material or state of this handle (BigInteger[], int[], byte[]...).</summary>
		internal object obj;

		/// <summary>What obj holds: 11 DSA parameters, 15 DH parameters, 54 DES, 55 triple DES, ...</summary>
		internal int type;

		/// <summary>Read by ASN1 only to make CL3's static tables ready before it runs.</summary>
		internal static int c;

		/// <summary>The DH primes of dhSharedParam, built once per size (512, 1024, 2048 bits).</summary>
		private static java.math.BigInteger[] dhSP = new java.math.BigInteger[3];

		/// <summary>The first 512 odd primes, filled by smallPrimes on first use.</summary>
		private static int[] Pi;

		private static readonly System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create();

		internal CL3(object obj, int type)
		{
			this.obj = obj;
			this.type = type;
		}

		// ---- byte order helpers ----

		/// <summary>Reads len (at most 4) bytes at off as a big-endian number.</summary>
		internal static int msbf(byte[] b, int off, int len)
		{
			int v = 0;
			for (int n = 0; n < len; n++)
			{
				v = (v << 8) | (b[off + n] & 255);
			}
			return v;
		}

		/// <summary>Writes the low len bytes of v at off, most significant first.</summary>
		internal static void msbf(int v, byte[] b, int off, int len)
		{
			for (int n = len - 1; n >= 0; n--)
			{
				b[off + n] = (byte)v;
				v >>= 8;
			}
		}

		/// <summary>Reads the 4 bytes at off as a little-endian int.</summary>
		internal static int lsbf4(byte[] b, int off)
		{
			return (b[off] & 255) | ((b[off + 1] & 255) << 8) | ((b[off + 2] & 255) << 16) | (b[off + 3] << 24);
		}

		/// <summary>Whether a[aOff..aOff+len) and b[bOff..bOff+len) hold the same bytes.</summary>
		internal static bool cmp(byte[] a, int aOff, byte[] b, int bOff, int len)
		{
			for (int n = 0; n < len; n++)
			{
				if (a[aOff + n] != b[bOff + n])
				{
					return false;
				}
			}
			return true;
		}

		// ---- digests ----

		/// <summary>
		/// Digest sizes by hash id (flag &amp; 7): 1 SHA-1, 2 MD5, 3 SHA-256; a negative entry is no
		/// hash the library has.
		/// </summary>
		private static readonly byte[] HASH_DS = { unchecked((byte)-1), 20, 16, 32, unchecked((byte)-1), unchecked((byte)-1), unchecked((byte)-1), unchecked((byte)-1) };

		/// <summary>
		/// PKCS #1 DigestInfo prefixes: entry id holds the index of the prefix of hash id (0: none);
		/// at that index stand its length and then its DER bytes (SEQUENCE of the algorithm's OID
		/// with NULL parameters, then the OCTET STRING header of the digest).
		/// </summary>
		private static readonly byte[] DIGEST_INFOS = {
			0, 8, 24, 43, 0, 0, 0, 0,
			// SHA-1, OID 1.3.14.3.2.26
			15, 0x30, 0x21, 0x30, 0x09, 0x06, 0x05, 0x2b, 0x0e, 0x03, 0x02, 0x1a, 0x05, 0x00, 0x04, 0x14,
			// MD5, OID 1.2.840.113549.2.5
			18, 0x30, 0x20, 0x30, 0x0c, 0x06, 0x08, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x02, 0x05, 0x05, 0x00, 0x04, 0x10,
			// SHA-256, OID 2.16.840.1.101.3.4.2.1
			19, 0x30, 0x31, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x01, 0x05, 0x00, 0x04, 0x20
		};

		/// <summary>
		/// Hashes data[off..off+len) with the hash id in flag &amp; 7 into output at outOff, or into a
		/// new array returned when output is null. opts carries the caller's hints only; the digest
		/// does not depend on it.
		/// </summary>
		internal static byte[] digest(int flag, int opts, byte[] data, int off, int len, byte[] output, int outOff)
		{
			byte[] hash;
			switch (flag & 7)
			{
				case 1:
					hash = System.Security.Cryptography.SHA1.HashData(new ReadOnlySpan<byte>(data, off, len));
					break;
				case 2:
					hash = System.Security.Cryptography.MD5.HashData(new ReadOnlySpan<byte>(data, off, len));
					break;
				case 3:
					hash = System.Security.Cryptography.SHA256.HashData(new ReadOnlySpan<byte>(data, off, len));
					break;
				default:
					throw new CL3Exception(-2147483645);
			}
			if (output == null)
			{
				return hash;
			}
			Array.Copy(hash, 0, output, outOff, hash.Length);
			return output;
		}

		/// <summary>An empty SHA-1 state: cl emptied, or a new one when cl is null.</summary>
		public static CL3 shaInit(CL3 cl)
		{
			return hashInit(cl, 1);
		}

		/// <summary>An empty MD5 state: cl emptied, or a new one when cl is null.</summary>
		public static CL3 md5Init(CL3 cl)
		{
			return hashInit(cl, 2);
		}

		/// <summary>
		/// With an output buffer, writes the SHA-1 digest of the state's bytes followed by
		/// data[off..off+len) at output[outOff], leaving the state as it was (so one prepared state,
		/// an HMAC pad, serves many messages); without one, adds the data to the state. A null state
		/// digests the data alone.
		/// </summary>
		public static void sha(CL3 cl, byte[] data, int off, int len, byte[] output, int outOff)
		{
			hash(cl, 1, data, off, len, output, outOff);
		}

		/// <summary>As sha, with MD5.</summary>
		public static void md5(CL3 cl, byte[] data, int off, int len, byte[] output, int outOff)
		{
			hash(cl, 2, data, off, len, output, outOff);
		}

		private static CL3 hashInit(CL3 cl, int id)
		{
			if (cl == null)
			{
				cl = new CL3(null, id);
			}
			cl.obj = new byte[0];
			cl.type = id;
			return cl;
		}

		private static void hash(CL3 cl, int id, byte[] data, int off, int len, byte[] output, int outOff)
		{
			byte[] prefix = cl == null ? new byte[0] : (byte[])cl.obj;
			byte[] all = new byte[prefix.Length + len];
			Array.Copy(prefix, 0, all, 0, prefix.Length);
			Array.Copy(data, off, all, prefix.Length, len);
			if (output == null)
			{
				if (cl != null)
				{
					cl.obj = all;
				}
				return;
			}
			digest(id, 0, all, 0, all.Length, output, outOff);
		}

		/// <summary>
		/// MGF1 with SHA-1: XORs buf[off..off+len) with the mask generated from the seed
		/// buf[seedOff..seedOff+seedLen) (the seed is read before any byte is masked).
		/// </summary>
		private static void MGF1(byte[] buf, int off, int len, int seedOff, int seedLen)
		{
			byte[] input = new byte[seedLen + 4];
			Array.Copy(buf, seedOff, input, 0, seedLen);
			byte[] mask = new byte[len + 20];
			for (int counter = 0, pos = 0; pos < len; counter++, pos += 20)
			{
				msbf(counter, input, seedLen, 4);
				digest(1, 0, input, 0, input.Length, mask, pos);
			}
			for (int n = 0; n < len; n++)
			{
				buf[off + n] ^= mask[n];
			}
		}

		// ---- random bytes ----

		/// <summary>Fills buf[off..off+len) with random bytes from the system generator.</summary>
		public static void rng(CL3 cl, byte[] buf, int off, int len)
		{
			random.GetBytes(buf, off, len);
		}

		// ---- RSA and primes ----

		/// <summary>
		/// The RSA operation on the size-byte block in: block^d mod n with the private key, block^e
		/// mod n with the public one (key[0] n, key[1] e, key[2] d), written right-aligned over size
		/// bytes at output[outOff].
		/// </summary>
		private static void rsa(java.math.BigInteger[] key, bool priv, int flag, byte[] input, byte[] output, int outOff, int size)
		{
			java.math.BigInteger m = new java.math.BigInteger(1, (byte[])input.Clone());
			if (m.compareTo(key[0]) >= 0)
			{
				throw new CL3Exception(-2147483645);
			}
			byte[] r = m.modPow(priv ? key[2] : key[1], key[0]).toByteArray();
			int skip = r.Length > size ? r.Length - size : 0;
			int pad = size - (r.Length - skip);
			for (int n = 0; n < pad; n++)
			{
				output[outOff + n] = 0;
			}
			Array.Copy(r, skip, output, outOff + pad, r.Length - skip);
		}

		/// <summary>
		/// ISO/IEC 9796-1 redundancy, in place: the length message bytes at the end of the size-byte
		/// block are repeated to fill half the modulus, each byte is preceded by its shadow (both
		/// nibbles through the permutation), the byte before the last copy of the message's first
		/// byte is marked with the padding count, the last byte becomes its low nibble then 6, and
		/// the top bit of a bits-long modulus minus one is set.
		/// </summary>
		private static void padISO9796(byte[] block, int size, int length, int bits)
		{
			int[] shadow = { 14, 3, 5, 8, 9, 4, 2, 15, 0, 13, 11, 6, 7, 10, 12, 1 };
			byte[] msg = new byte[length];
			Array.Copy(block, size - length, msg, 0, length);
			// Half of the bits-1 bit block in bytes, rounded up.
			int t = (bits + 14) / 16;
			byte[] ext = new byte[t];
			for (int n = 0; n < t; n++)
			{
				ext[t - 1 - n] = msg[length - 1 - n % length];
			}
			for (int n = 0; n < size; n++)
			{
				block[n] = 0;
			}
			for (int n = 0; n < t; n++)
			{
				int v = ext[n] & 255;
				int pos = size - 2 * (t - n);
				if (pos >= 0)
				{
					block[pos] = (byte)((shadow[v >> 4] << 4) | shadow[v & 15]);
				}
				block[pos + 1] = (byte)v;
			}
			// The padding count r is 1 for a whole-byte message.
			block[size - 2 * length] ^= 1;
			block[size - 1] = (byte)((block[size - 1] << 4) | 6);
			int top = (bits - 1) % 8;
			if (top == 0)
			{
				block[0] = 0;
				block[1] |= 128;
			}
			else
			{
				block[0] = (byte)((block[0] & ((1 << top) - 1)) | (1 << (top - 1)));
			}
		}

		/// <summary>Fills Pi with the first 512 odd primes (3, 5, 7, ...).</summary>
		private static void smallPrimes()
		{
			int[] primes = new int[512];
			int count = 0;
			for (int candidate = 3; count < primes.Length; candidate += 2)
			{
				bool prime = true;
				for (int n = 0; n < count && primes[n] * primes[n] <= candidate; n++)
				{
					if (candidate % primes[n] == 0)
					{
						prime = false;
						break;
					}
				}
				if (prime)
				{
					primes[count++] = candidate;
				}
			}
			Pi = primes;
		}

		/// <summary>
		/// Miller-Rabin: false when n is certainly composite; true when it passed enough random
		/// bases that a composite gets through with probability at most 2^-certainty.
		/// </summary>
		private static bool isProbablePrime(java.math.BigInteger n, int certainty)
		{
			java.math.BigInteger one = java.math.BigInteger.valueOf(1);
			java.math.BigInteger two = java.math.BigInteger.valueOf(2);
			if (n.compareTo(two) < 0)
			{
				return false;
			}
			if (Pi == null)
			{
				smallPrimes();
			}
			if (n.equals(two))
			{
				return true;
			}
			if (n.remainder(two).signum() == 0)
			{
				return false;
			}
			for (int i = 0; i < Pi.Length; i++)
			{
				java.math.BigInteger p = java.math.BigInteger.valueOf(Pi[i]);
				if (n.equals(p))
				{
					return true;
				}
				if (n.remainder(p).signum() == 0)
				{
					return false;
				}
			}
			java.math.BigInteger nm1 = n.subtract(one);
			java.math.BigInteger d = nm1;
			int s = 0;
			while (d.remainder(two).signum() == 0)
			{
				d = d.shiftLeft(-1);
				s++;
			}
			byte[] buf = new byte[(n.bitLength() + 7) / 8];
			for (int round = (certainty + 1) / 2; round > 0; round--)
			{
				java.math.BigInteger a;
				do
				{
					rng(null, buf, 0, buf.Length);
					a = new java.math.BigInteger(1, buf).remainder(n);
				}
				while (a.compareTo(two) < 0 || a.compareTo(nm1) >= 0);
				java.math.BigInteger x = a.modPow(d, n);
				if (x.equals(one) || x.equals(nm1))
				{
					continue;
				}
				int r = 1;
				for (; r < s; r++)
				{
					x = x.multiply(x).remainder(n);
					if (x.equals(nm1))
					{
						break;
					}
				}
				if (r == s)
				{
					return false;
				}
			}
			return true;
		}
	}
}
