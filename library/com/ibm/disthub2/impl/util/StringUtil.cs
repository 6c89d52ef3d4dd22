/*
 * Converts between strings and byte arrays in three forms: a zero-terminated single-byte form, a
 * raw single-byte form, and a modified UTF-8 form with a two-byte length prefix. stringToUTF
 * writes the UTF form, UTFToString reads it back, and lengthUTF predicts its size. hostToLong
 * packs the first four bytes of a resolved address and a port into one long. Every public method
 * is static and traces its input and output through the shared debug object when the matching
 * debug level is on.
 */
using System;

namespace com.ibm.disthub2.impl.util
{
	
	using LogConstants = com.ibm.disthub2.spi.LogConstants;
	using BuildConstants = com.ibm.disthub2.spi.BuildConstants;
	using ExceptionConstants = com.ibm.disthub2.spi.ExceptionConstants;
	using ExceptionBuilder = com.ibm.disthub2.spi.ExceptionBuilder;
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	[IKVM.Attributes.Implements(new string[]{"com.ibm.disthub2.spi.LogConstants", "com.ibm.disthub2.spi.ExceptionConstants"})]
	public class StringUtil : java.lang.Object, LogConstants, BuildConstants, ExceptionConstants
	{
		// Reason code given to ExceptionBuilder for every malformed or oversized UTF record this
		// class reports.
		private const int MALFORMED_RECORD = 357505012;
		
		// One tracer shared by all methods, created once in the static constructor.
		private static DebugObject debug;
		
		static StringUtil()
		{
			debug = new com.ibm.disthub2.impl.client.DebugObject("StringUtil");
		}
		
		public static void  sa()
		{
		}
		
		public StringUtil()
		{
		}
		
		// Builds a buffer one byte longer than the string and copies the low eight bits of each of
		// the first len chars into it, then zeroes the last byte, so "ab" gives {0x61, 0x62,
		// 0x00}. Chars above 0xFF lose their high byte.
		public static byte[] JToCStr(System.String str)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "JToCStr", str);
			int len = java.lang.String.instancehelper_length(str);
			byte[] data = new byte[len + 1];
			// Only the first len chars are copied, so the terminator comes from the explicit
			// assignment that follows.
			java.lang.String.instancehelper_getBytes(new java.lang.StringBuffer().append(str).append("\x0000").toString(), 0, len, data, 0);
			data[len] = (byte)Convert.ToSByte(0);
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "JToCStr", data);
			return data;
		}
		
		// Uses the same low-byte copy as JToCStr but adds no terminator, so the array length
		// equals the string length and an empty string yields an empty array.
		public static byte[] StrToArray(System.String str)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "StrToArray", str);
			int len = java.lang.String.instancehelper_length(str);
			byte[] data = new byte[len];
			java.lang.String.instancehelper_getBytes(str, 0, java.lang.String.instancehelper_length(str), data, 0);
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "StrToArray", data);
			return data;
		}
		
		// Reads a record starting at offset i: a big-endian two-byte byte count, then that many
		// bytes of modified UTF-8, decoded at one, two or three bytes per char. linenumber counts
		// the bytes consumed against utflength and j counts the chars produced. chararr can be
		// sized to utflength because every char takes at least one byte.
		[IKVM.Attributes.Throws(new string[] { "java.io.UTFDataFormatException" })]
        public static System.String UTFToString(byte[] barr, int i)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "UTFToString", barr, new java.lang.Integer(i));
			int j = 0;
			int utflength;
			char[] chararr;
			int linenumber;
			int k;
			int l;
			int cnt;
			try
			{
				// C# bytes are unsigned, so {0x01, 0x02} gives a count of 258.
				utflength = (barr[i++] << 8) + barr[i++];
				chararr = new char[utflength];
				linenumber = 0;
				while (linenumber < utflength)
				{
					k = barr[i++] & 0xFF;
					// The high nibble of the lead byte picks the width: 0-7 means one byte, 12-13
					// two bytes and 14 three bytes. Continuation-style leads (8-11) and 15 are
					// rejected.
					switch (k >> 4)
					{
						case 0:
						case 1:
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
						case 7:
							linenumber++;
							chararr[j++] = (char) k;
							break;
						
						case 12:
						case 13:
							linenumber += 2;
							// The check comes before reading, so a char can never extend past the
							// declared byte count.
							if (linenumber > utflength)
							{
								throw new java.io.UTFDataFormatException(ExceptionBuilder.buildReasonString(MALFORMED_RECORD, null));
							}
							l = (System.SByte)barr[i++];
							// A continuation byte must have the bit form 10xxxxxx.
							if ((l & 192) != 128)
							{
								throw new java.io.UTFDataFormatException(ExceptionBuilder.buildReasonString(MALFORMED_RECORD, null));
							}
							chararr[j++] = (char) (((k & 31) << 6) | ((l & 63) << 0));
							break;
						
						case 14:
							linenumber += 3;
							if (linenumber > utflength)
							{
								throw new java.io.UTFDataFormatException(ExceptionBuilder.buildReasonString(MALFORMED_RECORD, null));
							}
							l = (System.SByte)barr[i++];
							cnt = (System.SByte)barr[i++];
							if (((l & 192) != 128) || ((cnt & 192) != 128))
							{
								throw new java.io.UTFDataFormatException(ExceptionBuilder.buildReasonString(MALFORMED_RECORD, null));
							}
							// Example: 0xE2 0x82 0xAC gives (2<<12)|(2<<6)|0x2C = 0x20AC.
							chararr[j++] = (char) (((k & 15) << 12) | ((l & 63) << 6) | ((cnt & 63) << 0));
							break;
						
						default:
							throw new java.io.UTFDataFormatException(ExceptionBuilder.buildReasonString(MALFORMED_RECORD, null));
					}
				}
			}
			catch (System.IndexOutOfRangeException)
			{
				// If the count claims more bytes than barr holds, the read runs off the end, and
				// that is reported as the same malformed-record error.
				throw new java.io.UTFDataFormatException(ExceptionBuilder.buildReasonString(MALFORMED_RECORD, null));
			}
			// Only the j decoded chars are used, which is fewer than utflength whenever multi-byte
			// chars occur.
			System.String retstr = new System.String(chararr, 0, j);
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "UTFToString", retstr);
			return retstr;
		}

		// Works in two passes: the first sums the encoded size, the second writes the big-endian
		// prefix and then the bytes. Char 0 falls outside 1-127, so it takes the two-byte form
		// 0xC0 0x80. Chars above 2047 take three bytes.
		[IKVM.Attributes.Throws(new string[] { "java.io.UTFDataFormatException" })]
		public static byte[] stringToUTF(System.String str)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "StringToUTF", str);
			int strlen = java.lang.String.instancehelper_length(str);
			int utflen = 0;
			int linenumber = 0;
			while (linenumber < strlen)
			{
				int c = java.lang.String.instancehelper_charAt(str, linenumber);
				if ((c >= 1) && (c <= 127))
				{
					utflen++;
				}
				else if (c > 2047)
				{
					utflen += 3;
				}
				else
				{
					utflen += 2;
				}
				linenumber++;
			}
			
			// The prefix holds only two bytes, so a size above 65535 is refused before anything is
			// allocated.
			if (utflen > 65535)
			{
				throw new java.io.UTFDataFormatException(ExceptionBuilder.buildReasonString(MALFORMED_RECORD, null));
			}
			byte[] result = new byte[utflen+2];
			int pos = 0;
			result[pos++] = (byte) (sbyte) ((int) (((System.UInt32) utflen >> 8) & 0xFF));
			result[pos++] = (byte) (sbyte) ((int) (((System.UInt32) utflen >> 0) & 0xFF));
			linenumber = 0;
			while (linenumber < strlen)
			{
				int c = java.lang.String.instancehelper_charAt(str, linenumber);
				if ((c >= 1) && (c <= 127))
				{
					result[pos++] = (byte) (sbyte)c;
				}
				else if (c > 2047)
				{
					result[pos++] = (byte) (sbyte) (224 | ((c >> 12) & 0xF));
					result[pos++] = (byte) (sbyte) (128 | ((c >> 6) & 0x3F));
					result[pos++] = (byte) (sbyte) (128 | ((c >> 0) & 0x3F));
				}
				else
				{
					// Example: 0xE9 gives 192|3 = 0xC3, then 128|0x29 = 0xA9.
					result[pos++] = (byte) (sbyte) (192 | ((c >> 6) & 0x1F));
					result[pos++] = (byte) (sbyte) (128 | ((c >> 0) & 0x3F));
				}
				linenumber++;
			}
			
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "stringToUTF", result);
			return result;
		}

		// Returns the total stringToUTF would allocate, the encoded bytes plus the two-byte
		// prefix, so "aé" gives 1+2+2 = 5. Unlike stringToUTF, it applies no 65535 limit.
		public static int lengthUTF(System.String str)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "lengthUTF");
			int strlen = java.lang.String.instancehelper_length(str);
			int utflen = 0;
			int linenumber = 0;
			while (linenumber < strlen)
			{
				int c = java.lang.String.instancehelper_charAt(str, linenumber);
				if ((c >= 1) && (c <= 127))
				{
					utflen++;
				}
				else if (c > 2047)
				{
					utflen += 3;
				}
				else
				{
					utflen += 2;
				}
				linenumber++;
			}
			
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "lengthUTF", new java.lang.Integer(utflen + 2));
			return utflen + 2;
		}
		
		// Accepts "host" or "host:port", split at the last colon, with the port defaulting to
		// 1506. The resolved address bytes 0-3 go into bits 63..32 and the port into the low 16
		// bits; bits 31..16 stay zero. A non-numeric port makes parseInt throw.
		[IKVM.Attributes.Throws(new string[] { "java.net.UnknownHostException" })]
		public static long hostToLong(System.String str)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "hostToLong");
			int port = 1506;
			int index = java.lang.String.instancehelper_lastIndexOf(str, ":");
			if (index >= 0)
			{
				port = java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(str, index + 1));
				str = java.lang.String.instancehelper_substring(str, 0, index);
			}
			// The literal name localhost is swapped for the local machine's address before
			// resolution.
			if (java.lang.String.instancehelper_equals(str, "localhost"))
			{
				str = java.net.InetAddress.getLocalHost().getHostAddress();
			}

			byte[] data = java.net.InetAddress.getByName(str).getAddress();
			long result = (long) data[0] << 56 | (long) data[1] << 48 | (long) data[2] << 40 | (long) data[3] << 32 | (port & 65535L);
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "hostToLong", new java.lang.Long(result));
			return result;
		}
	}
}
