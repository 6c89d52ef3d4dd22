/*
 * Computes a 160-bit digest of a byte array as five 32-bit words. The digest is returned either as
 * a long holding the first two words or as big-endian bytes copied into a caller's buffer.
 * calculate does all the work: it reads the input as 64-byte blocks of big-endian words and pads
 * the final block. It then expands each block to 80 words and mixes them into the five-word state
 * in four rounds of twenty steps.
 */
using IKVM.Attributes;
using System;

namespace com.ibm.disthub2.impl.util
{
	public sealed class CryptoHash : java.lang.Object
	{
		/// <summary>
		/// Word 0 becomes the high 32 bits and word 1 the low 32 bits. The mask stops a negative
		/// word 1 from being sign-extended over the high half.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			189,
			103
		})]
		public static long hash(byte[] barr)
		{
			int[] array = CryptoHash.calculate(barr);
			return (long)array[0] << 32 | array[1] & 4294967295L;
		}
		[LineNumberTable(new byte[]
		{
			33,
			102,
			102,
			102,
			102,
			135,
			105,
			100,
			99,
			134,
			99,
			131,
			135,
			110,
			63,
			13,
			206,
			105,
			103,
			111,
			99,
			105,
			55,
			168,
			154,
			108,
			131,
			102,
			148,
			106,
			105,
			131,
			196,
			127,
			18,
			172,
			99,
			99,
			99,
			99,
			100,
			99,
			127,
			4,
			127,
			3,
			127,
			0,
			127,
			0,
			127,
			6,
			127,
			3,
			127,
			0,
			127,
			0,
			101,
			101,
			101,
			101,
			172,
			125
		})]
		private static int[] calculate(byte[] barr)
		{
			int h0 = 1732584193;
			int h1 = -271733879;
			int h2 = -1732584194;
			int h3 = 271733878;
			int h4 = -1009589776;
			int[] words = new int[80];
			int length = barr.Length;
			int pos = 0;
			int wordsLeft = length / 4;
			int done = 0;
			int padded = 0;
			while (done == 0)
			{
				int t = 0;
				while (t < 16 && wordsLeft > 0)
				{
					words[t++] = (barr[pos + 3] | barr[pos + 2] << 8 | barr[pos + 1] << 16 | barr[pos] << 24);
					wordsLeft--;
					pos += 4;
				}
				// The input is exhausted, so this block is short. The padding word is written only
				// once, tracked by padded. The length fits only if at most 14 words are used;
				// otherwise this block is hashed as is, and a further pass adds a block of zeros
				// followed by the length.
				if (t < 16)
				{
					if (padded == 0)
					{
						// The length % 4 leftover bytes are packed into one more word, most
						// significant first, and a single 1 bit is placed in the byte just after
						// them.
						int tailCount = length % 4;
						int tail = 0;
						for (int j = 0; j < tailCount; j++)
						{
							tail |= barr[pos + j] << 24 - j * 8;
						}
						words[t++] = (tail | 1 << 31 - tailCount * 8);
						// With 56 bytes of input, the padding word lands in slot 14. words is
						// reused across blocks, so slot 15 is cleared rather than left holding the
						// previous block's value, and the length goes into the next block.
						if (t == 15)
						{
							words[15] = 0;
						}
						padded = 1;
					}
					if (t <= 14)
					{
						while (t < 14)
						{
							words[t++] = 0;
						}
						// The message length in bits is stored as a 64-bit value: length << 3 in
						// word 15, and the three bits shifted out (length >> 29) in word 14. For
						// example, 3 bytes gives 0 and 24.
						words[14] = length >> 29;
						words[15] = length << 3;
						done = 1;
					}
					t = 16;
				}
				// Each further word is the XOR of words t-3, t-8, t-14 and t-16, rotated left by
				// one bit.
				do
				{
					int temp = words[t - 3] ^ words[t - 8] ^ words[t - 14] ^ words[t - 16];
					words[t] = (temp << 1 | (int)((uint)temp >> 31));
					t++;
				}
				while (t < 80);
				// The state is saved so that, after the 80 steps, each saved word can be added
				// back with wrapping int addition.
				int save0 = h0;
				int save1 = h1;
				int save2 = h2;
				int save3 = h3;
				int save4 = h4;
				t = 0;
				do
				{
					// Each step rotates h0 left by 5 and adds a mix of h1..h3, then h4, the
					// schedule word and a fixed round constant. The registers then shift down,
					// with h1 rotated left by 30. The mix differs by round: choose in the first
					// round, parity in the second, majority in the third and parity again in the
					// fourth.
					int temp = (h0 << 5 | (int)((uint)h0 >> 27)) + (h1 & h2 | (h1 ^ -1) & h3) + h4 + words[t] + 1518500249;
					h4 = h3;
					h3 = h2;
					h2 = (h1 << 30 | (int)((uint)h1 >> 2));
					h1 = h0;
					h0 = temp;
					t++;
				}
				while (t < 20);
				do
				{
					int temp = (h0 << 5 | (int)((uint)h0 >> 27)) + (h1 ^ h2 ^ h3) + h4 + words[t] + 1859775393;
					h4 = h3;
					h3 = h2;
					h2 = (h1 << 30 | (int)((uint)h1 >> 2));
					h1 = h0;
					h0 = temp;
					t++;
				}
				while (t < 40);
				do
				{
					int temp = (h0 << 5 | (int)((uint)h0 >> 27)) + (h1 & h2 | h1 & h3 | h2 & h3) + h4 + words[t] + -1894007588;
					h4 = h3;
					h3 = h2;
					h2 = (h1 << 30 | (int)((uint)h1 >> 2));
					h1 = h0;
					h0 = temp;
					t++;
				}
				while (t < 60);
				do
				{
					int temp = (h0 << 5 | (int)((uint)h0 >> 27)) + (h1 ^ h2 ^ h3) + h4 + words[t] + -899497514;
					h4 = h3;
					h3 = h2;
					h2 = (h1 << 30 | (int)((uint)h1 >> 2));
					h1 = h0;
					h0 = temp;
					t++;
				}
				while (t < 80);
				h0 += save0;
				h1 += save1;
				h2 += save2;
				h3 += save3;
				h4 += save4;
			}
			return new int[]
			{
				h0,
				h1,
				h2,
				h3,
				h4
			};
		}
		/// <summary>
		/// Writes the digest of barr1 into barr2, most significant byte first, filling at most 20
		/// bytes. A shorter buffer receives a prefix of the digest, and a longer one keeps its
		/// bytes past index 19. An empty barr2 returns before any hashing is done. The shift runs
		/// 24, 16, 8, 0 and then moves to the next word.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			9,
			99,
			99,
			97,
			103,
			104,
			136,
			109,
			100,
			100,
			228,
			60,
			237,
			71
		})]
		public static void hash(byte[] barr1, byte[] barr2)
		{
			int num = barr2.Length;
			if (num == 0)
			{
				return;
			}
			int[] array = CryptoHash.calculate(barr1);
			int i = 0;
			int num2 = 0;
			int num3 = 24;
			while (i < num && num2 < 5)
			{
				barr2[i] = (byte)(array[num2] >> num3);
				if (num3 == 0)
				{
					num3 = 32;
					num2++;
				}
				i++;
				checked
				{
					num3 += -8;
				}
			}
		}
		[LineNumberTable(35)]
		public CryptoHash() : base()
		{
		}

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
