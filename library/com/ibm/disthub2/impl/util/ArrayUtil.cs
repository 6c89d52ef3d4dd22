/*
 * Packs and unpacks big-endian integers of 2, 4, 6 and 8 bytes at an offset in a byte array. It
 * also converts between short and byte arrays, zero-fills ranges, compares arrays and tests
 * whether bytes look like text. A value written by a writer comes back unchanged from the reader
 * of the same width at the same offset. No method checks bounds, so an offset too near the end
 * makes the array access throw.
 */
using System;

using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;

namespace com.ibm.disthub2.impl.util
{
	public class ArrayUtil : java.lang.Object
	{
		public static void pf()
		{
		}
		private ArrayUtil()
		{
		}
		static DebugObject debug = new DebugObject("ArrayUtil");
		/// <summary>
		/// Writes l as 8 bytes, most significant first, into barr[i] through barr[i+7]; the ulong
		/// cast makes each shift fill with zeroes.
		/// </summary>
		public static void writeLong(byte[] barr, int i, long l)
		{
			unchecked
			{
				barr[i++] = (byte)(((ulong)l) >> 56);
				barr[i++] = (byte)(((ulong)l) >> 48);
				barr[i++] = (byte)(((ulong)l) >> 40);
				barr[i++] = (byte)(((ulong)l) >> 32);
				barr[i++] = (byte)(((ulong)l) >> 24);
				barr[i++] = (byte)(((ulong)l) >> 16);
				barr[i++] = (byte)(((ulong)l) >> 8);
				barr[i] = (byte)l;
			}
		}
		/// <summary>
		/// Masking each byte with 255 keeps it in its own 8 bits when the bytes are ORed together.
		/// </summary>
		public static long readLong(byte[] barr, int i)
		{
			checked
			{
				long l = (((long)barr[i++]) << 56);
				l |= (((long)barr[i++]) & 255) << 48;
				l |= (((long)barr[i++]) & 255) << 40;
				l |= (((long)barr[i++]) & 255) << 32;
				l |= (((long)barr[i++]) & 255) << 24;
				l |= (((long)barr[i++]) & 255) << 16;
				l |= (((long)barr[i++]) & 255) << 8;
				l |= (barr[i] & 255);
				return l;
			}
		}
		public static void writeInt(byte[] barr, int i1, int i2)
		{
			unchecked
			{
				barr[i1++] = (byte)(((uint)i2) >> 24);
				barr[i1++] = (byte)(((uint)i2) >> 16);
				barr[i1++] = (byte)(((uint)i2) >> 8);
				barr[i1] = (byte)i2;
			}
		}
		public static void writeShort(byte[] barr, int i, short s)
		{
			int l = s;
			unchecked
			{
				barr[i++] = (byte)(((uint)l) >> 8);
				barr[i] = (byte)l;
			}
		}
		/// <summary>
		/// The cast to short wraps, so the bytes 0xFF, 0xFE read back as -2.
		/// </summary>
		public static short readShort(byte[] barr, int i)
		{
			unchecked
			{
				int l = (barr[i++] << 8);
				l |= barr[i];
				return (short)l;
			}
		}
		public static int readInt(byte[] barr, int i)
		{
			checked
			{
				int x = (barr[i++] << 24);
				x |= barr[i++] << 16;
				x |= barr[i++] << 8;
				x |= barr[i];
				return x;
			}
		}
		/// <summary>
		/// The first byte goes through sbyte so its top bit spreads upward, giving a signed 48-bit
		/// result; six 0xFF bytes read back as -1.
		/// </summary>
		public static long readL6(byte[] barr, int i)
		{
			unchecked
			{
				long l = (((long)(sbyte)barr[i++]) << 40);
				l |= (((long)barr[i++]) & 255) << 32;
				l |= (((long)barr[i++]) & 255) << 24;
				l |= (((long)barr[i++]) & 255) << 16;
				l |= (((long)barr[i++]) & 255) << 8;
				l |= (barr[i] & 255);
				return l;
			}
		}
		public static void writeL6(byte[] barr, int i, long l)
		{
			unchecked
			{
				barr[i++] = (byte)(((ulong)l) >> 40);
				barr[i++] = (byte)(((ulong)l) >> 32);
				barr[i++] = (byte)(((ulong)l) >> 24);
				barr[i++] = (byte)(((ulong)l) >> 16);
				barr[i++] = (byte)(((ulong)l) >> 8);
				barr[i] = (byte)l;
			}
		}
		static byte[] zeroes = new byte[ZEROES_LEN];
		private const int ZEROES_LEN = 500;
		/// <summary>
		/// Zero-fills i2 bytes from i1. A short range is copied straight from the zero buffer. A
		/// longer one gets 500 zeroes first, and then the cleared prefix is copied onto itself,
		/// doubling each pass. For i2 = 1200, 500 more zeroes reach 1000, and then, since 1000 &gt;
		/// 600, only the last 200 are copied.
		/// </summary>
		public static void clear(byte[] barr, int i1, int i2)
		{
			if (i2 <= ZEROES_LEN)
			{
				IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(zeroes, 0, barr, i1, i2);
				return;
			}
			checked
			{
				IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(zeroes, 0, barr, i1, ZEROES_LEN);
				int hmlen = i2 / 2;
				for (int j = ZEROES_LEN; j < i2; j += j)
				{
					IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(barr, i1, barr, i1 + j, (j > hmlen) ? i2 - j : j);
				}
			}
		}
		public static void clear(byte[] barr)
		{
			clear(barr, 0, barr.Length);
		}
		public static byte[] toBytes(short[] sarr, int i1, int i2)
		{
			byte[] barr = new byte[2 * i2];
			int j = 0;
			checked
			{
				for (int i = i1; i < i1 + i2; i++)
				{
					barr[j++] = (byte)(sarr[i] >> 8 & 255);
					barr[j++] = (byte)(sarr[i] & 255);
				}
				return barr;
			}
		}
		/// <summary>
		/// Reads i2 bytes as big-endian pairs; an odd final byte is dropped because the result
		/// holds i2 / 2 shorts.
		/// </summary>
		public static short[] toShorts(byte[] barr, int i1, int i2)
		{
			short[] sarr = new short[i2 / 2];
			int j = 0;
			unchecked
			{
				for (int i = i1; i < i1 + i2 - 1; i += 2)
				{
					sarr[j++] = (short)(barr[i] << 8 | barr[i + 1]);
				}
				return sarr;
			}
		}
		/// <summary>
		/// Reads a 2-byte big-endian length at i, then decodes that many following bytes with the
		/// platform default encoding.
		/// </summary>
		public static String getString(byte[] barr, int i)
		{
			int l = barr[i++] << 8 | barr[i];
			return System.Text.Encoding.Default.GetString(barr, i + 1, l);
		}
		/// <summary>
		/// s1 supplies the low 16 bits and s2 the high 16, so toInt(1, 2) is 0x00020001.
		/// </summary>
		public static int toInt(short s1, short s2)
		{
			int i1 = s1;
			int i2 = s2;
			return (i1 & 65535) | i2 << 16;
		}
		/// <summary>
		/// Unlike readShort, the first argument is the low byte: toShort(0x01, 0x02) is 0x0201.
		/// </summary>
		public static short toShort(byte b1, byte b2)
		{
			int l = b1;
			int i2 = b2;
			return (short)((l & 255) | i2 << 8);
		}
		public static byte[] toBytes(int i)
		{
			byte[] barr = new byte[4];
			writeInt(barr, 0, i);
			return barr;
		}
		public static byte[] toBytes(short[] sarr)
		{
			return toBytes(sarr, 0, sarr.Length);
		}
		public static short[] toShorts(byte[] barr)
		{
			return toShorts(barr, 0, barr.Length);
		}
		public static bool areEqual(byte[] barr1, byte[] barr2)
		{
			int l = barr1.Length;
			if (l != barr2.Length)
			{
				return false;
			}
			checked
			{
				for (int i = 0; i < l; i++)
				{
					if (barr1[i] != barr2[i])
					{
						return false;
					}
				}
				return true;
			}
		}
		public static bool areEqual(int[] iarr1, int[] iarr2)
		{
			int l = iarr1.Length;
			if (l != iarr2.Length)
			{
				return false;
			}
			checked
			{
				for (int i = 0; i < l; i++)
				{
					if (iarr1[i] != iarr2[i])
					{
						return false;
					}
				}
				return true;
			}
		}
		/// <summary>
		/// Orders by length first, the shorter array ranking lower, and then by unsigned byte
		/// value; when b is true the scan runs from the last index down, otherwise from index 0 up.
		/// </summary>
		public static int compared(byte[] barr1, byte[] barr2, bool b)
		{
			int fwd = b ? 1 : 0;
			int l = barr1.Length;
			if (l < barr2.Length)
			{
				return -1;
			}
			if (l > barr2.Length)
			{
				return 1;
			}
			checked
			{
				if (fwd != 0)
				{
					for (int i = l - 1; i >= 0; i--)
					{
						int x = barr1[i];
						int y = barr2[i];
						if (x < y)
						{
							return -1;
						}
						if (x > y)
						{
							return 1;
						}
					}
				}
				else
				{
					for (int i = 0; i < l; i++)
					{
						int x = barr1[i];
						int y = barr2[i];
						if (x < y)
						{
							return -1;
						}
						if (x > y)
						{
							return 1;
						}
					}
				}
				return 0;
			}
		}
		/// <summary>
		/// An empty array is not text; otherwise every byte must lie in 32..127 or be one of the
		/// listed control values.
		/// </summary>
		public static bool isText(byte[] barr)
		{
			int len = barr.Length;
			if (len == 0)
			{
				return false;
			}
			checked
			{
				for (int i = 0; i < len; i++)
				{
					int x = barr[i];
					if (x < 32 || x > 127)
					{
						int y = x;
						if (y != 7 && y != 8 && y != 9 && y != 10 && y != 11 && y != 12 && y != 13 && y != 26 && y != 27 && y != 155)
						{
							return false;
						}
					}
				}
				return true;
			}
		}
	}
}
