/*
 * Static helpers that read and write big-endian 16-bit values in byte arrays and convert bytes to
 * and from lowercase hex text.
 */
using com.ibm.disthub2.impl.client;
using java.io;
using java.lang;
using java.text;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.security {
	public class MsgUtil : Object {
		private static DebugObject debug;

		/// <summary>
		/// Lowercase hex digits indexed by nibble value.
		/// </summary>
		internal static char[] HEX;

		static MsgUtil()
		{
			MsgUtil.debug = new DebugObject("MsgUtil");
			MsgUtil.HEX = new char[]
			{
				'0',
				'1',
				'2',
				'3',
				'4',
				'5',
				'6',
				'7',
				'8',
				'9',
				'a',
				'b',
				'c',
				'd',
				'e',
				'f'
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MsgUtil()
		{
		}

		public static short getShort(byte[] barr, int i)
		{
			// High byte first; the 255 mask stops the low byte from sign-extending. For example,
			// bytes 0x12 and 0xFE give 0x12FE rather than a value filled with ones from the low
			// byte.
			return (short)((sbyte)barr[i] << 8 | 255 & (sbyte)barr[i + 1]);
		}

		public static void putShort(short s, byte[] barr, int i)
		{
			int num = s;
			// Writes the high byte first, matching the order getShort reads.
			barr[i] = (byte)(num >> 8);
			barr[i + 1] = (byte)num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string hexify(byte[] barr)
		{
			return MsgUtil.hexify(barr, 0, barr.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string hexify(byte[] barr, int offset, int len)
		{
			StringBuffer stringBuffer = new StringBuffer(2 * len);
			// len is tested before it is decremented, so a zero or negative len gives an empty
			// string.
			while (true)
			{
				int num = len;
				len--;
				if (num <= 0)
				{
					break;
				}
				// Casting to sbyte sign-extends the byte, but the mask with 15 keeps the high
				// nibble in the range 0 to 15.
				stringBuffer.append(MsgUtil.HEX[(sbyte)barr[offset] >> 4 & 15]);
				stringBuffer.append(MsgUtil.HEX[(sbyte)barr[offset] & 15]);
				offset++;
			}
			return stringBuffer.toString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] dehexify(string str)
		{
			int num = String.instancehelper_length(str);
			byte[] array = new byte[(num + 1) / 2];
			// With an odd length the first digit alone forms byte 0, so "abc" gives 0x0a then
			// 0xbc. Any non-hex character makes Integer.parseInt throw.
			if ((num & 1) == 1)
			{
				array[0] = (byte)Integer.parseInt(String.instancehelper_substring(str, 0, 1), 16);
				for (int i = 1; i < array.Length; i++)
				{
					array[i] = (byte)Integer.parseInt(String.instancehelper_substring(str, 2 * i - 1, 2 * i + 1), 16);
				}
			}
			else
			{
				for (int j = 0; j < array.Length; j++)
				{
					array[j] = (byte)Integer.parseInt(String.instancehelper_substring(str, 2 * j, 2 * j + 2), 16);
				}
			}
			return array;
		}
	}
}
