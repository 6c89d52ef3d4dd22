using System;

namespace com.ibm.disthub2.impl.crypto.nonexport.cl3
{
	/// <summary>
	/// DES and triple DES (FIPS 46-3) over the key schedules that desKey builds.
	/// desKey splits the key into the two 28-bit halves C (a) and D (c) with bit 0 of each first,
	/// rotates them per round and looks their bits up in PC, 8 tables of 64 by 6 bits (4 for C, 4
	/// for D). The PC entries put the round key bits that PC-2 takes from C at bits 0-23 of the
	/// low word and those it takes from D at bits 0-23 of the high word; desKey packs both words
	/// into the two schedule ints of the round. PC is computed here from PC-1 and PC-2.
	/// </summary>
	public sealed partial class CL3
	{
		private static readonly int[] PC1 = {
			57, 49, 41, 33, 25, 17, 9, 1, 58, 50, 42, 34, 26, 18,
			10, 2, 59, 51, 43, 35, 27, 19, 11, 3, 60, 52, 44, 36,
			63, 55, 47, 39, 31, 23, 15, 7, 62, 54, 46, 38, 30, 22,
			14, 6, 61, 53, 45, 37, 29, 21, 13, 5, 28, 20, 12, 4 };

		private static readonly int[] PC2 = {
			14, 17, 11, 24, 1, 5, 3, 28, 15, 6, 21, 10,
			23, 19, 12, 4, 26, 8, 16, 7, 27, 20, 13, 2,
			41, 52, 31, 37, 47, 55, 30, 40, 51, 45, 33, 48,
			44, 49, 39, 56, 34, 53, 46, 42, 50, 36, 29, 32 };

		private static readonly int[] IP = {
			58, 50, 42, 34, 26, 18, 10, 2, 60, 52, 44, 36, 28, 20, 12, 4,
			62, 54, 46, 38, 30, 22, 14, 6, 64, 56, 48, 40, 32, 24, 16, 8,
			57, 49, 41, 33, 25, 17, 9, 1, 59, 51, 43, 35, 27, 19, 11, 3,
			61, 53, 45, 37, 29, 21, 13, 5, 63, 55, 47, 39, 31, 23, 15, 7 };

		private static readonly int[] E = {
			32, 1, 2, 3, 4, 5, 4, 5, 6, 7, 8, 9,
			8, 9, 10, 11, 12, 13, 12, 13, 14, 15, 16, 17,
			16, 17, 18, 19, 20, 21, 20, 21, 22, 23, 24, 25,
			24, 25, 26, 27, 28, 29, 28, 29, 30, 31, 32, 1 };

		private static readonly int[] P = {
			16, 7, 20, 21, 29, 12, 28, 17, 1, 15, 23, 26, 5, 18, 31, 10,
			2, 8, 24, 14, 32, 27, 3, 9, 19, 13, 30, 6, 22, 11, 4, 25 };

		private static readonly byte[] S = {
			14, 4, 13, 1, 2, 15, 11, 8, 3, 10, 6, 12, 5, 9, 0, 7,
			0, 15, 7, 4, 14, 2, 13, 1, 10, 6, 12, 11, 9, 5, 3, 8,
			4, 1, 14, 8, 13, 6, 2, 11, 15, 12, 9, 7, 3, 10, 5, 0,
			15, 12, 8, 2, 4, 9, 1, 7, 5, 11, 3, 14, 10, 0, 6, 13,

			15, 1, 8, 14, 6, 11, 3, 4, 9, 7, 2, 13, 12, 0, 5, 10,
			3, 13, 4, 7, 15, 2, 8, 14, 12, 0, 1, 10, 6, 9, 11, 5,
			0, 14, 7, 11, 10, 4, 13, 1, 5, 8, 12, 6, 9, 3, 2, 15,
			13, 8, 10, 1, 3, 15, 4, 2, 11, 6, 7, 12, 0, 5, 14, 9,

			10, 0, 9, 14, 6, 3, 15, 5, 1, 13, 12, 7, 11, 4, 2, 8,
			13, 7, 0, 9, 3, 4, 6, 10, 2, 8, 5, 14, 12, 11, 15, 1,
			13, 6, 4, 9, 8, 15, 3, 0, 11, 1, 2, 12, 5, 10, 14, 7,
			1, 10, 13, 0, 6, 9, 8, 7, 4, 15, 14, 3, 11, 5, 2, 12,

			7, 13, 14, 3, 0, 6, 9, 10, 1, 2, 8, 5, 11, 12, 4, 15,
			13, 8, 11, 5, 6, 15, 0, 3, 4, 7, 2, 12, 1, 10, 14, 9,
			10, 6, 9, 0, 12, 11, 7, 13, 15, 1, 3, 14, 5, 2, 8, 4,
			3, 15, 0, 6, 10, 1, 13, 8, 9, 4, 5, 11, 12, 7, 2, 14,

			2, 12, 4, 1, 7, 10, 11, 6, 8, 5, 3, 15, 13, 0, 14, 9,
			14, 11, 2, 12, 4, 7, 13, 1, 5, 0, 15, 10, 3, 9, 8, 6,
			4, 2, 1, 11, 10, 13, 7, 8, 15, 9, 12, 5, 6, 3, 0, 14,
			11, 8, 12, 7, 1, 14, 2, 13, 6, 15, 0, 9, 10, 4, 5, 3,

			12, 1, 10, 15, 9, 2, 6, 8, 0, 13, 3, 4, 14, 7, 5, 11,
			10, 15, 4, 2, 7, 12, 9, 5, 6, 1, 13, 14, 0, 11, 3, 8,
			9, 14, 15, 5, 2, 8, 12, 3, 7, 0, 4, 10, 1, 13, 11, 6,
			4, 3, 2, 12, 9, 5, 15, 10, 11, 14, 1, 7, 6, 0, 8, 13,

			4, 11, 2, 14, 15, 0, 8, 13, 3, 12, 9, 7, 5, 10, 6, 1,
			13, 0, 11, 7, 4, 9, 1, 10, 14, 3, 5, 12, 2, 15, 8, 6,
			1, 4, 11, 13, 12, 3, 7, 14, 10, 15, 6, 8, 0, 5, 9, 2,
			6, 11, 13, 8, 1, 4, 10, 7, 9, 5, 0, 15, 14, 2, 3, 12,

			13, 2, 8, 4, 6, 15, 11, 1, 10, 9, 3, 14, 5, 0, 12, 7,
			1, 15, 13, 8, 10, 3, 7, 4, 12, 5, 6, 11, 0, 14, 9, 2,
			7, 11, 4, 1, 9, 12, 14, 2, 0, 6, 10, 13, 15, 3, 5, 8,
			2, 1, 14, 7, 4, 10, 8, 13, 15, 12, 9, 0, 3, 5, 6, 11 };

		/// <summary>For each PC table, the bit of C (tables 0-3) or D (4-7) behind each of its 6 index bits.</summary>
		private static readonly int[][] PC_BITS = {
			new int[] { 0, 1, 2, 3, 4, 5 }, new int[] { 6, 7, 9, 10, 11, 12 },
			new int[] { 13, 14, 15, 16, 18, 19 }, new int[] { 20, 22, 23, 25, 26, 27 },
			new int[] { 0, 1, 2, 3, 4, 5 }, new int[] { 7, 8, 10, 11, 12, 13 },
			new int[] { 15, 16, 17, 18, 19, 20 }, new int[] { 21, 22, 23, 24, 26, 27 } };

		private static readonly int[] PC = makePC();

		/// <summary>
		/// Builds PC: finds by trial where desKey's own key permutation puts each key bit in C and
		/// D, and through PC-1 which standard C or D bit that is; PC-2 then gives the round key bit
		/// it becomes.
		/// </summary>
		private static int[] makePC()
		{
			// For each half and register bit, the PC-1 position (1..56) it holds.
			int[] cpos = new int[28];
			int[] dpos = new int[28];
			for (int k = 0; k < 56; k++)
			{
				// Key bit PC1[k] (1 = the top bit of byte 0).
				int kb = PC1[k] - 1;
				byte[] key = new byte[8];
				key[kb / 8] = (byte)(128 >> (kb % 8));
				int a = lsbf4(key, 0);
				int c = lsbf4(key, 4);
				desKeyPerm(ref a, ref c);
				for (int n = 0; n < 28; n++)
				{
					if ((a & (1 << n)) != 0)
					{
						cpos[n] = k + 1;
					}
					if ((c & (1 << n)) != 0)
					{
						dpos[n] = k + 1;
					}
				}
			}
			int[] pc = new int[512];
			for (int t = 0; t < 8; t++)
			{
				int[] pos = t < 4 ? cpos : dpos;
				for (int v = 0; v < 64; v++)
				{
					int word = 0;
					for (int b = 0; b < 6; b++)
					{
						if ((v & (1 << b)) == 0)
						{
							continue;
						}
						int src = pos[PC_BITS[t][b]];
						for (int r = 0; r < 48; r++)
						{
							if (PC2[r] == src)
							{
								word |= 1 << (r < 24 ? r : r - 24);
							}
						}
					}
					pc[t * 64 + v] = word;
				}
			}
			return pc;
		}

		/// <summary>The bit permutation at the start of desKey, which splits a key into C (a) and D (c).</summary>
		private static void desKeyPerm(ref int a, ref int c)
		{
			int t;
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
		}

		/// <summary>
		/// Encrypts (mode ENCRYPT) or decrypts len bytes (a multiple of 8) of input at inOff into
		/// output at outOff with the DES or triple-DES (EDE) key cl. With an iv (8 bytes at ivOff)
		/// the blocks are chained (CBC) and iv is left holding the last cipher block, so the next
		/// call goes on with the chain; without one each block stands alone (ECB).
		/// </summary>
		public static void des(CL3 cl, int mode, byte[] iv, int ivOff, byte[] input, int inOff, byte[] output, int outOff, int len)
		{
			int[] schedule = (int[])cl.obj;
			if (len % 8 != 0)
			{
				throw new CL3Exception(-2147483645);
			}
			ulong chain = iv != null ? load(iv, ivOff) : 0UL;
			for (int n = 0; n < len; n += 8)
			{
				ulong block = load(input, inOff + n);
				ulong result;
				if (mode == ENCRYPT)
				{
					if (iv != null)
					{
						block ^= chain;
					}
					result = desBlocks(schedule, block, false);
					chain = result;
				}
				else
				{
					result = desBlocks(schedule, block, true);
					if (iv != null)
					{
						result ^= chain;
					}
					chain = block;
				}
				store(result, output, outOff + n);
			}
			if (iv != null)
			{
				store(chain, iv, ivOff);
			}
		}

		private static ulong load(byte[] b, int off)
		{
			ulong v = 0;
			for (int n = 0; n < 8; n++)
			{
				v = (v << 8) | b[off + n];
			}
			return v;
		}

		private static void store(ulong v, byte[] b, int off)
		{
			for (int n = 7; n >= 0; n--)
			{
				b[off + n] = (byte)v;
				v >>= 8;
			}
		}

		/// <summary>Bit i (1 = most significant) of the width-bit value v.</summary>
		private static ulong bit(ulong v, int i, int width)
		{
			return (v >> (width - i)) & 1UL;
		}

		private static ulong permute(ulong v, int[] table, int width)
		{
			ulong r = 0;
			for (int n = 0; n < table.Length; n++)
			{
				r = (r << 1) | bit(v, table[n], width);
			}
			return r;
		}

		/// <summary>
		/// Runs one DES per 16 rounds of the schedule: forwards for encryption; for decryption the
		/// rounds are taken from the last back to the first. A 96-int schedule holds the second key
		/// in decryption order already, so both directions give EDE.
		/// </summary>
		private static ulong desBlocks(int[] schedule, ulong block, bool reverse)
		{
			int rounds = schedule.Length / 2;
			for (int first = 0; first < rounds; first += 16)
			{
				ulong x = permute(block, IP, 64);
				uint l = (uint)(x >> 32);
				uint r = (uint)x;
				for (int n = 0; n < 16; n++)
				{
					int round = reverse ? rounds - 1 - (first + n) : first + n;
					ulong k = roundKey(schedule[2 * round], schedule[2 * round + 1]);
					uint f = feistel(r, k);
					uint t = l ^ f;
					l = r;
					r = t;
				}
				ulong pre = ((ulong)r << 32) | l;
				block = inversePermute(pre);
			}
			return block;
		}

		private static ulong inversePermute(ulong v)
		{
			ulong r = 0;
			for (int n = 0; n < 64; n++)
			{
				// Output bit IP[n] takes input bit n+1.
				r |= bit(v, n + 1, 64) << (64 - IP[n]);
			}
			return r;
		}

		/// <summary>The 48-bit round key, bit 1 most significant, from the two schedule ints.</summary>
		private static ulong roundKey(int w0, int w1)
		{
			uint x = ((uint)w1 >> 4) | ((uint)w1 << 28);
			uint lo = ((uint)w0 & 0xffff) | ((x & 0xffff) << 16);
			uint hi = ((uint)w0 >> 16) | (x & 0xffff0000);
			ulong k = 0;
			for (int n = 0; n < 48; n++)
			{
				uint word = n < 24 ? lo : hi;
				k = (k << 1) | ((word >> (n < 24 ? n : n - 24)) & 1);
			}
			return k;
		}

		private static uint feistel(uint r, ulong k)
		{
			ulong e = permute(r, E, 32) ^ k;
			ulong s = 0;
			for (int n = 0; n < 8; n++)
			{
				int six = (int)((e >> (42 - 6 * n)) & 63);
				int row = ((six >> 4) & 2) | (six & 1);
				int col = (six >> 1) & 15;
				s = (s << 4) | S[n * 64 + row * 16 + col];
			}
			return (uint)permute(s, P, 32);
		}
	}
}
