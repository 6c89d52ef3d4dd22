/*
 * Implements RSA signing and verification with raw, digest-prefixed, salted-mask and ISO 9796
 * paddings, DSA parameter generation, signing and verification, Diffie-Hellman group parameters
 * and a DES or triple-DES key schedule. Keys travel in a CL3 whose obj holds a BigInteger[] (index
 * 0 the modulus or prime; for DSA index 1 q, 2 g, 3 the public and 4 the private value) or an
 * int[] schedule, tagged with a numeric type. Bit fields of each flag select pre-hashing, the hash
 * id (low three bits), the padding kind (mask 224) and the signature encoding.
 */
namespace com.ibm.disthub2.impl.crypto.nonexport.cl3
{
	public sealed partial class CL3 : java.lang.Object
	{
		#region Methods

		/// <summary>
		/// Builds a modulus-sized block with the message right-aligned, pads it in place according
		/// to the padding field, then applies the private-key operation, writing exactly size bytes
		/// to output and returning that count.
		/// </summary>
		public static int rsaSign(CL3 cl, int flag, object obj, byte[] data, int offset, int length, byte[] output, int outOffset)
		{
			java.math.BigInteger[] key = (java.math.BigInteger[])cl.obj;
			// Byte length of the modulus, e.g. 1024 bits gives 128.
			int size = (key[0].bitLength() + 7) / 8;
			byte[] block = new byte[size];
			// Moduli under 64 bytes are refused.
			if (size < 64)
			{
				throw new CL3Exception(-2147483645);
			}
			// With the hash bit set, the digest of the input replaces it, written directly at the
			// right end of block so no later copy is needed.
			if ((flag & 4096) != 0)
			{
				int hashLength = (sbyte)HASH_DS[flag & 7];
				digest(flag, 0, data, offset, length, block, size - hashLength);
				length = hashLength;
				data = block;
				offset = size - length;
			}
			// Raw input is right-aligned, so offset always marks where the payload starts and
			// grows leftward as padding is added.
			if (data != block)
			{
				java.lang.System.arraycopy(data, offset, block, size - length, length);
				offset = size - length;
			}
			int padding = flag & 224;
			if (padding == 32)
			{
				int hashId = flag & 7;
				if (hashId != 0)
				{
					// A hash id demands input of exactly that digest's length; a nonzero entry in
					// the table is the index of a length byte followed by the prefix bytes copied
					// in front of the digest.
					if (length == 0 || (sbyte)HASH_DS[hashId] != length)
					{
						throw new CL3Exception(-2147483645);
					}
					int infoIndex = (sbyte)DIGEST_INFOS[hashId];
					if (infoIndex != 0)
					{
						int infoLength = (sbyte)DIGEST_INFOS[infoIndex];
						offset -= infoLength;
						java.lang.System.arraycopy(DIGEST_INFOS, infoIndex + 1, block, offset, infoLength);
					}
				}
				// Keeps at least eight 0xFF bytes: with offset 11 the separator lands at 10 and
				// the fill covers 2..9, while block[0] stays 0 from allocation.
				if (offset < 11)
				{
					throw new CL3Exception(-2147483640);
				}
				block[1] = 1;
				block[--offset] = 0;
				while (--offset > 1)
				{
					block[offset] = 0xFF;
				}
			}
			else if (padding == 128)
			{
				// The salt is 20 random bytes when the salt bit is set, otherwise empty.
				byte[] salt = new byte[20];
				int saltLength;
				if ((flag & 8192) != 0)
				{
					saltLength = salt.Length;
					rng(null, salt, 0, saltLength);
				}
				else
				{
					saltLength = 0;
				}
				// The hashed input of 8 zeros, payload and salt is assembled at the front of
				// block, so it must fit inside size bytes.
				if (8 + length + saltLength > size)
				{
					throw new CL3Exception(-2147483645);
				}
				for (int n = 0; n < 8; n++)
				{
					block[n] = 0;
				}
				// Moves the payload from its right-aligned spot to index 8; the overlapping copy
				// behaves as if through a temporary buffer.
				java.lang.System.arraycopy(block, offset, block, 8, length);
				java.lang.System.arraycopy(salt, 0, block, 8 + length, saltLength);
				// The digest of that assembled input goes just before the final trailer byte;
				// everything before hashPos is then rebuilt as zeros, a 1 byte and the salt.
				int hashPos = size - 1 - (sbyte)HASH_DS[flag & 7];
				digest(flag, 0, block, 0, 8 + length + saltLength, block, hashPos);
				block[size - 1] = 0xBC;
				int pos = hashPos - saltLength;
				java.lang.System.arraycopy(salt, 0, block, pos, saltLength);
				block[--pos] = 1;
				while (--pos >= 0)
				{
					block[pos] = 0;
				}
				// Masks the first hashPos bytes with MGF1 output keyed by the digest bytes that
				// follow them.
				MGF1(block, 0, hashPos, hashPos, size - hashPos - 1);
				// Clears the top bits so the value stays below the modulus: for 1024 bits, (1023 %
				// 8) = 7 keeps the low seven bits of byte 0.
				block[0] = (byte)(block[0] & ((1 << ((key[0].bitLength() - 1) % 8)) - 1));
			}
			else if (padding == 64)
			{
				int bits = key[0].bitLength();
				// Caps the payload at about half the modulus: 1024 bits allows at most 64 bytes,
				// since 64 * 16 = 1024 <= 1028.
				if (length * 16 > bits + 4)
				{
					throw new CL3Exception(-2147483645);
				}
				padISO9796(block, size, length, bits);
			}
			else if (padding != 0)
			{
				throw new CL3Exception(-2147483645);
			}
			rsa(key, true, flag, block, output, outOffset, size);
			return size;
		}

		/// <summary>
		/// Recovers the padded block with the public-key operation and checks it against the input,
		/// or its digest when the hash bit is set; structural mismatches return false while
		/// unsupported settings throw.
		/// </summary>
		public static bool rsaVerify(CL3 cl, int flag, object obj, byte[] data, int offset, int length, byte[] signature, int sigOffset, int sigLength)
		{
			java.math.BigInteger[] key = (java.math.BigInteger[])cl.obj;
			int size = (key[0].bitLength() + 7) / 8;
			// A signature whose length differs from the modulus byte length fails immediately.
			if (size != sigLength)
			{
				return false;
			}
			byte[] block = new byte[size];
			java.lang.System.arraycopy(signature, sigOffset, block, 0, sigLength);
			int pos = 0;
			int count = size;
			rsa(key, false, flag, block, block, pos, count);
			if ((flag & 4096) != 0)
			{
				data = digest(flag, 0, data, offset, length, null, 0);
				offset = 0;
				length = data.Length;
			}
			int padding = flag & 224;
			if (padding == 32)
			{
				// Expects 00 01, a run of 0xFF, then a 00 separator; n ends one past the separator
				// and must be at least 11.
				int n = 2;
				while (n < size && block[n] == 0xFF)
				{
					n++;
				}
				if (block[0] != 0 || block[1] != 1 || n == size || block[n] != 0)
				{
					return false;
				}
				n++;
				if (n < 11)
				{
					return false;
				}
				pos = n;
				count = size - n;
				int hashId = flag & 7;
				if (hashId != 0)
				{
					int infoIndex = (sbyte)DIGEST_INFOS[hashId];
					if (infoIndex != 0)
					{
						int infoLength = (sbyte)DIGEST_INFOS[infoIndex];
						// The remainder after the separator must be exactly prefix plus digest
						// length and start with the table's prefix bytes.
						if (infoLength + (sbyte)HASH_DS[hashId] != count || !cmp(DIGEST_INFOS, infoIndex + 1, block, pos, infoLength))
						{
							return false;
						}
						pos += infoLength;
						count -= infoLength;
					}
				}
			}
			else if (padding == 128)
			{
				int hashLength = (sbyte)HASH_DS[flag & 7];
				if (hashLength < 0)
				{
					throw new CL3Exception(-2147483645);
				}
				// Undoes the masking of everything before the digest, which sits just before the
				// trailer byte.
				int maskedLength = size - hashLength - 1;
				MGF1(block, 0, maskedLength, maskedLength, hashLength);
				block[0] = (byte)(block[0] & ((1 << ((key[0].bitLength() - 1) % 8)) - 1));
				int n = 0;
				while (n < size && block[n] == 0)
				{
					n++;
				}
				// After leading zeros a 1 byte must follow and the last byte must be 0xBC.
				if (n == size || block[n++] != 1 || block[size - 1] != 0xBC)
				{
					return false;
				}
				// The salt fills what lies between the 1 byte and the digest: size 128, digest 20
				// and n = 87 give a 20-byte salt.
				int saltLength = size - n - 1 - hashLength;
				byte[] message = new byte[8 + length + saltLength];
				java.lang.System.arraycopy(data, offset, message, 8, length);
				java.lang.System.arraycopy(block, n, message, 8 + length, saltLength);
				// Rehashes 8 zeros, input and salt into the front of block, then compares with the
				// recovered digest.
				digest(flag, 0, message, 0, message.Length, block, 0);
				return cmp(block, 0, block, size - hashLength - 1, hashLength);
			}
			else if (padding == 64)
			{
				int bits = key[0].bitLength();
				if (length * 16 > bits + 4)
				{
					throw new CL3Exception(-2147483645);
				}
				// Rebuilds the expected padding from the input and compares the whole block.
				byte[] padded = new byte[size];
				java.lang.System.arraycopy(data, offset, padded, size - length, length);
				data = padded;
				offset = 0;
				padISO9796(data, size, length, bits);
				length = size;
			}
			else
			{
				if (padding != 0)
				{
					throw new CL3Exception(-2147483645);
				}
				// Raw mode needs every byte in front of the right-aligned input to be zero.
				for (int n = size - length - 1; n >= 0; n--)
				{
					if (block[n] != 0)
					{
						return false;
					}
				}
				count = length;
				pos += size - count;
			}
			return count == length && cmp(block, pos, data, offset, length);
		}

		/// <summary>
		/// Generates DSA-style parameters of bits length (at least 512, a multiple of 64) and
		/// returns them as type 11 with p, q and g filled. A 24-byte seed holds a counter in its
		/// first four bytes and 20 seed bytes after them; a nonnegative counter replays one exact
		/// derivation, and after a search with a supplied seed, the successful counter and seed are
		/// written back.
		/// </summary>
		public static CL3 dsaParamGen(int bits, byte[] seed)
		{
			if (bits < 512 || bits % 64 != 0)
			{
				throw new CL3Exception(-2147483645);
			}
			// Counter -1 draws a fresh random seed on each attempt; -2, read from a supplied seed,
			// keeps the given seed bytes for the first attempt.
			int counter = -1;
			byte[] state = seed;
			if (state == null)
			{
				state = new byte[24];
			}
			else
			{
				counter = msbf(seed, 0, 4);
			}
			CL3 shaContext = shaInit(null);
			int byteLength = bits / 8;
			int blocks = (bits + 159) / 160;
			byte[] w = new byte[blocks * 20];
			byte[] u = new byte[20];
			java.math.BigInteger one = java.math.BigInteger.valueOf(1);
			java.math.BigInteger[] result = new java.math.BigInteger[5];
			java.math.BigInteger exponent = null;
			int tries = -1;
			while (true)
			{
				if (counter < 0)
				{
					if (counter != -2)
					{
						rng(null, state, 4, 20);
					}
					counter = -1;
				}
				java.math.BigInteger q = null;
				int lbytes = 0;
				int lmask = 0;
				while (true)
				{
					// Finds the first nonzero seed byte: lmask becomes the smallest all-ones mask
					// covering it (0x05 gives 0x07), while a byte of 128 or more leaves no
					// masking; lbytes of 16 or more restarts with a new seed.
					lbytes = 0;
					lmask = 0;
					while (lbytes < 20)
					{
						int first = state[lbytes + 4];
						if (first != 0)
						{
							if (first >= 128)
							{
								lbytes--;
							}
							else
							{
								lmask = 1;
								while ((first & lmask) != first)
								{
									lmask = (lmask << 1) + 1;
								}
							}
							break;
						}
						lbytes++;
					}
					if (lbytes >= 16)
					{
						break;
					}
					// u becomes the hash of seed XOR the hash of seed + 1, then is forced to 160
					// bits and odd.
					dsaRandom(shaContext, state, 0, lbytes, lmask, u, 0);
					dsaRandom(shaContext, state, 1, lbytes, lmask, w, 0);
					for (int n = 0; n < 20; n++)
					{
						u[n] ^= w[n];
					}
					u[0] |= 128;
					u[19] |= 1;
					java.math.BigInteger candidate = new java.math.BigInteger(1, u);
					// Without a seed the candidate is kept unchecked, since findPrime2 later
					// searches for a prime from it.
					if (seed == null || isProbablePrime(candidate, 80))
					{
						q = candidate;
						break;
					}
					// A replayed counter must succeed on its first attempt, so any failure is an
					// error.
					if (counter >= 0)
					{
						throw new CL3Exception(-2147483643);
					}
					// Replaces the seed with seed + 1 in place; dsaRandom skips hashing when
					// output is the seed array.
					dsaRandom(shaContext, state, 1, lbytes, lmask, state, 4);
				}
				if (q == null)
				{
					continue;
				}
				// Offsets for p start at 2, or at counter * blocks + 2 when replaying so the same
				// hashes are regenerated.
				int index = 2 + (counter >= 0 ? counter * blocks : 0);
				bool found = false;
				for (tries = 0; tries < 4096; tries++)
				{
					// Fills w from its last 20-byte block backwards, one hash per block.
					for (int pos = (blocks - 1) * 20, n = 0; pos >= 0; pos -= 20, n++)
					{
						dsaRandom(shaContext, state, index + n, lbytes, lmask, w, pos);
					}
					// Keeps exactly byteLength bytes and sets the top bit: for 1024 bits, blocks =
					// 7, w is 140 bytes, w[12] gets the high bit and w[0..11] are cleared.
					int top = w.Length - byteLength;
					w[top] |= 128;
					while (--top >= 0)
					{
						w[top] = 0;
					}
					java.math.BigInteger x = new java.math.BigInteger(1, w);
					result[1] = q;
					// Rounds x down to a multiple of 2q and adds 1, so p is 1 mod 2q and exponent
					// equals (p - 1) / q.
					java.math.BigInteger p = x.subtract(x.remainder(q.shiftLeft(1))).add(one);
					result[0] = p;
					exponent = p.divide(q);
					if (p.bitLength() == bits)
					{
						if (seed == null)
						{
							findPrime2(result, exponent, bits);
							found = true;
							break;
						}
						if (isProbablePrime(p, 80))
						{
							found = true;
							break;
						}
					}
					if (counter >= 0)
					{
						throw new CL3Exception(-2147483643);
					}
					index += blocks;
				}
				if (found)
				{
					break;
				}
			}
			// Records the number of tries as the counter and stores the final seed so the caller
			// can replay this result.
			if (counter < 0 && seed != null)
			{
				msbf(tries, seed, 0, 4);
				java.lang.System.arraycopy(state, 4, seed, 4, 20);
			}
			// g is h^exponent mod p for a random h with bit 1 set, incremented until g differs
			// from 1.
			rng(null, u, 0, 20);
			u[19] |= 2;
			java.math.BigInteger h = new java.math.BigInteger(1, u);
			do
			{
				result[2] = (h = h.add(one)).modPow(exponent, result[0]);
			}
			while (result[2].equals(one));
			return new CL3(result, 11);
		}

		/// <summary>
		/// Writes the hash of (seed + counter) into output, adding the counter's bytes from the
		/// lowest byte upward with carry; when output is the seed array the sum is stored unhashed.
		/// </summary>
		private static void dsaRandom(CL3 context, byte[] seed, int counter, int lbytes, int lmask, byte[] output, int outOffset)
		{
			int carry = 0;
			int n = 19;
			do
			{
				output[outOffset + n] = (byte)(carry = carry + (seed[n + 4] + (counter & 255)));
				counter = (int)((uint)counter >> 8);
				carry >>= 8;
				n--;
			}
			while (n >= 0);
			// Masking the byte at lbytes wraps the sum within the bit length of the seed's leading
			// nonzero byte.
			if (lbytes >= 0)
			{
				output[outOffset + lbytes] = (byte)(output[outOffset + lbytes] & lmask);
			}
			if (seed != output)
			{
				sha(shaInit(context), output, outOffset, 20, output, outOffset);
			}
		}

		/// <summary>
		/// Searches even offsets from q for a prime q' below 2^161 such that q' * factor + 1 is
		/// also prime, storing both in parameters[1] and parameters[0]. Remainders against the
		/// first 512 small primes rule out offsets where q' or q' * factor + 1 has a small divisor,
		/// before any costly primality test.
		/// </summary>
		private static void findPrime2(java.math.BigInteger[] parameters, java.math.BigInteger factor, int bits)
		{
			java.math.BigInteger q = parameters[1];
			if (Pi == null)
			{
				smallPrimes();
			}
			int[] qRemainders = new int[512];
			int[] factorRemainders = new int[512];
			for (int i = 0; i < 512; i++)
			{
				java.math.BigInteger prime = java.math.BigInteger.valueOf(Pi[i]);
				qRemainders[i] = q.remainder(prime).intValue();
				factorRemainders[i] = factor.remainder(prime).intValue();
			}
			java.math.BigInteger one = java.math.BigInteger.valueOf(1);
			int step = -2;
			int lastStep = 0;
			while (true)
			{
				step += 2;
				// Detects step wrapping around after candidates were already tried.
				if (step == -2 && lastStep != 0)
				{
					throw new CL3Exception(-2147483640);
				}
				int n = 0;
				while (n < 512
					&& (qRemainders[n] + step) % Pi[n] != 0
					&& ((qRemainders[n] + step) * factorRemainders[n] + 1) % Pi[n] != 0)
				{
					n++;
				}
				if (n < 512)
				{
					continue;
				}
				// q is moved by the difference from the last tested offset, so it always equals
				// the original q plus step.
				q = q.add(java.math.BigInteger.valueOf(step - lastStep));
				if (q.bitLength() > 160)
				{
					throw new CL3Exception(-2147483640);
				}
				lastStep = step;
				if (isProbablePrime(q, 80))
				{
					// p uses 80 rounds for q but only 12 for p.
					java.math.BigInteger p = q.multiply(factor).add(one);
					if (p.bitLength() > bits)
					{
						throw new CL3Exception(-2147483640);
					}
					if (isProbablePrime(p, 12))
					{
						parameters[1] = q;
						parameters[0] = p;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Produces a DSA signature from a SHA-1 digest of the input (flag &amp; 3 == 1) or from a
		/// ready 20-byte value (flag &amp; 3 == 0), returning 40 fixed bytes or a DER sequence.
		/// </summary>
		public static int dsaSign(CL3 cl, int flag, object obj, byte[] data, int offset, int length, byte[] output, int outOffset)
		{
			java.math.BigInteger[] key = (java.math.BigInteger[])cl.obj;
			byte[] buffer = new byte[20];
			if ((flag & 3) == 1)
			{
				sha(null, data, offset, length, buffer, 0);
			}
			else
			{
				if ((flag & 3) != 0 || length != 20)
				{
					throw new CL3Exception(-2147483645);
				}
				java.lang.System.arraycopy(data, offset, buffer, 0, 20);
			}
			java.math.BigInteger m = new java.math.BigInteger(1, buffer);
			java.math.BigInteger k;
			// k comes from 159 random bits and is redrawn when zero.
			do
			{
				rng(null, buffer, 0, 20);
				buffer[0] &= 127;
				k = new java.math.BigInteger(1, buffer);
			}
			while (k.signum() == 0);
			// r = (g^k mod p) mod q and s = k^-1 (x r + m) mod q.
			java.math.BigInteger r = key[2].modPow(k, key[0]).remainder(key[1]);
			java.math.BigInteger s = k.modInverse(key[1]).multiply(key[4].multiply(r).add(m)).remainder(key[1]);
			byte[] rBytes = r.toByteArray();
			byte[] sBytes = s.toByteArray();
			if ((flag & 4) == 0)
			{
				byte[] source = sBytes;
				int n = source.Length;
				// Right-aligns s into bytes 20..39 and r into bytes 0..19, keeping low-order bytes
				// and zero-filling.
				for (int pos = 39; pos >= 0; pos--)
				{
					if (pos == 19)
					{
						n = (source = rBytes).Length;
					}
					output[outOffset + pos] = --n < 0 ? (byte)0 : source[n];
				}
				return 40;
			}
			// Writes SEQUENCE then two INTEGERs with one-byte lengths; toByteArray already adds
			// the zero byte DER needs when the high bit is set.
			output[outOffset] = 48;
			int total = 6 + rBytes.Length + sBytes.Length;
			output[outOffset + 1] = (byte)(total - 2);
			outOffset += 4;
			byte[] part = rBytes;
			while (true)
			{
				output[outOffset - 1] = (byte)part.Length;
				java.lang.System.arraycopy(part, 0, output, outOffset, part.Length);
				output[outOffset - 2] = 2;
				outOffset += 2 + part.Length;
				if (part == sBytes)
				{
					return total;
				}
				part = sBytes;
			}
		}

		/// <summary>
		/// Parses r then s from either the fixed 40-byte form or a DER sequence, then checks (g^u1
		/// * y^u2 mod p) mod q against r.
		/// </summary>
		public static bool dsaVerify(CL3 cl, int flag, object obj, byte[] data, int offset, int length, byte[] signature, int sigOffset, int sigLength)
		{
			java.math.BigInteger[] key = (java.math.BigInteger[])cl.obj;
			byte[] buffer = new byte[20];
			java.math.BigInteger r = null;
			java.math.BigInteger s;
			int skip = 0;
			while (true)
			{
				byte[] part;
				if ((flag & 4) == 0)
				{
					part = buffer;
					java.lang.System.arraycopy(signature, sigOffset + skip, part, 0, 20);
				}
				else
				{
					// The first pass steps over the two-byte sequence header and the second over
					// r's tag and length, so each pass lands on an INTEGER tag.
					sigOffset += 2;
					if (signature[sigOffset] != 2)
					{
						return false;
					}
					// Lengths over 127 read as negative and are rejected like zero.
					int partLength = (sbyte)signature[sigOffset + 1];
					if (partLength <= 0)
					{
						return false;
					}
					part = partLength != 20 ? new byte[partLength] : buffer;
					java.lang.System.arraycopy(signature, sigOffset + 2, part, 0, partLength);
					sigOffset += partLength;
				}
				s = new java.math.BigInteger(1, part);
				if (skip != 0)
				{
					break;
				}
				r = s;
				skip += 20;
			}
			if ((flag & 3) == 1)
			{
				sha(null, data, offset, length, buffer, 0);
			}
			else
			{
				if ((flag & 3) != 0 || length != 20)
				{
					throw new CL3Exception(-2147483645);
				}
				java.lang.System.arraycopy(data, offset, buffer, 0, 20);
			}
			java.math.BigInteger w = s.modInverse(key[1]);
			java.math.BigInteger u1 = new java.math.BigInteger(1, buffer).multiply(w).remainder(key[1]);
			java.math.BigInteger u2 = r.multiply(w).remainder(key[1]);
			java.math.BigInteger v = key[2].modPow(u1, key[0]).multiply(key[3].modPow(u2, key[0])).remainder(key[0]).remainder(key[1]);
			return v.equals(r);
		}

		/// <summary>
		/// Returns fixed groups for id -1, -2 or -3: a prime of 64, 128 or 256 bytes built as 0xFF
		/// bytes with its last three bytes taken from tail, cached in dhSP, with generator 7 and no
		/// q.
		/// </summary>
		private static java.math.BigInteger[] dhSharedParam(int id)
		{
			java.math.BigInteger[] result = new java.math.BigInteger[5];
			int tail;
			int index;
			int length;
			if (id == -1)
			{
				tail = 16739099;
				index = 0;
				length = 64;
			}
			else if (id == -2)
			{
				tail = 15683879;
				index = 1;
				length = 128;
			}
			else if (id == -3)
			{
				tail = 14834927;
				index = 2;
				length = 256;
			}
			else
			{
				throw new CL3Exception(-2147483645);
			}
			result[0] = dhSP[index];
			if (result[0] == null)
			{
				byte[] bytes = new byte[length];
				for (int n = length - 4; n >= 0; n--)
				{
					bytes[n] = 0xFF;
				}
				msbf(tail, bytes, length - 3, 3);
				result[0] = dhSP[index] = new java.math.BigInteger(1, bytes);
			}
			result[2] = java.math.BigInteger.valueOf(7);
			return result;
		}

		/// <summary>
		/// Negative flags pick the fixed groups; otherwise flag is the bit length for a generated
		/// DSA group whose q is dropped, both tagged as type 15.
		/// </summary>
		public static CL3 dhParamGen(int flag)
		{
			if (flag < 0)
			{
				return new CL3(dhSharedParam(flag), 15);
			}
			CL3 result = dsaParamGen(flag, null);
			((java.math.BigInteger[])result.obj)[1] = null;
			result.type = 15;
			return result;
		}

		/// <summary>
		/// Builds DES round keys: an 8-byte key (flag -8) yields 32 entries, other lengths yield 96
		/// as three schedules over the key bytes, with j cycling through 8-byte pieces, so a
		/// 16-byte key uses pieces 0, 1, 0.
		/// </summary>
		public static CL3 desKey(byte[] key, int i, int flag)
		{
			flag = -flag;
			int[] pc = PC;
			int[] schedule = new int[flag != 8 ? 96 : 32];
			int pass = 1;
			int j;
			int count = j = 0;
			do
			{
				int a = lsbf4(key, i + j);
				int c = lsbf4(key, i + j + 4);
				int t;
				// These swap-and-mask steps permute the 64 key bits into two 28-bit halves held in
				// a and c.
				a ^= t = ((int)((uint)c >> 4) ^ a) & 252645135;
				c ^= t << 4;
				t = ((a << 18) ^ a) & -859045888;
				a ^= t ^ (int)((uint)t >> 18);
				t = ((c << 18) ^ c) & -859045888;
				c ^= t ^ (int)((uint)t >> 18);
				a ^= t = ((int)((uint)c >> 1) ^ a) & 1431655765;
				c ^= t << 1;
				c ^= t = ((int)((uint)a >> 8) ^ c) & 16711935;
				a ^= t << 8;
				a ^= t = ((int)((uint)c >> 1) ^ a) & 1431655765;
				c ^= t << 1;
				c = ((c << 16) & 16711680) | (c & 65280) | ((c >> 16) & 255) | ((a >> 4) & 251658240);
				a &= 268435455;
				do
				{
					// Each round rotates both halves by a shift taken from two bits of the packed
					// constant, indexed by count.
					int v = (1789504165 >> count) & 3;
					a = ((int)((uint)a >> v) | (a << (28 - v))) & 268435455;
					int lo = pc[a & 63] | pc[64 | ((a >> 6) & 3) | ((a >> 7) & 60)] | pc[128 | ((a >> 13) & 15) | ((a >> 14) & 48)] | pc[192 | ((a >> 20) & 1) | ((a >> 21) & 6) | ((a >> 22) & 56)];
					c = ((int)((uint)c >> v) | (c << (28 - v))) & 268435455;
					int hi = pc[256 | (c & 63)] | pc[320 | ((c >> 7) & 3) | ((c >> 8) & 60)] | pc[384 | ((c >> 15) & 63)] | pc[448 | ((c >> 21) & 15) | ((c >> 22) & 48)];
					// Every round fills two entries; while pass is 0 (the middle schedule) pairs
					// are stored in reverse, so count 32 writes slots 62 and 63.
					schedule[pass == 0 ? 94 - count : count] = (hi << 16) | (lo & 65535);
					lo = (int)((uint)lo >> 16) | (hi & -65536);
					schedule[pass == 0 ? 95 - count : count + 1] = (lo << 4) | (int)((uint)lo >> 28);
					count += 2;
				}
				while ((count & 31) != 0);
				pass ^= 1;
				j = (j + 8) % flag;
			}
			while (count < schedule.Length);
			return new CL3(schedule, flag != 8 ? 55 : 54);
		}

		#endregion Methods
	}
}
