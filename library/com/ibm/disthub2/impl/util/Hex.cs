/*
 * Formats byte and int arrays as uppercase hexadecimal, either as one unbroken string or as a
 * multi-line dump with offsets, spacing and an optional printable-character row. Each byte is
 * written by looking up its two 4-bit halves in digits, high half first; int arrays are first
 * split into four big-endian bytes each.
 */
using System;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.util
{
	public sealed class Hex : java.lang.Object
	{
		public static string toString(byte[] barr)
		{
			return Hex.toString(barr, 0, barr.Length);
		}

		public static string toString(byte[] barr, int i1, int i2)
		{
			if (barr == null)
			{
				return null;
			}
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			int num = i1 + i2;
			while (i1 < num)
			{
				// byte is unsigned, so 0x3C gives digits[3] then digits[12], "3C".
				stringBuffer.append(Hex.digits[barr[i1] >> 4 & 15]);
				stringBuffer.append(Hex.digits[barr[i1] & 15]);
				i1++;
			}
			return global::System.Convert.ToString(stringBuffer);
		}

		public static string dumpString(byte[] barr, int i1, int i2, bool showAscii)
		{
			// A null array or zero length yields null rather than an empty string.
			if (barr == null || i2 == 0)
			{
				return null;
			}
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			global::java.lang.StringBuffer stringBuffer2 = new global::java.lang.StringBuffer();
			stringBuffer.append("Length=").append(i2);
			for (int i3 = 0; i3 < i2; i3++)
			{
				// Each row holds 32 bytes, with a double space after 16 and a single space between
				// groups of 4; pad right-aligns offsets up to 9999 to four characters.
				if (i3 % 32 == 0)
				{
					if (showAscii)
					{
						stringBuffer.append(stringBuffer2);
						stringBuffer2.setLength(0);
						// The ASCII row for the previous 32 bytes is appended first, and the next
						// one starts indented six spaces, so each character lines up under the
						// second hex digit of its byte.
						stringBuffer2.append('\n').append(global::com.ibm.disthub2.impl.util.Hex.pad(0)).append("   ");
					}
					stringBuffer.append('\n').append(global::com.ibm.disthub2.impl.util.Hex.pad(i1 + i3)).append(i1 + i3).append(": ");
				}
				else
				{
					if (i3 % 16 == 0)
					{
						stringBuffer.append("  ");
						if (showAscii)
						{
							stringBuffer2.append("  ");
						}
					}
					else
					{
						if (i3 % 4 == 0)
						{
							stringBuffer.append(" ");
							if (showAscii)
							{
								stringBuffer2.append(" ");
							}
						}
					}
				}
				stringBuffer.append(Hex.digits[barr[i1 + i3] >> 4 & 15]);
				stringBuffer.append(Hex.digits[barr[i1 + i3] & 15]);
				if (showAscii)
				{
					// Only bytes 32 to 126 print as themselves; all others show as a dot.
					if (barr[i1 + i3] >= 32 && barr[i1 + i3] < 127)
					{
						stringBuffer2.append(' ').append((char)barr[i1 + i3]);
					}
					else
					{
						stringBuffer2.append(" .");
					}
				}
			}
			if (showAscii)
			{
				stringBuffer.append(stringBuffer2);
			}
			return global::System.Convert.ToString(stringBuffer);
		}

		public static string toString(int[] iarr, int i1, int i2)
		{
			byte[] array = new byte[i2 * 4];
			int num;
			int num2 = num = 0;
			while (num2 < i2)
			{
				// Big-endian split: 0x01020304 gives bytes 01 02 03 04, and -1 gives FFFFFFFF.
				array[num] = (byte)(iarr[i1 + num2] >> 24);
				array[num + 1] = (byte)(iarr[i1 + num2] >> 16);
				array[num + 2] = (byte)(iarr[i1 + num2] >> 8);
				array[num + 3] = (byte)iarr[i1 + num2];
				num2++;
				num += 4;
			}
			return Hex.toString(array, 0, i2 * 4);
		}

		internal static string pad(int n)
		{
			if (n > 999)
			{
				return "";
			}
			if (n > 99)
			{
				return " ";
			}
			if (n > 9)
			{
				return "  ";
			}
			return "   ";
		}

		private Hex()
		{
		}

		public static string toString(int[] iarr)
		{
			return Hex.toString(iarr, 0, iarr.Length);
		}

		public static string dumpString(byte[] barr, int i1, int i2)
		{
			return Hex.dumpString(barr, i1, i2, false);
		}

		static Hex()
		{
			debug = new DebugObject("Hex");
			digits = "0123456789ABCDEF".ToCharArray();
		}

		private static DebugObject debug;

		private static char[] digits;
	}
}
